namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_WebContent_EmailTemplate_ChangeAddress : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_WebContent_EmailTemplate_ChangeAddress));
        
        public override void Up()
        {
            Sql(@"IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 25 and ItemDescription ='Change Address')
                    BEGIN
                    INSERT [dbo].[WebContent] (
	                    [ContentType], 
	                    [Area], 
	                    [ItemId], 
	                    [Content], 
	                    [Active], 
	                    [BranchNumber], 
	                    [ItemDescription], 
	                    [ItemType], 
	                    [SortOrder], 
	                    [DocumentName], 
	                    [CustomerTypeId], 
	                    [PageAccess])
                    VALUES (25, 
		                    1, 
		                    0,
		                    N'<html><body><table width=~750~border=~0~>
                    <caption><strong> @SubjectText </strong></caption>
                    <tr><td width=~238~></td><td width=~502~></td></tr>
                    <tr><td>User Name</td><td><strong> @Username </strong></td></tr>
                    <tr><td>Email Address</td><td><strong> @EmailAddress </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td>@LabelContactName</td><td><strong> @ContactName </strong></td></tr>
                    <tr><td>@LabelCompanyName</td><td><strong> @CompanyName </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td>@LabelTelephoneNumber</td><td><strong> @TelePhoneNumber </td></tr>
                    <tr><td>Fax Number</td><td><strong> @FaxNumber </strong></td></tr>
                    <tr><td>Mobile Number</td><td><strong> @MobileNumber </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td></td><td><strong>New Address Details</strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td>Address</td><td><strong> @CompanyAddress1 </strong></td></tr>
                    <tr><td>&nbsp;</td><td><strong> @CompanyAddress2 </strong></td></tr>
                    <tr><td>&nbsp;</td><td><strong> @CompanyAddress3 </strong></td></tr>
                    <tr><td>Town</td><td><strong> @Town </td></tr>
                    <tr><td>County</td><td><strong> @County </strong></td></tr>
                    <tr><td>Post Code</td><td><strong> @PostCode </strong></td></tr>
                    <tr><td>Country</td><td><strong> @CountryName </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr></br>
                    </table><pre style=~font-family: Times New Roman; font-size: 16px;~> @MessageText </pre>
                    </body></html>', 
		                    1, 
		                    1, 
		                    N'Change Address', 
		                    N'E', 
		                    0, 
		                    N'Change Address', 
		                    0, 
		                    N'All')
                    END");
        }
        
        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201906041200086_Add_WebContent_EmailTemplate_ChangeAddress"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
