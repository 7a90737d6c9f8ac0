/*
 * Adds three tax columns to All_Countries and then sets TaxType in two ordered updates. Existing
 * rows first take the column defaults ('E', false, true), the country of one ECommerce_Control row
 * becomes 'H', and the listed ISO codes become 'M'.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnVatAndUpdateRow_All_Countries : DbMigration
    {
        public override void Up()
        {
            AddColumn("All_Countries", "TaxType", c => c.String(nullable: false, maxLength: 1, defaultValue: "E"));
            AddColumn("All_Countries", "VatRegistrationNumberInUse", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("All_Countries", "ApplyVatToRetailCustomers", c => c.Boolean(nullable: false, defaultValue: true));

            Sql(@"Update All_Countries Set TaxType='H' where CountryId in(Select top 1 CountryId from ECommerce_Control)");

            // This runs after the 'H' update, so a control country whose code is in this list ends
            // up 'M'; for example, control country 'DE' goes from 'E' to 'H' to 'M'.
            Sql(@"Update All_Countries Set TaxType='M' where ISOCountryCode2 in('AT','BE','BG','HR','CY','CZ','DK','EE','FI','FR','DE','EL','HU','IE','IT','LV','LT','LU','MT','NL','PL','PT','RO','SK','SI','ES','SE')");
        }
        
        public override void Down()
        {
        }
    }
}
