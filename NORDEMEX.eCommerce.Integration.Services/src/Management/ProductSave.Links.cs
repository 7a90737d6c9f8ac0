/*
 * Rebuilds the product-link rows that tie one product detail to its groups, subgroup and type of
 * goods. Every existing link for the detail's Id is deleted first. A primary link is then built
 * from ProductGroup, SubGroup and TypeOfGoods, and up to three secondary links from the numbered
 * group and type pairs. Any group, subgroup or type of goods not found by name is created on the
 * spot, so running an import can add catalogue rows. Problems are written both to the logger and
 * to the caller's msgLog string as red HTML fragments.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    using log4net;
    using NORDEMEX.eCommerce.CustomFields;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.Domain.Enums;
    using NORDEMEX.eCommerce.Integration.Services.Common;
    using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
    using NORDEMEX.eCommerce.Repositories;
    using NORDEMEX.eCommerce.Utils;
    using System;
    using System.Data;
    using System.Data.Entity.Core;
    using System.Linq;

    public partial class ProductSave : ManagementBase
    {
        #region Common Function for Save

        /// <summary>
        /// Returns true when every step runs without throwing and false when an exception is
        /// caught. msgLog is passed by ref so messages from this method and from InsertFilterGroups
        /// build up in the caller's log. Each repository is saved on its own, so if a later step
        /// fails, nothing saved earlier is undone by this method.
        /// </summary>
        private bool SaveProductLinkInformation(ManagementProductDetail productDetail, ITypeofGoodsRepository typeofgoodsRepository, IProductLinkRepository productLinkRepository, 
            IGroupRepository groupRepository, IGroupFilterTypeRepository groupFilterTypeRepositorRepository, IFilterTypeRepository filterTypeRepository, ISubGroupRepository subgroupRepository,
            IProductDetailRepository productDetailRepository, 
            ref string msgLog)
        {
            // Stays false unless execution reaches the end of the try block.
            var result = false;

            try
            {
                // The old links are matched by detail Id and removed before any new link is added,
                // so each call replaces the full set rather than merging into it. This happens
                // even when ProductGroup is empty, in which case no primary link is written
                // afterwards.
                var oldProductLinks = productLinkRepository.Query.Where(pv => pv.ProductDetail.Id == productDetail.Id).ToList();
                foreach (var item in oldProductLinks)
                    productLinkRepository.Delete(item);
                productLinkRepository.SaveChanges();


                // The primary link is only built when ProductGroup has text. The secondary blocks
                // below run whether or not this one did.
                if (!string.IsNullOrEmpty(productDetail.ProductGroup))
                {
                    var objProductLink = new ProductLink();
                    // Upper-casing both sides makes the name match ignore case, and the input is
                    // trimmed first. For example, " shoes " finds a stored "Shoes".
                    objProductLink.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup.Trim().ToUpper());
                    if (objProductLink.Group == null)
                    {
                        // A new group takes its name and description from the trimmed input, with
                        // an empty buying scheme and the default layout.
                        var productGroup = new Group
                        {
                            DateTimeStamp = DateTime.Now,
                            GroupName = productDetail.ProductGroup.Trim(),
                            GroupDescription = productDetail.ProductGroup.Trim(),
                            GroupBuyingScheme = "",
                            ProductLayoutType = ProductLayoutType.Default,
                        };

                        groupRepository.Add(productGroup);
                        groupRepository.SaveChanges();
                        // After saving, the group is read back by the same case-folded name, so
                        // the link holds the stored row rather than the unsaved object.
                        objProductLink.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup.Trim().ToUpper());
                        // The newly created group and the running log are passed on. This call
                        // only happens for groups created here, not for groups that already
                        // existed.
                        InsertFilterGroups(productGroup, groupFilterTypeRepositorRepository, filterTypeRepository, ref msgLog);
                    }

                    // SubGroup is trimmed and upper-cased on both sides. A null SubGroup throws at
                    // this point, which the general catch turns into a false result.
                    objProductLink.SubGroup = subgroupRepository.Query.Where(a => a.SubGroupName.Trim().ToUpper() == productDetail.SubGroup.Trim().ToUpper()).FirstOrDefault();
                    if (objProductLink.SubGroup == null)
                    {
                        var subGroup =
                            new SubGroup
                            {
                                DateTimeStamp = DateTime.Now,
                                SubGroupName = productDetail.SubGroup.Trim(),
                                SubGroupDescription = productDetail.SubGroup.Trim(),
                                ProductLayoutType = ProductLayoutType.Default,
                            };
                        ;

                        subgroupRepository.Add(subGroup);
                        subgroupRepository.SaveChanges();

                        objProductLink.SubGroup = subGroup;
                        // Writing the stored name back onto the incoming detail makes later code
                        // see the normalised subgroup name instead of the raw input.
                        productDetail.SubGroup = objProductLink.SubGroup.SubGroupName;
                    }
                    else
                    {
                        // For an existing subgroup the detail takes the stored spelling, for
                        // example "bags " becomes "Bags" if that is how the row is stored.
                        productDetail.SubGroup = objProductLink.SubGroup.SubGroupName;
                    }

                    // Only null is treated as missing here; an empty string goes on to the lookup.
                    // When it is null, the error is logged, the lookup and creation are skipped,
                    // and the link below is still added.
                    if (productDetail.TypeOfGoods == null)
                    {
                        msgLog = msgLog + "<b style='color: red;'>Typesofgoods can not be empty. ProductDetailCode : " + productDetail.ProductDetailCode.Trim() + "</b><br>";
                        logger.Error("Typesofgoods can not be empty. ProductDetailCode : " + productDetail.ProductDetailCode.Trim());
                        result = false;
                    }
                    else
                    {
                        // Same case-insensitive, trimmed name match as for groups. A missing type
                        // is created as active, and then read back after saving.
                        objProductLink.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods.Trim().ToUpper());
                        if (objProductLink.TypeofGoods == null)
                        {
                            var typeofGoodsObj = new TypeofGood
                            {
                                TypeofGoodsName = productDetail.TypeOfGoods.Trim(),
                                TypeofGoodsDesc = productDetail.TypeOfGoods.Trim(),
                                IsActive = true,
                                DateTimeStamp = DateTime.Now,
                            };

                            typeofgoodsRepository.Add(typeofGoodsObj);
                            typeofgoodsRepository.SaveChanges();
                            objProductLink.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods.Trim().ToUpper());
                        }
                    }

                    // "Y" marks this as the primary link for the detail; the links from the
                    // numbered pairs are marked "N".
                    objProductLink.ProductLinkPrimaryRecordFlag = "Y";
                    objProductLink.DateTimeStamp = DateTime.Now;
                    // The link is tied to the detail by foreign key Id rather than by a navigation
                    // object.
                    objProductLink.ProductDetailId = productDetail.Id;
                    productLinkRepository.Add(objProductLink);
                    productLinkRepository.SaveChanges();
                }

                // A secondary link needs both its group and its type of goods. If either one is
                // empty, the pair is skipped with no message.
                if (!string.IsNullOrEmpty(productDetail.ProductGroup1) && !string.IsNullOrEmpty(productDetail.TypeOfGoods1))
                {
                    var objProductLink = new ProductLink();
                    // The new ProductLink made on the line above is discarded at once. This lookup
                    // uses the raw, untrimmed names and the detail code rather than the Id. Since
                    // this detail's links were cleared at the start, a match can only be a link
                    // added earlier in this call with the same exact names, such as ProductGroup1
                    // and TypeOfGoods1 repeating ProductGroup and TypeOfGoods, or a link belonging
                    // to another detail with the same code. In either case no new link is added.
                    objProductLink = productLinkRepository.Query.FirstOrDefault(pl => pl.ProductDetail.ProductDetailCode == productDetail.ProductDetailCode && pl.Group.GroupName == productDetail.ProductGroup1 && pl.TypeofGoods.TypeofGoodsName == productDetail.TypeOfGoods1);
                    if (objProductLink == null)
                    {
                        var objProductLink1 = new ProductLink();
                        // Group lookup and creation follow the same steps as for the primary link,
                        // keyed on ProductGroup1.
                        objProductLink1.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup1.Trim().ToUpper());
                        if (objProductLink1.Group == null)
                        {
                            var productGroup = new Group
                            {
                                DateTimeStamp = DateTime.Now,
                                GroupName = productDetail.ProductGroup1.Trim(),
                                GroupDescription = productDetail.ProductGroup1.Trim(),
                                GroupBuyingScheme = "",
                            ProductLayoutType = ProductLayoutType.Default,
                        };

                            groupRepository.Add(productGroup);
                            groupRepository.SaveChanges();
                            objProductLink1.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup1.Trim().ToUpper());


                            // As with the primary link, filter groups are only set up for a group
                            // that was just created.
                            InsertFilterGroups(productGroup, groupFilterTypeRepositorRepository, filterTypeRepository, ref msgLog);


                        }

                        // Secondary links do not use the detail's SubGroup. They take the subgroup
                        // named exactly "N/A" when one exists, and otherwise leave the subgroup
                        // unset; that subgroup is never created here.
                        var sub = subgroupRepository.Query.FirstOrDefault(s => s.SubGroupName == "N/A");
                        if (sub != null)
                            objProductLink1.SubGroup = sub;

                        // Unlike the primary link, no null check is needed here, because the guard
                        // above already ensured TypeOfGoods1 has text.
                        objProductLink1.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods1.Trim().ToUpper());
                        if (objProductLink1.TypeofGoods == null)
                        {
                            var typeofGoodsObj = new TypeofGood
                            {
                                TypeofGoodsName = productDetail.TypeOfGoods1.Trim(),
                                TypeofGoodsDesc = productDetail.TypeOfGoods1.Trim(),
                                IsActive = true,
                                DateTimeStamp = DateTime.Now,
                            };

                            typeofgoodsRepository.Add(typeofGoodsObj);
                            typeofgoodsRepository.SaveChanges();
                            objProductLink1.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods1.Trim().ToUpper());
                        }

                        // Secondary links are flagged "N" and stamped with the same detail Id as
                        // the primary link.
                        objProductLink1.ProductLinkPrimaryRecordFlag = "N";
                        objProductLink1.DateTimeStamp = DateTime.Now;
                        objProductLink1.ProductDetailId = productDetail.Id;
                        productLinkRepository.Add(objProductLink1);
                        productLinkRepository.SaveChanges();
                    }
                }
                // Handles the second pair the same way as the first. It checks for an exact
                // duplicate, resolves or creates the group, uses the "N/A" subgroup, resolves or
                // creates the type, and adds a link flagged "N".
                if (!string.IsNullOrEmpty(productDetail.ProductGroup2) && !string.IsNullOrEmpty(productDetail.TypeOfGoods2))
                {
                    var objProductLink = new ProductLink();
                    objProductLink = productLinkRepository.Query.FirstOrDefault(pl => pl.ProductDetail.ProductDetailCode == productDetail.ProductDetailCode && pl.Group.GroupName == productDetail.ProductGroup2 && pl.TypeofGoods.TypeofGoodsName == productDetail.TypeOfGoods2);
                    if (objProductLink == null)
                    {
                        var objProductLink2 = new ProductLink();
                        objProductLink2.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup2.Trim().ToUpper());
                        if (objProductLink2.Group == null)
                        {
                            var productGroup = new Group
                            {
                                DateTimeStamp = DateTime.Now,
                                GroupName = productDetail.ProductGroup2.Trim(),
                                GroupDescription = productDetail.ProductGroup2.Trim(),
                                ProductLayoutType = ProductLayoutType.Default,
                            };

                            groupRepository.Add(productGroup);
                            groupRepository.SaveChanges();
                            objProductLink2.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup2.Trim().ToUpper());

                            // Runs only for a group created just above, and can add to msgLog
                            // through the ref argument.
                            InsertFilterGroups(productGroup, groupFilterTypeRepositorRepository, filterTypeRepository, ref msgLog);

                        }

                        var sub = subgroupRepository.Query.FirstOrDefault(s => s.SubGroupName == "N/A");
                        if (sub != null)
                            objProductLink2.SubGroup = sub;

                        objProductLink2.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods2.Trim().ToUpper());
                        if (objProductLink2.TypeofGoods == null)
                        {
                            var typeofGoodsObj = new TypeofGood
                            {
                                TypeofGoodsName = productDetail.TypeOfGoods2.Trim(),
                                TypeofGoodsDesc = productDetail.TypeOfGoods2.Trim(),
                                IsActive = true,
                                DateTimeStamp = DateTime.Now,
                            };

                            typeofgoodsRepository.Add(typeofGoodsObj);
                            typeofgoodsRepository.SaveChanges();
                            objProductLink2.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods2.Trim().ToUpper());
                        }

                        objProductLink2.ProductLinkPrimaryRecordFlag = "N";
                        objProductLink2.DateTimeStamp = DateTime.Now;
                        objProductLink2.ProductDetailId = productDetail.Id;
                        productLinkRepository.Add(objProductLink2);
                        productLinkRepository.SaveChanges();
                    }
                }
                // Handles the third pair with the same steps as the first two, keyed on
                // ProductGroup3 and TypeOfGoods3.
                if (!string.IsNullOrEmpty(productDetail.ProductGroup3) && !string.IsNullOrEmpty(productDetail.TypeOfGoods3))
                {
                    var objProductLink = new ProductLink();
                    objProductLink = productLinkRepository.Query.FirstOrDefault(pl => pl.ProductDetail.ProductDetailCode == productDetail.ProductDetailCode && pl.Group.GroupName == productDetail.ProductGroup3 && pl.TypeofGoods.TypeofGoodsName == productDetail.TypeOfGoods3);
                    if (objProductLink == null)
                    {
                        var objProductLink3 = new ProductLink();
                        objProductLink3.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup3.Trim().ToUpper());
                        if (objProductLink3.Group == null)
                        {
                            var productGroup = new Group
                            {
                                DateTimeStamp = DateTime.Now,
                                GroupName = productDetail.ProductGroup3.Trim(),
                                GroupDescription = productDetail.ProductGroup3.Trim(),
                                GroupBuyingScheme = "",
                                ProductLayoutType = ProductLayoutType.Default,
                            };

                            groupRepository.Add(productGroup);
                            groupRepository.SaveChanges();
                            objProductLink3.Group = groupRepository.Query.FirstOrDefault(a => a.GroupName.ToUpper() == productDetail.ProductGroup3.Trim().ToUpper());
                            // Sets up filter groups for the newly created group, as in the other
                            // blocks.
                            InsertFilterGroups(productGroup, groupFilterTypeRepositorRepository, filterTypeRepository, ref msgLog);
                        }

                        var sub = subgroupRepository.Query.FirstOrDefault(s => s.SubGroupName == "N/A");
                        if (sub != null)
                            objProductLink3.SubGroup = sub;

                        objProductLink3.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods3.Trim().ToUpper());
                        if (objProductLink3.TypeofGoods == null)
                        {
                            var typeofGoodsObj = new TypeofGood
                            {
                                TypeofGoodsName = productDetail.TypeOfGoods3.Trim(),
                                TypeofGoodsDesc = productDetail.TypeOfGoods3.Trim(),
                                IsActive = true,
                                DateTimeStamp = DateTime.Now,
                            };

                            typeofgoodsRepository.Add(typeofGoodsObj);
                            typeofgoodsRepository.SaveChanges();
                            objProductLink3.TypeofGoods = typeofgoodsRepository.Query.FirstOrDefault(a => a.TypeofGoodsName.ToUpper() == productDetail.TypeOfGoods3.Trim().ToUpper());
                        }

                        objProductLink3.ProductLinkPrimaryRecordFlag = "N";
                        objProductLink3.DateTimeStamp = DateTime.Now;
                        objProductLink3.ProductDetailId = productDetail.Id;
                        productLinkRepository.Add(objProductLink3);
                        productLinkRepository.SaveChanges();
                    }
                }
                // Reached only if no step above threw, so true means the delete and every insert
                // that ran were saved.
                result = true;

            }
            catch (EntityException ex)
            {
                // An EntityException is caught here, before the general handler, and its full text
                // is written to both the logger and msgLog under the "Debug 3" tag.
                result = false;
                logger.Error("Debug 3 Failed to write Product_Link for Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex);
                msgLog = msgLog + "<b style='color: red;'>Debug 3 Failed to write Product_Link for Product Code : " + productDetail.ProductDetailCode.Trim() + ex + "</b><br>";
            }
            catch (Exception ex)
            {
                result = false;
                // Every other exception, including a null SubGroup reaching the lookup above, ends
                // up here under the "Debug 4" tag. The text is built with ex.GetException() rather
                // than the raw exception.
                logger.Error("Debug 4 Failed to write Product_Link Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.GetException());
                msgLog = msgLog + "<b style='color: red;'>Debug 4 Failed to write Product_Link  Product Code : " + productDetail.ProductDetailCode.Trim() + " " + ex.GetException() + "</b><br>";
            }

            // The caller only gets a success or failure flag. The details of what went wrong are
            // in msgLog and the logger.
            return result;
        }

    #endregion
} }
