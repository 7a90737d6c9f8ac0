/*
 * Seeds one WebContent row whose Content column holds a Razor view that renders the site's top
 * navigation bar from a MenuModel. The insert only happens when no row with ContentType 1 and Area
 * 4 exists, so a database that already has that content keeps it unchanged. The other values are
 * Active 1, BranchNumber 1, an empty ItemDescription, SortOrder 0, DocumentName 'Navigation Menu',
 * CustomerTypeId 0 and PageAccess 'All'.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_WebContent_NavigationMenu : DbMigration
    {
        /// <summary>
        /// The whole template is one verbatim C# string. Doubled double quotes become plain double
        /// quotes in the SQL text. Doubled single quotes inside the SQL literal are stored as
        /// single quotes, as in the href of the offers link. Any quote added to the template must
        /// follow both escaping layers, or the SQL string ends early. The stored view uses the
        /// class non-sticky-header unless
        /// CommonFunctions.stickyNavigationConfiguration.IsStickyMenu is true, in which case it
        /// uses header_sticky.
        /// </summary>
        public override void Up()
        {
            // The stored view skips any item whose name contains 'home'. An item named 'offers',
            // in any case, links to ~/ plus its own name. Otherwise the item with no children
            // links to its URL. With one child, the item renders as that child's link, built from
            // ~/ plus the slug when the slug is set, else from the raw URL. With several children
            // it renders a dropdown with an optional background colour, a View All link and one
            // entry per child. A child with a slug and sub-children gets a nested list, so two
            // sub-children yield three links.
            Sql(@"IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 1 AND Area = 4)
INSERT INTO WebContent (
			ContentType,
			Area,			
			Content,
			Active,
			BranchNumber,
			ItemDescription,			
			SortOrder,
			DocumentName,
			CustomerTypeId,
			PageAccess)
VALUES (1, 4,'@model NORDEMEX.eCommerce.Web.Models.MenuModel
@using NORDEMEX.eCommerce.Domain.Enums
@using NORDEMEX.eCommerce.Web.Areas.CommonFunctions
@{ 
    var stickyNavigationClass = ""non-sticky-header"";
    string themeLogo = System.Configuration.ConfigurationManager.AppSettings.Get(""Theme"");
    if (CommonFunctions.stickyNavigationConfiguration.IsStickyMenu)
    {
        stickyNavigationClass = ""header_sticky"";
    }
}
<nav class=""navbar navbar-default @stickyNavigationClass"">
    <div class=""container"">
        <ul class=""nav navbar-nav nav-primary"">
            @foreach (var item in Model.Items)
            {
                if (item.MenuName.ToLower().Contains(""home""))
                {
                }
                else if (item.MenuName.ToLower() == ""offers"")
                {
                    <li>
                        <a class=""menulink"" href=''@Url.Content(""~/"" + item.MenuName)'' target=""@item.Target"">@item.MenuName</a>
                    </li>
                }
                else
                {
                    if (item.ChildMenuItems.Any())
                    {
                        //If one child item
                        if (item.ChildMenuItems.Count == 1)
                        {
                            if (!string.IsNullOrEmpty(item.ChildMenuItems.FirstOrDefault().Slug))
                            {
                                <li>
                                    <a class=""menulink"" href=""@Url.Content(""~/""+ item.ChildMenuItems.FirstOrDefault().Slug)""
                                       target=""@item.ChildMenuItems.FirstOrDefault().Target"">
                                        @item.ChildMenuItems.FirstOrDefault().MenuName
                                    </a>
                                </li>
                            }
                            else
                            {
                                <li>
                                    <a class=""menulink"" href=""@item.ChildMenuItems.FirstOrDefault().URL""
                                       target=""@item.ChildMenuItems.FirstOrDefault().Target"">
                                        @item.ChildMenuItems.FirstOrDefault().MenuName
                                    </a>
                                </li>
                            }
                        }
                        //Greater than one child items
                        else
                        {
                            var MenuBackgroundColor = """";
                            if (!string.IsNullOrEmpty(item.BackgroundColor))
                            {
                                MenuBackgroundColor = ""background-color:#"" + item.BackgroundColor + ""!important"";
                            }
                            if (item.ChildMenuItems.Any())
                            {
                                <li style=""@MenuBackgroundColor"">

                                    @if (!string.IsNullOrEmpty(item.Slug))
                                    {
                                        <a class=""menulink"" href=""@Url.Content(""~/""+item.Slug)"" target=""@item.Target"">@item.MenuName</a>
                                    }
                                    else
                                    {
                                        <a class=""menulink"" href=""@item.URL"" target=""@item.Target"">@item.MenuName</a>
                                    }
                                    <ul class=""submenu"">
                                        <li class=""navigation-view-all"">
                                            <a href=""@Url.Content(""~/"" + item.Slug)""
                                               target=""@item.Target"">View All&nbsp;@item.MenuName</a>
                                        </li>
                                        @for (int index = 1; index <= item.ChildMenuItems.Count; index++)
                                        {
                                            if (!string.IsNullOrEmpty(item.ChildMenuItems[index - 1].Slug))
                                            {
                                                if (@item.ChildMenuItems[index - 1].SubChildMenuItemModel.Any())
                                                {
                                                    <li class=""has-children"">
                                                        <a href=""@Url.Content(""~/"" + item.ChildMenuItems[index - 1].Slug)""
                                                           target=""@item.ChildMenuItems[index - 1].Target"">@item.ChildMenuItems[index - 1].MenuName</a>
                                                        <ul>
                                                            <li class=""navigation-view-all"">
                                                                <a href=""@Url.Content(""~/"" + item.ChildMenuItems[index - 1].Slug)""
                                                                   target=""@item.ChildMenuItems[index - 1].Target"">View All&nbsp;@item.ChildMenuItems[index - 1].MenuName</a>
                                                            </li>
                                                            @foreach (var subChildMenu in @item.ChildMenuItems[index - 1].SubChildMenuItemModel)
                                                            {
                                                                <li>
                                                                    @if (!string.IsNullOrEmpty(subChildMenu.Slug))
                                                                    {
                                                                        <a href=""@Url.Content(""~/"" + subChildMenu.Slug)"">
                                                                            @if (!string.IsNullOrEmpty(subChildMenu.ImageURL))
                                                                            {
                                                                                <img src=""@Url.Content(subChildMenu.ImageURL)"" alt=""@subChildMenu.MenuName"" title=""@subChildMenu.MenuName"" />
                                                                            }
                                                                            @subChildMenu.MenuName
                                                                        </a>
                                                                    }
                                                                    else
                                                                    {
                                                                        <a href=""@subChildMenu.URL"" target=""@subChildMenu.Target"">
                                                                            @if (!string.IsNullOrEmpty(subChildMenu.ImageURL))
                                                                            {
                                                                                <img src=""@Url.Content(subChildMenu.ImageURL)"" alt=""@subChildMenu.MenuName"" title=""@subChildMenu.MenuName"" />
                                                                            }
                                                                            @subChildMenu.MenuName
                                                                        </a>
                                                                    }
                                                                </li>
                                                            }
                                                        </ul>
                                                    </li>
                                                }
                                                else
                                                {
                                                    <li>
                                                        <a href=""@Url.Content(""~/"" + item.ChildMenuItems[index - 1].Slug)""
                                                           target=""@item.ChildMenuItems[index - 1].Target"">
                                                            @if (!string.IsNullOrEmpty(item.ChildMenuItems[index - 1].ImageURL))
                                                            {
                                                                <img src=""@Url.Content(item.ChildMenuItems[index - 1].ImageURL)"" alt=""@item.ChildMenuItems[index - 1].MenuName"" title=""@item.ChildMenuItems[index - 1].MenuName"" />
                                                            }
                                                            @item.ChildMenuItems[index - 1].MenuName
                                                        </a>
                                                    </li>
                                                }
                                            }
                                            else
                                            {
                                                <li>
                                                    <a href=""@item.ChildMenuItems[index - 1].URL"" target=""@item.ChildMenuItems[index - 1].Target"">
                                                        @if (!string.IsNullOrEmpty(item.ChildMenuItems[index - 1].ImageURL))
                                                        {
                                                            <img src=""@Url.Content(item.ChildMenuItems[index - 1].ImageURL)"" alt=""@item.ChildMenuItems[index - 1].MenuName"" title=""@item.ChildMenuItems[index - 1].MenuName"" />
                                                        }
                                                        @item.ChildMenuItems[index - 1].MenuName
                                                    </a>
                                                </li>
                                            }
                                        }
                                    </ul>
                                </li>
                            }
                        }
                    }
                    else
                    {
                        <li>
                            <a href=""@item.URL"" class=""menulink"" target=""@item.Target"">                               
                                @item.MenuName
                            </a>
                        </li>
                    }
                }
            }
        </ul>
    </div>
</nav>',1,1,'',0,'Navigation Menu',0, 'All')");
        }

        public override void Down()
        {
        }
    }
}
