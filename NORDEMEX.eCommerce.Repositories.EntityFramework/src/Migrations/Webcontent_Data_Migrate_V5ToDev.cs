using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Webcontent_Data_Migrate_V5ToDev : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "201910161200106_Webcontent_Data_Migrate_V5ToDev"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(Webcontent_Data_Migrate_V5ToDev));

        public override void Up()
        {
            //Update less file path
            Sql(@"update webcontent set content = REPLACE(Content,'../../cssvariables/wsp/variables','../../cssvariables/standard/variables.less') where Area=1 and ContentType=7");

            //Updating cross bowser search section code            
            Sql(@"update webcontent set Content ='@using NORDEMEX.eCommerce.Web.Views.Shared.Helpers  @using NORDEMEX.eCommerce.Web.Models.Shared  @*Section will be only displayed if MaintenanceMode = ""off""*@  @if (SessionVariables.MaintenanceMode == ""off"")  {      <div class=""bottom-header"">          <div class=""row"">              <div class=""col-sm-8"">                  <div id=""search-box-section"" class=""search-box"">                      <form id=""searchform"" name=""headersearchform""                            action=@Url.Action(""SearchByString"",""ProductDisplay"",new { Area = """" })                            method=""get"">                       <div class=""typeahead-container typeahead__container"">                              <div class=""input-group typeahead__field"">                                  <div class=""input-group-btn"">                                      <div class=""search-box typeahead__query"">                                          <input type=""text"" id=""bootstrap_v1-query"" class=""js-typeahead-input search-input"" placeholder=""Search"" data-localize=""Search"" name=""searchterm"" value=""@Request.QueryString[""searchterm""]"" autocomplete=""off"">                                          <button type=""button"" onclick=""document.forms[''headersearchform''].submit(); return false;"">                                              <i class=""fa fa-search""></i>                                          </button>                                      </div>                                  </div>                              </div>                          </div>                      </form>                  </div>              </div>              <div class=""col-sm-4"">                  <div class=""header-minicart"">                      @if (Request.IsAuthenticated && SessionVariables.Anonymous != null && (SessionVariables.Anonymous == ""true"" || SessionVariables.Anonymous == ""false""))                      {                          <a href=""@Url.Action(""ViewBasket"",""ShoppingCart"")"">                              <i class=""fa fa-shopping-cart""></i>                              <span class=""item basketitems"">@SessionVariables.NoOfItemsInCart <span data-localize=""items"">ITEMS</span> - </span>                              <text class=""baskettotal"">@this.Html.ShowPrice(SessionVariables.OrderValue)</text>                          </a>                      }                      else                      {                          <a href=""@Url.Action(""LogOn"", ""Account"", new { Area="""" })""                             id=""pleaselogin"" data-localize=""Please login"">Please login</a>                      }                  </div>              </div>          </div>      </div>  }' where Area=2 and ContentType=1");


            //Updating my orders link checking to show for Customers also.
            Sql(@"update webcontent set Content = REPLACE(Content,'SessionVariables.UserType == ""A""','SessionVariables.UserType == ""A"" || SessionVariables.UserType == ""C""') where Area = 1 and ContentType = 1 and Content not like '%SessionVariables.UserType == ""C""%'");


            //Update Admin links to new dataexchange urls.
            Sql(@"update webcontent set Content = REPLACE(Content,'Dashboard/Admin','Dashboard/DataExchange') where Area=1 and ContentType=1");
        }
        
        public override void Down()
        {
        }
    }
}
