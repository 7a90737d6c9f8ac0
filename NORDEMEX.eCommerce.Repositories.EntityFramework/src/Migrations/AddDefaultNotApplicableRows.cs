/*
 * Seeds a placeholder 'N/A' row into six lookup tables (groups, subgroups, colours, sizes, size
 * groupings and configuration options) and rewrites any existing row whose key text reads n/a into
 * upper case. Up sends a single SQL batch, and each insert is guarded by an existence test, so
 * running it again adds no second row. Down does nothing.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDefaultNotApplicableRows : DbMigration
    {
        /// <summary>
        /// The whole body is one Sql call, so the inserts and then the updates reach the server as
        /// one batch, in the order written.
        /// </summary>
        public override void Up()
        {
            // The existence tests compare UPPER(name) with 'N/A' and do not trim. For example, an
            // All_Sizes row whose SizeCode is 'n/a' passes the test, so no insert is made, and the
            // later UPDATE rewrites it to 'N/A'. The updates trim and lower before comparing, so '
            // n/a ' is also matched. For groups, subgroups and sizes the description column is
            // overwritten with 'N/A' as well. The colour row gets ColorCode 'FFFFFF' and no
            // pattern image, and the groups and subgroups get media ids 0 and ProductLayoutType 1.
            Sql(@"
                -- insert N/A rows
                IF NOT EXISTS (SELECT * FROM All_Groups WHERE UPPER(GroupName) = 'N/A')
                BEGIN
                INSERT INTO All_Groups (GroupName,GroupDescription,GroupMediaId,GroupDefaultFolderMediaId,ProductLayoutType,DateTimeStamp)
                VALUES
                ('N/A','N/A',0,0,1,GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_SubGroups WHERE UPPER(SubGroupName) = 'N/A')
                BEGIN
                INSERT INTO All_SubGroups (SubGroupName,SubGroupDescription,SubGroupMediaId,SubGroupDefaultFolderMediaId,ProductLayoutType,DateTimeStamp)
                VALUES
                ('N/A','N/A',0,0,1,GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_Colours WHERE UPPER(ColourName) = 'N/A')
                BEGIN
                INSERT INTO All_Colours (ColorCode,ColourName,PatternImage,DateTimeStamp)
                VALUES
                ('FFFFFF','N/A',NULL,GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_Sizes WHERE UPPER(SizeCode) = 'N/A')
                BEGIN
                INSERT INTO All_Sizes (SizeCode,SizeDesc,DateTimeStamp)
                VALUES
                ('N/A','N/A',GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM SizeGrouping WHERE UPPER(SizeGroupingDesc) = 'N/A')
                BEGIN
                INSERT INTO SizeGrouping (SizeGroupingDesc,DateTimeStamp)
                VALUES
                ('N/A',GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_Configuration_Options WHERE UPPER(ConfigurationDesc) = 'N/A')
                BEGIN
                INSERT INTO All_Configuration_Options (ConfigurationDesc,DateTimeStamp)
                VALUES
                ('N/A',GETDATE())
                END
                
                -- update N/A rows to capital as standard
                UPDATE All_Groups SET GroupName ='N/A', GroupDescription='N/A' WHERE LTRIM(RTRIM(LOWER(Groupname))) = 'n/a'
                UPDATE All_SubGroups SET SubGroupName ='N/A', SubGroupDescription='N/A' WHERE LTRIM(RTRIM(LOWER(SubGroupname))) = 'n/a'
                UPDATE All_Colours SET ColourName ='N/A' WHERE LTRIM(RTRIM(LOWER(ColourName))) = 'n/a'
                UPDATE All_Sizes SET SizeCode ='N/A', SizeDesc='N/A' WHERE LTRIM(RTRIM(LOWER(SizeCode))) = 'n/a'
                UPDATE SizeGrouping SET SizeGroupingDesc ='N/A' WHERE LTRIM(RTRIM(LOWER(SizeGroupingDesc))) = 'n/a'
                UPDATE All_Configuration_Options SET ConfigurationDesc ='N/A' WHERE LTRIM(RTRIM(LOWER(ConfigurationDesc))) = 'n/a'
            ");
        }

        /// <summary>
        /// Left empty, so rolling back keeps the inserted N/A rows and the upper-cased values.
        /// </summary>
        public override void Down()
        {
        }
    }
}
