/*
 * Folds WebContent content types 28, 29, 30 and 42 into content type 38 and tells the former
 * pieces apart by Area. It then adds three more type-38 pieces in Areas 5 to 7. After Up, each
 * piece is found by ContentType 38 together with its Area.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Merge_WebContentTypes : DbMigration
    {
        public override void Up()
        {
            // Each update touches only rows with Area 0. It moves type 29 to Area 1, 28 to Area 2,
            // 30 to Area 3 and 42 to Area 4, and type 42 also gets new button Content. The delete
            // then removes any rows of those four types still left, such as ones with a non-zero
            // Area. It must come last, or it would discard the rows being kept.
            Sql(

                @"update webcontent set contenttype=38, Area=1,DocumentName='Trade Details' where ContentType = 29 and Area=0
                    update webcontent set contenttype=38, Area=2,DocumentName='Delivery Details' where ContentType = 28 and Area=0
                    update webcontent set contenttype=38, Area=3,DocumentName='Details Footer'where ContentType = 30 and Area=0
                    update webcontent set contenttype=38, Content='<div class=""send-quote-block form-group"">
                    <button type=""button"" class=""btn btn-primary btn-sendQuote"" data-toggle=""modal"" data-target=""#ModalProductQuote"">Request A Quote</button>
                    </div>', Area=4,DocumentName='Request A Quote Button' where ContentType = 42 and Area=0
                    delete from WebContent where ContentType in (28,29,30,42)");
            // Adds the Area 5 text piece as active, with BranchNumber 1, SortOrder 0 and
            // PageAccess All.
            Sql(
            @"INSERT INTO [dbo].[WebContent]
           ([ContentType]
           ,[Area]
           ,[Content]
           ,[Active]
           ,[BranchNumber]
           ,[SortOrder]
           ,[DocumentName]
           ,[PageAccess])
     VALUES
           (38
           ,5
           ,'<p>DVLA Search is a leading UK vehicle query service, providing Fast, easy to use.</p>'
           ,1
           ,1
           ,0
           ,'DVLA Text'
           ,'All')");
            // Area 6 holds the inline reseller search. It has an address box txtAddress, a
            // ddlResellers dropdown whose first option has value -1, and an empty div map for the
            // map to render into.
            Sql(
            @"INSERT INTO [dbo].[WebContent]
           ([ContentType]
           ,[Area]
           ,[Content]
           ,[Active]
           ,[BranchNumber]
           ,[SortOrder]
           ,[DocumentName]
           ,[PageAccess])
     VALUES
           (38
           ,6
           ,'<div class=""row form-group"">
<div class=""col-md-12"">
<div class=""col-md-6"">
<div class=""input-group""><input class=""form-control"" id=""txtAddress"" autocomplete=""new-password"" placeholder=""Search for an Oakridge Dealer. Enter your address"" type=""text"" />
<div class=""input-group-addon btnResellerSearch""><i class=""fa fa-search""></i></div>
</div>
</div>
<div class=""col-md-6""><select id=""ddlResellers"" class=""select-default form-control valid"">
<option value=""-1"">Click here for the list of resellers</option>
</select></div>
</div>
</div>
<div class=""row form-group"">
<div class=""col-md-12"">
<div id=""map""></div>
</div>
</div>'
           ,1	
           ,1
           ,0
           ,'Search Reseller Map'
           ,'All')");
            // Area 7 wraps the same search markup in a modal opened by a Show Reseller Map button.
            // It is inserted with Active 0, so it starts off while Area 6 is on. Both pieces use
            // the ids txtAddress, ddlResellers and map.
            Sql(
             @"INSERT INTO [dbo].[WebContent]
           ([ContentType]
           ,[Area]
           ,[Content]
           ,[Active]
           ,[BranchNumber]
           ,[SortOrder]
           ,[DocumentName]
           ,[PageAccess])
     VALUES
           (38
           ,7
           ,'<div class=""reseller-map-popup form-group""><button type=""button"" class=""btn btn-primary btn-showMap"" data-toggle=""modal"" data-target=""#ShowResellerMapModel"">Show Reseller Map</button></div>
<div id=""ShowResellerMapModel"" class=""modal fade bs-example-modal-lg"" role=""dialog"" aria-labelledby=""myLargeModalLabel"" tabindex=""-1"">
<div class=""modal-dialog modal-lg"" role=""document"">
<div class=""modal-content"">
<div class=""modal-header""><button type=""button"" class=""close"" data-dismiss=""modal"">&times;</button>
<h4 class=""modal-title"">Find your nearest Oakridge resellers below</h4>
</div>
<div class=""modal-body"">
<div class=""row form-group"">
<div class=""col-md-12"">
<div class=""col-md-6"">
<div class=""input-group""><input class=""form-control"" id=""txtAddress"" autocomplete=""new-password"" placeholder=""Search for an Oakridge Dealer. Enter your address"" type=""text"" />
<div class=""input-group-addon btnResellerSearch""><i class=""fa fa-search""></i></div>
</div>
</div>
<div class=""col-md-6""><select id=""ddlResellers"" class=""select-default form-control valid"">
<option value=""-1"">Click here for the list of resellers</option>
</select></div>
</div>
</div>
<div class=""row form-group"">
<div class=""col-md-12"">
<div id=""map""></div>
</div>
</div>
</div>
<div class=""modal-footer""><button type=""button"" class=""btn button-default2"" data-dismiss=""modal"">Close</button></div>
</div>
</div>
</div>'
           ,0	
           ,1
           ,0
           ,'Search Reseller Map With Popup'
           ,'All')");
        }
        
        /// <summary>
        /// Down issues no operations, so a rollback keeps the merged and inserted WebContent rows.
        /// </summary>
        public override void Down()
        {

        }
    }
}
