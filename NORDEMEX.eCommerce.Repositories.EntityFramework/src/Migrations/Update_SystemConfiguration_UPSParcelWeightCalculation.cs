/*
 * Extends the parcel-weight shipping settings row with a transit-time service address in column 10
 * and a log file path in column 11. It also rewrites Notes to describe all eleven columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_UPSParcelWeightCalculation : DbMigration
    {
        public override void Up()
        {
            // The C# literal "\\\\" yields two backslashes in the SQL text, and T-SQL treats a
            // backslash as an ordinary character, so the stored path keeps doubled separators.
            // Notes entries are joined with CHAR(13). Only the row of this type changes, and a
            // rerun writes the same values.
            Sql("Update System_Configuration set \r\n" +
                    "SystemConfigColumn10 = 'https://wwwcie.ups.com/webservices/TimeInTransit', \r\n" +
			        "SystemConfigColumn11 = 'C:\\\\NORDEMEX\\\\Logs\\\\LogUPSXml',      \r\n" +
			        "Notes ='1=Calculate Shipping Weight based on Parcel Weight (true/false)'+CHAR(13)+\r\n" +
						    "'2=MaximumParcelWeight Value'+CHAR(13)+\r\n" +
						    "'3=Weight Unit'+CHAR(13)+\r\n" +
						    "'4=UPS Carrier API in use (True/False)'+CHAR(13)+\r\n" +
						    "'5=UPS Rate URL Test Url =https://wwwcie.ups.com/webservices/Rate Production Url=https://onlinetools.ups.com/webservices/Rate '+CHAR(13)+\r\n" +
						    "'6=username' +CHAR(13)+\r\n"+
						    "'7=password'+CHAR(13)+\r\n"+
						    "'8=AccessLicenseNumber'+CHAR(13)+\r\n" +
                             "'9=Logging enabled (true/false)'+CHAR(13)+\r\n" +
                             "'10=UPS TimeInTransit URL Test Url =https://wwwcie.ups.com/webservices/TimeInTransit Production Url=https://onlinetools.ups.com/webservices/TimeInTransit '+CHAR(13)+\r\n" +
                             "'11=Logging file path (C:\\\\NORDEMEX\\\\Logs\\\\LogUPSXml)'      \r\n" +
		        "where SystemConfigType ='UPSParcelWeightCalculation'");
        }
        
        public override void Down()
        {
        }
    }
}
