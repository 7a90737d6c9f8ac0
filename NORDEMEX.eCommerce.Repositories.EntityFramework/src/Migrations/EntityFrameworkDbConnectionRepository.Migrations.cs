using NORDEMEX.eCommerce.Repositories;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations {
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_WebContent_HomePage_HtmlHeader : DbMigration, IMigrationMetadata {

        public override void Up()
        {
            
            Sql(@"DELETE FROM WebContent WHERE ContentType in (41,1)", false, (object)null);
            
            Sql(@"INSERT INTO WebContent 
                  (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                  VALUES (41, 0, '', 1, 1, '', 0, 'Home page', 0, 'All')
                  
                  INSERT INTO WebContent 
                  (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                  VALUES (1, 1, '', 1, 1, '', 0, 'Top header', 0, 'All')
                  
                  INSERT INTO WebContent
                  (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                  VALUES (1, 2, '', 1, 1, '', 0, 'Bottom header', 0, 'All')", false, (object)null);
        }

        public override void Down()
        {    
        }

        string IMigrationMetadata.Id
        {
            get { return "201802021200233_Update_WebContent_HomePage_HtmlHeader"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_WebContent_HomePage_HtmlHeader));
    }
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_WebContent_OrderChangeNotification : DbMigration, IMigrationMetadata {
        
        public override void Up() {
            Sql(@"INSERT INTO WebContent
	(ContentType, Area, ItemId, Content, Active, BranchNumber, ItemDescription, ItemType, SortOrder, DocumentName, CustomerTypeId, PageAccess)
VALUES(25, 0, 0, '<center style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
    <table align=""center"" border=""0"" cellpadding=""0"" cellspacing=""0"" height=""100%"" width=""100%"" id=""m_6501431202135665833bodyTable"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-collapse:collapse;height:100%;margin-top:0;margin-bottom:0;margin-right:0;margin-left:0;padding-right:0;padding-left:0;width:98%;background-color:#fff;background-image:none;background-repeat:no-repeat;background-position:center;background-size:cover;border-top-width:0;border-bottom-width:0;padding-top:0;padding-bottom:0"">
        <tbody>
            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                <td align=""center"" valign=""top"" id=""m_6501431202135665833bodyCell"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;height:100%;margin-top:0;margin-bottom:0;margin-right:0;margin-left:0;padding-top:0;padding-bottom:0;padding-right:0;padding-left:0;width:100%;border-top-width:0"">
                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833templateContainer"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-collapse:collapse;border-width:0"">
                        <tbody>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templatePreheader"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnImageBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;min-width:100%;background-color:transparent;background-image:url(https://ci3.googleusercontent.com/proxy/nvqxZoJERZDOb3spgCWerGfIG-JZjoDz_1xFChE71q5ueatRLDhCPxSuVdzlFQOqyKpMhLq4Lx1rdmlI-lnHyEvbd7L1dj69oM778IYDrZbnrn-cWp8fQAeqnGOF1bI2d2l3Jw=s0-d-e1-ft#http://project3.webshop.example/Areas/Custom_Themes/Images/swift/swift_header_bg.jpg);background-repeat:no-repeat;background-position:center;background-size:cover;border-collapse:collapse;background:#202020"">
                                        <tbody class=""m_6501431202135665833mcnImageBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td class=""m_6501431202135665833computer-image"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;padding-top:22px;padding-bottom:40px;padding-right:0px;padding-left:0px"">
                                                    <img src=""http://wsp.webshop.example/Areas/Custom_Themes/Images/workshop/logo.png"" alt=""hello"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;display:block;padding-right:50px;padding-left:20px;border-width:0;height:auto;outline-style:none;text-decoration:none"" class=""CToWUd"">
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templateSecondheader"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;background-color:#fff;padding-top:30px;padding-bottom:10px;padding-right:30px;padding-left:30px"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnImageBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;min-width:100%;border-collapse:collapse"">
                                        <tbody class=""m_6501431202135665833mcnImageBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td class=""m_6501431202135665833customer-detail"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:18px;font-weight:bold;color:#232925;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">Dear @UserFullName</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:18px;font-weight:bold;color:#232925;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">Your order @OriginalOrderId is amended.</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:18px;font-weight:bold;color:#232925;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@OrderHeader </label>
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templateHeader"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;background-color:#fff;background-image:none;background-repeat:no-repeat;background-position:center;background-size:cover;border-top-width:0;border-bottom-width:0;padding-top:10px;padding-bottom:10px;padding-right:30px;padding-left:30px"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnTextBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;min-width:100%;border-collapse:collapse"">
                                        <tbody class=""m_6501431202135665833mcnTextBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td valign=""top"" class=""m_6501431202135665833mcnTextBlockInner"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;padding-top:10px;width:50%"">
                                                    <h1 style=""padding-bottom:5px;display:block;margin-top:0;margin-bottom:0;margin-right:0;margin-left:0;padding-top:0;padding-right:0;padding-left:0;color:#202020;font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:20px;font-style:normal;font-weight:bold;line-height:125%;letter-spacing:normal;text-align:left"">Delivery Address</h1>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserAdd1</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserAdd2</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserAdd3</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserTown</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserCounty</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserPostCode</label>
                                                    <label style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;color:#444;display:block;padding-top:2px;padding-bottom:2px;padding-right:0px;padding-left:0px"">@UserCompanyName</label>
                                                </td>
                                                <td class=""m_6501431202135665833orderidBlock"" valign=""top"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;padding-top:10px;width:50%"">
                                                    <h1 style=""padding-bottom:5px;display:block;margin-top:0;margin-bottom:0;margin-right:0;margin-left:0;padding-top:0;padding-right:0;padding-left:0;color:#202020;font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:20px;font-style:normal;font-weight:bold;line-height:125%;letter-spacing:normal;text-align:right"">Order Reference: @OrderReference </h1>
                                                    <h1 style=""padding-bottom:5px;display:block;margin-top:0;margin-bottom:0;margin-right:0;margin-left:0;padding-top:0;padding-right:0;padding-left:0;color:#202020;font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:20px;font-style:normal;font-weight:bold;line-height:125%;letter-spacing:normal;text-align:right"">Amend Date: @OrderDate</h1>
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templateBody"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;padding-top:10px;padding-bottom:0px;padding-right:30px;padding-left:30px;background-color:#fff;background-image:none;background-repeat:no-repeat;background-position:center;background-size:cover;border-top-width:0;border-bottom-width:0"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnCodeBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-collapse:collapse"">
                                        <tbody class=""m_6501431202135665833mcnTextBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td valign=""top"" class=""m_6501431202135665833mcnTextBlockInner"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                    <div class=""m_6501431202135665833mcnTextContent"" style=""word-break:break-word;color:#202020;font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:16px;line-height:150%;text-align:left"">
                                                        <table class=""m_6501431202135665833table m_6501431202135665833product-table"" width=""100%"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-collapse:collapse;border-width:1px;border-style:solid;border-color:#aaaaaa"">
                                                            <tbody style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                                <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa"">
                                                                    <th style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left"">Product</th>
                                                                    <th style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left"">Description</th>
                                                                    <th style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left"">Quantity</th>
                                                                    <th style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left"">Gross Price</th>
                                                                    <th style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left"">Disc. Amnt.</th>
                                                                    <th style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:10px;padding-bottom:10px;padding-right:5px;padding-left:5px;text-align:left"">Price</th>
                                                                </tr>
                                                                @OrderItems
                                                                <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa"">
                                                                    <td rowspan=6 colspan=4 style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:5px;padding-bottom:5px;padding-right:5px;padding-left:5px"">
                                                                        @CouponContent
                                                                    </td>
                                                                    <td style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:5px;padding-bottom:5px;padding-right:5px;padding-left:5px""><b>Sub Total</b></td>
                                                                    <td style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;border-width:1px;border-style:solid;border-color:#aaaaaa;padding-top:5px;padding-bottom:5px;padding-right:5px;padding-left:5px"">@GoodsValue</td>
                                                                </tr>
                                                                @DeliveryAndStoreCreditLines
                                                            </tbody>
                                                        </table>
                                                    </div>
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templateFooterpareg"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;background-color:#fff;background-image:none;background-repeat:no-repeat;background-position:center;background-size:cover;border-top-width:0;border-bottom-width:0;padding-top:10px;padding-bottom:10px;padding-right:30px;padding-left:30px"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnTextBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;min-width:100%;border-collapse:collapse"">
                                        <tbody class=""m_6501431202135665833mcnTextBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td valign=""top"" class=""m_6501431202135665833mcnTextBlockInner"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                    @OrderFooter
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templateFooterpareg"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;background-color:#fff;background-image:none;background-repeat:no-repeat;background-position:center;background-size:cover;border-top-width:0;border-bottom-width:0;padding-top:10px;padding-bottom:10px;padding-right:30px;padding-left:30px"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnTextBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;min-width:100%;border-collapse:collapse"">
                                        <tbody class=""m_6501431202135665833mcnTextBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td valign=""top"" class=""m_6501431202135665833mcnTextBlockInner"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                    Regards, <br>
                                                    @FooterCompany <br />
                                                    @FooterNumber <br />
                                                    Sales Email Address : @FooterEmail
                                                </td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                <td valign=""top"" id=""m_6501431202135665833templateFooter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;background-color:#fff;background-image:none;background-repeat:no-repeat;background-position:center;background-size:cover;border-top-width:0;border-bottom-width:0"">
                                    <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"" class=""m_6501431202135665833mcnTextBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px;min-width:100%;border-collapse:collapse"">
                                        <tbody class=""m_6501431202135665833mcnTextBlockOuter"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                            <tr style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;font-size:14px"">
                                                <td valign=""top"" class=""m_6501431202135665833mcnTextBlockInner m_6501431202135665833footerBlock"" style=""font-family:''PT Sans'',''Helvetica Neue'',''Arial'',''sans-serif''!important;padding-top:20px;padding-bottom:20px;padding-right:30px;padding-left:30px;background-color:#202020;background-image:none;background-repeat:repeat;background-position:bottom;color:#ffffff;font-size:14px;text-align:center""></td>
                                            </tr>
                                        </tbody>
                                    </table>
                                </td>
                            </tr>
                        </tbody>
                    </table>
                </td>
            </tr>
        </tbody>
    </table>
</center>',1, 1, 'Order Change Notification','E', 0, 'Order Change Notification', 0, 'All')", false, (object)null);
        }

        public override void Down() {
        }

        string IMigrationMetadata.Id
        {
            get { return "201802021200233_AddRow_WebContent_OrderChangeNotification"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRow_WebContent_OrderChangeNotification));
    }
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_WebContent_CustomCss_And_CustomJs : DbMigration, IMigrationMetadata {
        
        public override void Up() {
            Sql(@"DELETE FROM WebContent WHERE ContentType = 2
                    INSERT INTO WebContent (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                    VALUES (2, 0, '', 1, 1, '', 0, 'webcontent.css', 0, 'All')", false, (object)null);

            Sql(@"DELETE FROM WebContent WHERE ContentType = 7
                    INSERT INTO WebContent (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                    VALUES (7, 0, '', 1, 1, '@import ""../../ cssvariables / wsp / variables"";', 0, 'webcontent.less', 0, 'All')", false, (object)null);

            Sql(@"DELETE FROM WebContent WHERE ContentType = 40
                    INSERT INTO WebContent (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                    VALUES (40, 0, '', 1, 1, '', 0, 'webcontent.js', 0, 'All')", false, (object)null);
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201802021200232_Update_WebContent_CustomCss_And_CustomJs"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_WebContent_CustomCss_And_CustomJs));
    }

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UpdateSystem_Configuration_PrintOrderPageConfiguration : DbMigration, IMigrationMetadata {

        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET 
		            SystemConfigColumn1='britemex_transperent_logo.png', 
		            SystemConfigColumn2='80', 
		            SystemConfigColumn3='180' 
            WHERE SystemConfigType='PrintOrderPageConfiguration'"
            , false, (object)null);
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201802261200232_UpdateSystem_Configuration_PrintOrderPageConfiguration"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateSystem_Configuration_PrintOrderPageConfiguration));
    }


}
