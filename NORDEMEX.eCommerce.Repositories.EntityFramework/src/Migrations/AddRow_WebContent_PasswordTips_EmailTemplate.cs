/*
 * Inserts two WebContent rows. The first holds the secure-password tips block, under ContentType
 * 36 and Area 1. The second holds the password-reset email body, under ContentType 25 and Area 0.
 * Both inserts name twelve columns and leave out MediaId and PageURL, so those columns take their
 * defaults.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_WebContent_PasswordTips_EmailTemplate : DbMigration
    {
        public override void Up()
        {
            // The tips row leaves ItemDescription, ItemType, DocumentName, CustomerTypeId and
            // PageAccess NULL, and sets SortOrder to 0. The twelve values line up one to one with
            // the twelve listed columns. Doubled quotes inside the verbatim string reach SQL as
            // single double quotes.
            Sql(
                @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (36, 1, NULL, N'<div>
<h4>Secure password tips:</h4>
<ul class=""a-vertical"">
<li><span class=""a-list-item""> Use at least 8 characters, a combination of numbers and letters is best. </span></li>
<li><span class=""a-list-item""> Do not use the same password you have used with us previously. </span></li>
<li><span class=""a-list-item""> Do not use dictionary words, your name, e-mail address, mobile phone number or other personal information that can be easily obtained. </span></li>
<li><span class=""a-list-item""> Do not use the same password for multiple online accounts. </span></li>
</ul>
</div>', 1, 1, NULL, NULL, 0, NULL, NULL, NULL)"
            );
            // The email row is labelled by ItemDescription and DocumentName 'Reset Password
            // Security', with ItemType 'E' and ItemId 0. The text @SecurityCode sits inside a
            // quoted N'' literal, so SQL Server stores it as plain characters rather than reading
            // it as a variable. The N prefix keeps non-ASCII characters such as the em dash intact
            // in the stored text. The layout uses fixed-width tables with inline styles.
            Sql(
            @"INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<table cellspacing=""0"" cellpadding=""0"" style=""width:550px;margin: 0 auto;"">
    <tbody>
        <tr>
            <td style=""border-bottom: 1px solid #eaeaea;padding: 15px 0 15px 0;"">
                <table cellspacing=""0"" cellpadding=""0"">
                    <tbody>
                        <tr>
                            <td width=""250"">
                                <img src=""http://www.storefront.example/wp-content/uploads/2016/10/logo.png"">
                            </td>
                            <td width=""250"" valign=""top"" align=""right""><p style=""font-size: 20px;"">Password assistance</p></td>
                        </tr>
                    </tbody>
                </table>
            </td>
        </tr>

        <tr>
            <td>
                <span class=""im"">
                    <p>To verify your identity, please use the following code:</p>
                </span><p><b style=""font-size: 20px;""> @SecurityCode </b></p>
            </td>
        </tr>

        <tr>
            <td>
                <p>
                    Bluefield Trading takes your account security very seriously. Bluefield Trading will never email you and ask you to disclose or verify your Bluefield Trading password, credit card, or banking account number. If you receive a suspicious email with a link to update your account information, do not click on the link—instead,
                    report the email to Bluefield Trading for investigation.
                </p>
            </td>
        </tr>

        <tr>
            <td>
                <p>
                    We hope to see you again soon. <br> <span>http://www.storefront.example/</span>
                </p>
            </td>
        </tr>
    </tbody>
</table>', 1, 1, N'Reset Password Security', N'E', 0, N'Reset Password Security', 0, NULL)"
            );
        }
        
        public override void Down()
        {
        }
    }
}
