namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_WebContent_EmailTemlate_ChangeAddress_AddShipToFields : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM WebContent where ContentType = 25 And ItemDescription = 'Change Address')
BEGIN 
	UPDATE WebContent SET
	ContentType = 25,
	Area = 1,
	ItemId = 0,
	Content = '<html>
<body>
    <table width=~750~border =~0~>
        <caption><strong> @SubjectText </strong></caption>
        <tr><td width=~238~></td><td width=~502~></td></tr>
        <tr><td>User Account Code</td><td><strong> @UserAccountCode </strong></td></tr>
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
        <tr><td>Ship To Company</td><td><strong> @ShipToCompany </strong></td></tr>
        <tr><td>Ship To Contact</td><td><strong> @ShipToContact </strong></td></tr>
        <tr><td>Ship To Telephone</td><td><strong> @ShipToTelephone </strong></td></tr>
        <tr><td>Town</td><td><strong> @Town </strong> </td></tr>
        <tr><td>County</td><td><strong> @County </strong></td></tr>
        <tr><td>Post Code</td><td><strong> @PostCode </strong></td></tr>
        <tr><td>Location Id</td><td><strong> @LocationId </strong></td></tr>
        <tr><td>AreaCode</td><td><strong> @AreaCode </strong></td></tr>
        <tr><td>DeliveryService</td><td><strong> @DeliveryService </strong></td></tr>
        <tr><td>ShipTo Address Active</td><td><strong> @ShipToAddressActive </strong></td></tr>
        <tr><td>Default ShipTo</td><td><strong> @DefaultShipTo </strong></td></tr>
        <tr><td>Country</td><td><strong> @CountryName </strong></td></tr>
        <tr><td>&nbsp;</td><td>&nbsp;</td></tr></br>
    </table><pre style=~font-family: Times New Roman; font-size 16px;~> @MessageText </pre>
</body>
</html>',
	Active = 1,
	BranchNumber = 1,
	ItemDescription = 'Change Address',
	ItemType = 'E',
	SortOrder = 0,
	DocumentName = 'Change Address',
	CustomerTypeId = 0,
	PageAccess = 'All'
WHERE ContentType = 25 And ItemDescription = 'Change Address'
END");
        }

        public override void Down()
        {
        }
    }
}
