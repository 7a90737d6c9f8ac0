/*
 * Seeds one FormBuilderMailAndAmazon row in System_Configuration. Its ten value columns hold the
 * mail notification and file storage settings, and Notes describes what each position holds.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRow_System_Configuration_FormBuilderMailAndAmazon : DbMigration
    {
        public override void Up()
        {
            // Column4 picks where files go. When it is false, Column5 is the local save path; when
            // it is true, Columns 6 to 10 must be filled instead. The Notes literal spans several
            // lines, so its line breaks and leading spaces are stored in the value. The
            // backslashes in the path are stored unchanged, because neither the verbatim C# string
            // nor T-SQL treats them as escapes.
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                SystemConfigColumn5,SystemConfigColumn6,SystemConfigColumn7,SystemConfigColumn8,SystemConfigColumn9,
                SystemConfigColumn10,Notes,DateTimeStamp)
                Values
                ('FormBuilderMailAndAmazon','false','sender@mail.example','Shop Sender','false',
                '\All_Media\Complaint','siteroot','awsbucket','Application','awsaccesskey','awssecretkey',
                '1-enablenotifications=true/false,
                2-senderemail=sender@mail.example,
                3-sendername=Shop Sender,
                4-usecloudstorage=false,
                5-filesavepath=\All_Media\Complaint (used usecloudstorage=false)
                usecloudstorage=true then below is required
                6-siteroot,
                7-awsbucket,
                8-Application,
                9-awsaccesskey,
                10-awssecretkey',
                GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
