/*
 * Saves one kit row as a bill-of-materials link. The row's ComponentCode names the header, which
 * is keyed on ALAAccount, and its ItemCode names a component line under that header. SaveKits
 * checks both codes and requires both to exist as product details, then finds or creates the
 * header and the line, copies the row's values onto the line and saves. Creating a header also
 * marks the ComponentCode product as type "K". The returned SaveResult tells the caller whether
 * the row went through (bContinue) and whether it was added or updated.
 */
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Web.Security;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
    class KitsSave : ManagementBase
    {
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Uses reflection to write this instance's connection string into the private
        /// _sqlConnectionString field of the process-wide Membership and Roles providers. If a
        /// provider's type has no such field, that provider is left as it is.
        /// </summary>
        public KitsSave(string eCommerceConnectionString)
            : base(eCommerceConnectionString)
        {
            FieldInfo sqlConnectionStringField = Membership.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (sqlConnectionStringField != null)
                sqlConnectionStringField.SetValue(Membership.Provider, eCommerceConnectionString);

            sqlConnectionStringField = Roles.Provider.GetType().GetField("_sqlConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);
            if (sqlConnectionStringField != null)
                sqlConnectionStringField.SetValue(Roles.Provider, eCommerceConnectionString);
        }

        public CommonClasses.SaveResult SaveKits(
            CommonClasses.ManagementKitsDetail product,
            Repositories.IProductDetailRepository productDetailRepository,
            Repositories.IBomHeaderRepository bomHeaderRepository,
            Repositories.IBomComponentRepository bomComponentRepository)
        {
            // Used as ABCPerQuantity on every new component line.
            int defaultValue = 1;
            CommonClasses.SaveResult response = new CommonClasses.SaveResult() { bContinue = false };
            try
            {
                // Only null is rejected here; an empty code passes on to the product lookups.
                if (product.ItemCode == null || product.ComponentCode == null)
                {
                    MessageLog.AppendLine("ItemCode and ComponentCode can not be empty");
                    logger.Info("ItemCode and ComponentCode can not be empty");
                    return response;
                }

                // Matching ignores case and trims the incoming code but not the stored one: " ab12
                // " finds a stored "AB12" but not "AB12 ".
                var productDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.ToUpper() == product.ItemCode.Trim().ToUpper());
                var componentDetail = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.ToUpper() == product.ComponentCode.Trim().ToUpper());

                // If either product is missing, the row ends with bContinue false and nothing is
                // written.
                if (productDetail == null || componentDetail == null)
                {
                    logger.Info("Product :" + product.ItemCode + "/" + product.ComponentCode + " does not exists on the E-Com system.");
                    logger.Info("Failed to add Kits detail for : " + product.ComponentCode);
                    MessageLog.AppendLine("Product :" + product.ItemCode + "/" + product.ComponentCode + " does not exists on the E-Com system.");
                    MessageLog.AppendLine("Failed to add Kits detail for : " + product.ComponentCode);
                    response.bContinue = false;
                    return response;

                }
                response.bContinue = true;
                if (response.bContinue == true)
                {

                    bool newHeader = false;
                    bool newComponent = false;
                    Domain.Entities.BomComponent bomComponent = null;
                    // The header is looked up by the row's ComponentCode, which is the same code
                    // the component line stores in ALAAccount.
                    var bomHeader = bomHeaderRepository.Query.FirstOrDefault(bh => bh.ALAAccount.ToUpper() == product.ComponentCode.Trim().ToUpper());

                    if (bomHeader == null)
                    {
                        bomHeader = new Domain.Entities.BomHeader()
                        {
                            ALAAccount = product.ComponentCode.Trim(),
                            ASLCode = "ST",
                            ABHReference = "",
                            ABHDateCreated = DateTime.Now,
                            ABHDrawingRef = "",
                            ABHVersionNumber = "",
                            ABHVersionDate = DateTime.Now,
                            ABHAssignSales = "",
                            ABHAssignCosts = "",
                            ABHAllowAdditions = "N",
                            DateTimeStamp = DateTime.Now
                        };

                        newHeader = true;

                        // This product change is saved before the header is added, so it stays
                        // saved even if a later step throws.
                        componentDetail.ProductType = "K";
                        componentDetail.DateTimeStamp = DateTime.Now;
                        productDetailRepository.SaveChanges();
                    }
                    else
                    {
                        // Only an existing header is searched for a line whose ALAAccountComp
                        // matches the trimmed ItemCode. Under a new header, bomComponent stays
                        // null, so a new line is always built.
                        bomComponent = bomComponentRepository.Query.FirstOrDefault(bc => bc.BomFPId == bomHeader.Id && bc.ALAAccountComp.ToUpper() == product.ItemCode.Trim().ToUpper());
                    }

                    // New lines get fixed defaults: "ST" codes, mandatory "M", unit "EA", per
                    // quantity 1 and value 0. The row-specific fields below are set on both new
                    // and existing lines.
                    if (bomComponent == null)
                    {
                        newComponent = true;
                        bomComponent = new Domain.Entities.BomComponent()
                        {
                            ASLCode = "ST",
                            ASLCodeComp = "ST",
                            ABCSequence = 0,
                            ABCGroup = "0",
                            ABCGroupType = "",
                            ABCDefaultChoice = "N",
                            ABCMandatory = "M",
                            ABCUnit = "EA",
                            ABCPerQuantity = defaultValue,
                            ABCPerUnit = "EA",
                            ABCValue = 0m,
                            ABCValueUnit = "",
                            ABCDebitCredit = "",
                            ABCVisibility = "",
                            ABCExpGLLedger = "",
                            ABCExpGLAccount = "",
                            ABCContraGLLedger = "",
                            ABCContraGLAccount = "",
                            ABCShipWithout = "",
                            ABCExpSign = "",
                            ABCContraSign = "",
                            ASCCurrCode = "",
                            ABCSalesGLLedger = "",
                            ABCSalesGLAccount = "",
                        };
                    }

                    if (!string.IsNullOrEmpty(product.ComponentCode))
                    {
                        bomComponent.ALAAccount = product.ComponentCode.Trim();
                        bomComponent.ABCMethod = product.ComponentCode.Trim();
                    }

                    if (!string.IsNullOrEmpty(product.ItemCode))
                        bomComponent.ALAAccountComp = product.ItemCode.Trim();

                    // The description comes from the ItemCode product and is left unchanged when
                    // that product has none.
                    if (!string.IsNullOrEmpty(productDetail.ProductDetailDescription))
                        bomComponent.ABCDescription = productDetail.ProductDetailDescription;

                    if (!string.IsNullOrEmpty(product.ComponentType))
                        bomComponent.ABCType = product.ComponentType.Trim();


                    if (!string.IsNullOrEmpty(product.ComponentQuantity))
                    {
                        decimal quantity = 0.0m;
                        // A quantity that does not parse becomes 0 rather than an error: "2.5"
                        // gives 2.5 and "abc" gives 0. Parsing follows the current culture.
                        decimal.TryParse(product.ComponentQuantity.Trim(), out quantity);
                        bomComponent.ABCQuantity = quantity;
                    }

                    bomComponent.DateTimeStamp = DateTime.Now;

                    // A new line is attached through the header's BomComponents collection, not
                    // through its own repository, so it is saved together with the header.
                    if (newComponent)
                    {
                        bomHeader.BomComponents.Add(bomComponent);

                        response.bAddedValue = true;
                        response.bUpdatedValue = false;


                    }
                    else
                    {
                        response.bUpdatedValue = true;
                        response.bAddedValue = false;


                    }
                    if (newHeader)
                    {
                        bomHeaderRepository.Add(bomHeader);
                    }
                    // Only when both the header and the line already existed are the line's
                    // tracked changes saved through bomComponentRepository. In every case the
                    // header save below runs afterwards.
                    if (!newComponent && !newHeader)
                    {
                        bomComponentRepository.SaveChanges();
                    }
                    //save the data to the database
                    bomHeaderRepository.SaveChanges();

                }

                MessageLog.AppendLine("Created/Updated the Bom Header :" + product.ItemCode + " , Bom Component : " + product.ComponentCode);
                // Exceptions from the lookups or saves are caught below and turned into bContinue
                // false, so the caller marks the run failed and moves on to the next row.
                response.bContinue = true;

            }
            catch (Exception ex)
            {
                response.bContinue = false;
                logger.Info("Failed to Created/Updated the Bom Header :" + product.ComponentCode + " , Bom Component : " + product.ItemCode + ex);
                MessageLog.AppendLine("Failed to Created/Updated the Bom Header :" + product.ComponentCode + " , Bom Component : " + product.ItemCode + ex);

            }


            return response;
        }

    }
}
