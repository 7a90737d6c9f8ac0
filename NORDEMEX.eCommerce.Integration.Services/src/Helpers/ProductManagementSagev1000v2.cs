using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.SqlClient;
using System.Configuration;
using log4net;
using NORDEMEX.eCommerce.Integration.Services.Management;
using NORDEMEX.eCommerce.Integration.Services.Sage1000v2;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.Entity.Core;
using NORDEMEX.eCommerce.Domain.Enums;

using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
	/// <summary>
	/// Encapsulates business rules relating to Product Import from Sage.
	/// </summary>
	class ProductManagementSagev1000v2 : ManagementBase
	{
		/// <summary>
		/// These repository properties are shared across methods. The constructor binds some of
		/// them to one context, the import loop rebinds many of them to each product's transaction
		/// context, and the finally block rebinds others to a fresh context. Any method that reads
		/// them uses whichever context was assigned most recently.
		/// </summary>
		private IProductDetailRepository productDetailRepository { get; set; }
		private IProductBackOfficeLinkRepository productBackOfficeRepository { get; set; }
		private IBrandRepository brandRepository { get; set; }
		private ITypeofGoodsRepository typeofgoodsRepository { get; set; }
		private IGroupRepository groupRepository { get; set; }
		private IGroupSortOrderRepository groupSortOrderRepository { get; set; }
		private ISubGroupRepository subgroupRepository { get; set; }
		private ISubGroupSortOrderRepository subGroupSortOrderRepository { get; set; }
		private IColourRepository colourRepository { get; set; }
		private ISizeRepository sizeRepository { get; set; }
		private IConfigurationOptionRepository configurationOptionRepository { get; set; }
		private IECommerceControlRepository ecommerceControlRepository { get; set; }
		private IFilterItemRepository filterItemRepository { get; set; }
		private IFilterTypeRepository filterTypeRepository { get; set; }
		private IDataExchangeRepository dataExchangeRepository { get; set; }
		private IProductGenericRepository productGenericRepository { get; set; }
		private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }
		private IUrlLookupRepository urlLookupRepository { get; set; }
		private IProductLinkRepository productLinkRepository { get; set; }
		private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }
		private ICompanyDetailRepository companyDetailRepository { get; set; }
		private IProductFilterItemRepository productFilterItemRepository { get; set; }
		private IProductVisibilityRepository productVisibiltyRepository { get; set; }
		private ICustomerTypeRepository customerTypeRepository { get; set; }
		private IProductMediaRepository productMediaRepository { get; set; }
		private IMediaLibrarysRepository mediaLibrarysRepository { get; set; }
		private IGroupFilterTypeRepository groupFilterTypeRepository { get; set; }
		private IProductPriceRepository productPriceRepository { get; set; }
		private ISEODetailsRepository seoDetailsRepository { get; set; }
		private IProductAssociationRepository productAssociationRepository { get; set; }
		private ISizeGroupingRepository sizeGroupingRepository { get; set; }
		private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }
		private ICurrencyRepository currencyRepository { get; set; }
		private IPackagingGroupRepository packagingGroupRepository { get; set; }
		private ILanguageDescriptionRepository languageDescriptionRepository { get; set; }
		private ILanguageRepository languageRepository { get; set; }
		private IUserRepository userRepository { get; set; }
		private IProductBuildOptionRepository productBuildOptionRepository { get; set; }
		private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

		/// <summary>
		/// Holds the rows of the most recent GetProducts reply. The import loop shortens some
		/// fields of these row objects in place, so this array carries the shortened values.
		/// </summary>
		public ArrayOfGetProductsResponseTypeRowRow[] m_productResponseType { get; set; }

		/// <summary>
		/// Default lookup IDs found by the constructor and passed to SaveProductDetails for every
		/// product. Any default whose lookup row is missing keeps the value DefaultProductData
		/// starts with.
		/// </summary>
		private DefaultProductData defaultProductData = new DefaultProductData();

		/// <summary>
		/// Logger named after the declaring type, so log entries are tagged with this class.
		/// </summary>
		private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ProductManagementSagev1000v2(string eCommerceConnectionString)
			: base(eCommerceConnectionString)
		{
			// A single context serves every repository created here. The lookups below run
			// straight away, so creating this object queries the database.
			var context = GetNORDEMEXDbContext();
			serviceConfigurationRepository = new ServiceConfigurationRepository(context);
			dataExchangeRepository = new DataExchangeRepository(context);
			dataExchangeAuditRepository = new DataExchangeAuditRepository(context);
			productDetailRepository = new ProductDetailRepository(context);
			brandRepository = new BrandRepository(context);
			groupRepository = new GroupRepository(context);
			subgroupRepository = new SubGroupRepository(context);
			mediaLibrarysRepository = new MediaLibrarysRepository(context);
			productMediaRepository = new ProductMediaRepository(context);
			dataExchangeMessageRepository = new DataExchangeMessageRepository(context);
			ecommerceControlRepository = new ECommerceControlRepository(context);
			companyDetailRepository = new CompanyDetailRepository(context);
			currencyRepository = new CurrencyRepository(context);
			systemConfigurationRepository = new SystemConfigurationRepository(context);
			colourRepository = new ColourRepository(context);
			sizeRepository = new SizeRepository(context);
			sizeGroupingRepository = new SizeGroupingRepository(context);
			configurationOptionRepository = new ConfigurationOptionRepository(context);

			// The name is upper-cased before the comparison, so "n/a" and "N/a" also match; the
			// first matching row wins.
			var colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.ToUpper() == "N/A");
			if (colour != null)
				defaultProductData.ColourId = colour.Id;

			var size = sizeRepository.Query.FirstOrDefault(c => c.SizeCode.ToUpper() == "N/A");
			if (size != null)
				defaultProductData.SizeId = size.Id;

			var sizeGrouping = sizeGroupingRepository.Query.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");
			if (sizeGrouping != null)
				defaultProductData.SizeGroupingId = sizeGrouping.Id;

			var configopt = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.ToUpper() == "N/A");
			if (configopt != null)
				defaultProductData.ConfigurationId = configopt.Id;


			// Rows with a null or empty BrandName are excluded before the name is trimmed and
			// upper-cased, so " nobrand " matches.
			var brand = brandRepository.Query
				.Where(x => !String.IsNullOrEmpty(x.BrandName) && x.BrandName.Trim().ToUpper() == "NOBRAND")
				.FirstOrDefault();

			if (brand != null)
				defaultProductData.BrandId = brand.Id;

			// GetVatCodes returns system configuration rows; SystemConfigColumn2 holds the label
			// compared here, after upper-casing and trimming.
			var vatCode = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
			if (vatCode != null)
				defaultProductData.ProductDetailTaxCodeLookupId = vatCode.Id;

		}

		/// <summary>
		/// Runs one import pass and reports the outcome in a Response. Three early exits return
		/// Success = true without touching Sage: the service is not enabled, it is not due, or
		/// another run is in progress. A non-null fromDate replaces the stored last-update date as
		/// the lower bound sent to Sage.
		/// </summary>
		public Response ImportProducts(DateTime? fromDate)
		{
			Response response = new Response();
			response.Success = false;
			DataExchange objIncomingInformationDataExchange = null;
			string prodHistoryResponse = string.Empty;
			string prodRequestType = string.Empty;
			GetProductsType prodRequestTypeObj = null;
			GetProductsResponseType prodHistoryResponseObj = null;
			// Starts as a placeholder and is later set to the stored
			// LatestServiceUpdateDateTimeStamp. It then moves forward to the newest ModifiedDate
			// among the saved products and is handed on as the new high-water mark.
			var serviceSystemDatetimeIncoming = new DateTime(1900, 1, 1);
			var syncTimestampIncoming = new DateTime(1900, 1, 1);
			// Captured before any work is done, so it marks when this run began, not when it
			// finished.
			syncTimestampIncoming = DateTime.Now;
			var result = false;
			// Updated at the start of each row, so the outer catch can name the product that was
			// being handled when an exception escaped.
			var currentProductCode = "";

			// Comma-separated IDs of both added and updated products, with a trailing comma. For
			// example, after products 12 and 15 it reads "12,15,".
			var addedRecordIDs = string.Empty;
			var addedProductsCount = 0;
			var updatedProductsCount = 0;
			var failedProductsCount = 0;


			// Cleared so that text from an earlier call on this instance does not carry into this
			// run's response.
			MessageLog.Clear();

			// Only an enabled configuration row for ImportProducts of the Sagev1000v2 service type
			// lets the import go ahead.
			var serviceConfiguration = serviceConfigurationRepository.Query
				.FirstOrDefault(sc => sc.Enabled == true
					&& sc.ServiceType.Trim().ToUpper() == "Sagev1000v2"
					&& sc.ServiceName == "ImportProducts");
			// A missing configuration is reported as success, so callers do not treat a disabled
			// service as a failure.
			if (serviceConfiguration == null)
			{
				response.Success = true;
				logger.Info("ImportProducts Not Enabled. Please check service configuration.");
				MessageLog.AppendLine("ImportProducts Not Enabled. Please check service configuration.</br>");
				response.Message = MessageLog.ToString();
				return response;
			}

			//first check if the current imports needs to run?
			var jobrunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
			// GetJobRunTime decides from the configuration whether the job is due. When it is not,
			// the method returns before any DataExchange record is created.
			if (jobrunTime == false)
			{
				response.Success = true;
				logger.Info("NotRun - ImportProducts Not Due to run yet.");
				MessageLog.AppendLine("NotRun - ImportProducts Not Due to run yet.</br>");
				response.Message = MessageLog.ToString();
				return response;
			}

			//We rather want to delete the dataexchange for a duration of more than 1 day with InProcess Status...
			var dataExchange_running = dataExchangeRepository.Query.FirstOrDefault(d => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.InProcess);
			if (dataExchange_running != null)
			{
				if ((dataExchange_running.DateTimeStamp.AddDays(1) < DateTime.Now))
				{
					dataExchangeRepository.Delete(dataExchange_running);
				}
				else
				{
					response.Success = true;
					logger.Info("NotRun - ImportProducts still running.");
					MessageLog.AppendLine("NotRun - ImportProducts still running.</br>");
					response.Message = MessageLog.ToString();
					return response;
				}
			}

			try
			{
				var commonUtils = GetCommonUtils();

				//Create a New Dataexchange for the processing of incoming products from BO
				serviceSystemDatetimeIncoming = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
				// Creating an InProcess record before calling Sage is what the check above finds
				// on a later run. This record blocks overlapping imports until the finally block
				// updates it.
				objIncomingInformationDataExchange = new DataExchange();
				objIncomingInformationDataExchange.ServiceConfigurationId = serviceConfiguration.Id;
				objIncomingInformationDataExchange.Status = DataExchangeStatusType.InProcess;
				objIncomingInformationDataExchange.FailedAttempts = 0;
				objIncomingInformationDataExchange.DateTimeStamp = DateTime.Now;
				dataExchangeRepository.Add(objIncomingInformationDataExchange);
				// Saved at once so that other runs can see the InProcess record while this run is
				// still talking to Sage.
				dataExchangeRepository.SaveChanges();

				var sage1000v2ServiceIntegration = GetSagev1000v2Integration();


				ServiceClient clientSage1000v2 = null;
				clientSage1000v2 = sage1000v2ServiceIntegration.GetSage1000v2ServiceReference();
				// A null client skips the whole import and goes to the failure branch near the
				// end.
				if (clientSage1000v2 != null)
				{
					//time of last IntegrationSync
					try
					{
						DateTime tempLastModified = new DateTime(1900, 1, 1);
						// Without an explicit fromDate, the last update date stored for
						// ImportProducts/Sagev1000v2 is used. This date is sent in the format
						// four-digit year, month and day joined by dashes, a space, then hours,
						// minutes and seconds run together, and milliseconds after a dot.
						if (fromDate == null)
						{
							tempLastModified = commonUtils.GetLastUpdateDateServiceConfiguration("ImportProducts", "Sagev1000v2");
						}
						else
						{
							tempLastModified = fromDate.Value;
						}
						
						prodRequestTypeObj = new GetProductsType();
						prodRequestTypeObj.UpdateDate = tempLastModified.ToString("yyyy-MM-dd HHmmss.fff");

						prodHistoryResponseObj = clientSage1000v2.GetProducts(prodRequestTypeObj);

					}
					catch (System.ServiceModel.FaultException soapE)
					{
						result = false;
						prodHistoryResponse = "";
						MessageLog.AppendLine("<b style='color: red;'>SOAP Message Error : " + soapE.Message    + "</b></br>");
						MessageLog.AppendLine("<b style='color: red;'>SOAP Message Reason : " + soapE.Reason?.ToString() + "</b></br>");
						logger.Error("SOAP Message Error : " + soapE.Message   );
						logger.Error("SOAP Message Reason : " + soapE.Reason?.ToString());

						
						prodHistoryResponse ="SOAP Error Message : " + soapE.Message + " , SOAP Error Reason : " + soapE.Reason?.ToString();


						objIncomingInformationDataExchange.Status = DataExchangeStatusType.Failed;
					}
					catch (Exception E)
					{
						logger.Error("Failed GetProducts request : " + E);
						MessageLog.AppendLine("<b style='color: red;'>Failed GetProducts request. " + E + "</b><br>");
					}

					// Processing happens only when Sage returned a response object; reaching this
					// point counts as a successful call.
					if (prodHistoryResponseObj != null)
					{
						response.Success = true;

						// The rows are kept on the instance; the same row objects are also
						// serialised into the exchange record later.
						m_productResponseType = prodHistoryResponseObj.GetProductsResult;

						// Starts true and is ANDed with each product's outcome below, so a single
						// failed row makes the whole run report failure.
						result = true;
						int sageProductDetailCount = 0;

						// Control, company, configuration and ERP credential data are read once
						// per run through the constructor's repositories. The same values are then
						// passed to the saver for every product.
						var ecommerceControl = GetECommerceControl(ecommerceControlRepository);
						var companyDetail = GetCompanyDetail(companyDetailRepository);
						var systemConfigurations = ProductBOSysConfigs(systemConfigurationRepository);
						var erpCredentials = GetERPCredentials();

						var currencyList = currencyRepository.Query.ToList();

						// SetTestMode is called once for each of these two values.
						bool isInTestMode = SetTestMode(systemConfigurationRepository).IsInTestMode;
						// In test mode the loop stops when the count of valid rows reaches this
						// number.
						int testModeMaxRows = SetTestMode(systemConfigurationRepository).TestModeMaxRows;

						//for each product detail
						foreach (ArrayOfGetProductsResponseTypeRowRow sageProductDetail in prodHistoryResponseObj.GetProductsResult)
						{
							// Captured before the fields are shortened, so error messages from the
							// outer catch show the code as Sage sent it.
							currentProductCode = sageProductDetail.EcommerceProductCode;
							bool productAdded = false;
							// Collects messages from filling and saving a single row; it is reset
							// after each time it is logged.
							string myMsgLog = "";

							///MAX LENGTH CHECKS AND UPDATES///////////
							if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode))
								sageProductDetail.EcommerceProductCode = sageProductDetail.EcommerceProductCode.Substring(0,
								sageProductDetail.EcommerceProductCode.Length < 50 ? sageProductDetail.EcommerceProductCode.Length : 50);

							// Fields are cut to their length limits before mapping: product code
							// 50, name, vendor URL and text fields 250, unit fields 10, GTIN 30.
							// For example, a 260-character ProductName keeps its first 250
							// characters. The row objects are changed in place.
							if (!string.IsNullOrEmpty(sageProductDetail.ProductName))
								sageProductDetail.ProductName = sageProductDetail.ProductName.Substring(0,
								sageProductDetail.ProductName.Length < 250 ? sageProductDetail.ProductName.Length : 250);

							if (!string.IsNullOrEmpty(sageProductDetail.VendorURL))
								sageProductDetail.VendorURL = sageProductDetail.VendorURL.Substring(0,
								sageProductDetail.VendorURL.Length < 250 ? sageProductDetail.VendorURL.Length : 250);

							if (!string.IsNullOrEmpty(sageProductDetail.SaleUnit))
								sageProductDetail.SaleUnit = sageProductDetail.SaleUnit.Substring(0,
								sageProductDetail.SaleUnit.Length < 10 ? sageProductDetail.SaleUnit.Length : 10);

							if (!string.IsNullOrEmpty(sageProductDetail.HeightUOM))
								sageProductDetail.HeightUOM = sageProductDetail.HeightUOM.Substring(0,
								sageProductDetail.HeightUOM.Length < 10 ? sageProductDetail.HeightUOM.Length : 10);

							if (!string.IsNullOrEmpty(sageProductDetail.WeightUOM))
								sageProductDetail.WeightUOM = sageProductDetail.WeightUOM.Substring(0,
								sageProductDetail.WeightUOM.Length < 10 ? sageProductDetail.WeightUOM.Length : 10);

							if (!string.IsNullOrEmpty(sageProductDetail.WidthUOM))
								sageProductDetail.WidthUOM = sageProductDetail.WidthUOM.Substring(0,
								sageProductDetail.WidthUOM.Length < 10 ? sageProductDetail.WidthUOM.Length : 10);

							if (!string.IsNullOrEmpty(sageProductDetail.VolumeUOM))
								sageProductDetail.VolumeUOM = sageProductDetail.VolumeUOM.Substring(0,
								sageProductDetail.VolumeUOM.Length < 10 ? sageProductDetail.VolumeUOM.Length : 10);

							if (!string.IsNullOrEmpty(sageProductDetail.LengthUOM))
								sageProductDetail.LengthUOM = sageProductDetail.LengthUOM.Substring(0,
								sageProductDetail.LengthUOM.Length < 10 ? sageProductDetail.LengthUOM.Length : 10);

							if (!string.IsNullOrEmpty(sageProductDetail.GtinNumber))
								sageProductDetail.GtinNumber = sageProductDetail.GtinNumber.Substring(0,
								sageProductDetail.GtinNumber.Length < 30 ? sageProductDetail.GtinNumber.Length : 30);

							if (!string.IsNullOrEmpty(sageProductDetail.TextField1))
								sageProductDetail.TextField1 = sageProductDetail.TextField1.Substring(0,
								sageProductDetail.TextField1.Length < 250 ? sageProductDetail.TextField1.Length : 250);

							if (!string.IsNullOrEmpty(sageProductDetail.TextField2))
								sageProductDetail.TextField2 = sageProductDetail.TextField2.Substring(0,
								sageProductDetail.TextField2.Length < 250 ? sageProductDetail.TextField2.Length : 250);

							if (!string.IsNullOrEmpty(sageProductDetail.TextField3))
								sageProductDetail.TextField3 = sageProductDetail.TextField3.Substring(0,
								sageProductDetail.TextField3.Length < 250 ? sageProductDetail.TextField3.Length : 250);

							if (!string.IsNullOrEmpty(sageProductDetail.TextField4))
								sageProductDetail.TextField4 = sageProductDetail.TextField4.Substring(0,
								sageProductDetail.TextField4.Length < 250 ? sageProductDetail.TextField4.Length : 250);

							if (!string.IsNullOrEmpty(sageProductDetail.TextField5))
								sageProductDetail.TextField5 = sageProductDetail.TextField5.Substring(0,
								sageProductDetail.TextField5.Length < 250 ? sageProductDetail.TextField5.Length : 250);
							///EOF MAX LENGTH CHECKS AND UPDATES///////////

							if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode)
								&& !string.IsNullOrEmpty(sageProductDetail.EcommerceProductGroup))
							{
								// Only rows with both a product code and a product group are
								// counted. With a test-mode maximum of 5, rows one to four are
								// processed and the loop breaks on the fifth. A maximum of zero or
								// less never triggers the break, because the count starts at one.
								sageProductDetailCount = sageProductDetailCount + 1;
								if (isInTestMode == true)
								{
									if (sageProductDetailCount == testModeMaxRows)
									{
										break;
									}
								}

								//SQL transaction ensure all or nothing is added in case error in first insert a subsequent insert would fail if the database had two transactions
								bool addingResult = false;
								if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode))
								{
									// A new detail object for each row, so no values carry over
									// from the previous product.
									var productDetail = new ManagementProductDetail();
									// Each product gets its own context and transaction, and the
									// repositories are rebuilt on that context. Everything
									// FillProductDetails reads and SaveProductDetails writes for
									// this row therefore belongs to this transaction. The
									// transaction is committed only when the product was added or
									// updated; otherwise it is disposed without a commit, and
									// Entity Framework rolls it back.
									using (NORDEMEXDbContext context = GetNORDEMEXDbContext())
									using (var transaction = context.Database.BeginTransaction())
									{
										//Setting up repositories
										systemConfigurationRepository = new SystemConfigurationRepository(context);
										productDetailRepository = new ProductDetailRepository(context);
										brandRepository = new BrandRepository(context);
										groupRepository = new GroupRepository(context);
										subgroupRepository = new SubGroupRepository(context);
										productBackOfficeRepository = new ProductBackOfficeLinkRepository(context);
										typeofgoodsRepository = new TypeofGoodsRepository(context);
										colourRepository = new ColourRepository(context);
										sizeRepository = new SizeRepository(context);
										configurationOptionRepository = new ConfigurationOptionRepository(context);
										ecommerceControlRepository = new ECommerceControlRepository(context);
										filterItemRepository = new FilterItemRepository(context);
										filterTypeRepository = new FilterTypeRepository(context);
										productGenericRepository = new ProductGenericRepository(context);
										urlLookupRepository = new UrlLookupRepository(context);
										productLinkRepository = new ProductLinkRepository(context);
										companyDetailRepository = new CompanyDetailRepository(context);
										productFilterItemRepository = new ProductFilterItemRepository(context);
										productVisibiltyRepository = new ProductVisibilityRepository(context);
										customerTypeRepository = new CustomerTypeRepository(context);
										productMediaRepository = new ProductMediaRepository(context);
										mediaLibrarysRepository = new MediaLibrarysRepository(context);
										groupFilterTypeRepository = new GroupFilterTypeRepository(context);
										productPriceRepository = new ProductPriceRepository(context);
										seoDetailsRepository = new SEODetailsRepository(context);
										productAssociationRepository = new ProductAssociationRepository(context);
										sizeGroupingRepository = new SizeGroupingRepository(context);
										packagingGroupRepository = new PackagingGroupRepository(context);


										// Returns false when the mapping finds a blocking problem,
										// such as a missing product name, a missing generic code,
										// or a tax rate with no matching VAT code. The product is
										// then counted as failed without calling the saver.
										var productUpdated = FillProductDetails(productDetail, sageProductDetail, ref myMsgLog);
										if (productUpdated == true)
										{
											// FillProductDetails has already logged any mapping
											// messages, so the text is cleared before the saver
											// adds its own.
											myMsgLog = "";
											ProductSave productSaver = new ProductSave(this.ECommerceConnectionString, false);
											// Product images are looked up under the system's
											// physical path, in the All_Media/Product_Media
											// folder.
											SaveResult result1 = productSaver.SaveProductDetails(productDetail, productDetailRepository,
												productBackOfficeRepository, subgroupRepository, brandRepository, typeofgoodsRepository,
												productLinkRepository, groupRepository, groupFilterTypeRepository, filterTypeRepository, companyDetailRepository,
												productMediaRepository, mediaLibrarysRepository, productFilterItemRepository, filterItemRepository,
												productVisibiltyRepository, productGenericRepository, productPriceRepository,
												customerTypeRepository, seoDetailsRepository,
												productAssociationRepository, colourRepository, sizeGroupingRepository, sizeRepository,
												configurationOptionRepository,
												currencyList, systemConfigurationRepository, defaultProductData,
												eCommerceControl: ecommerceControl, companyDetail: companyDetail,
												productBOSysConfigs: systemConfigurations,
												erpCredentials: erpCredentials,
												productImagePath: Path.Combine(GetSystemPhysicalPath(systemConfigurationRepository), "All_Media", "Product_Media"),
												msgLog: ref myMsgLog, importExcel: false, isTechnicalSearch: false);
											// Messages from the saver are added to the run log and
											// error log even when the save succeeded.
											if (!string.IsNullOrEmpty(myMsgLog))
											{
												MessageLog.AppendLine("<b style='color: red;'>" + myMsgLog + "</b>");
												logger.Error(myMsgLog);
												myMsgLog = "";
											}
											// bContinue is kept apart from the added/updated
											// flags. It decides whether this row can move the
											// high-water date forward and how it counts towards
											// the run's result.
											productAdded = result1.bContinue;

											// Adding is checked before updating, so a result with
											// both flags set counts as added.
											if (result1.bAddedValue == true)
											{
												transaction.Commit();
												// Updated products are also put in addedRecordIDs,
												// so both kinds get their slugs and web data
												// refreshed after the loop.
												addedRecordIDs = addedRecordIDs + result1.ProductId + ",";
												addedProductsCount = addedProductsCount + 1;
											}
											else if (result1.bUpdatedValue == true)
											{
												transaction.Commit();
												addedRecordIDs = addedRecordIDs + result1.ProductId + ",";
												updatedProductsCount = updatedProductsCount + 1;


											}
											else
											{
												// Neither flag set means nothing is committed;
												// leaving the using block rolls back any partial
												// writes.
												failedProductsCount = failedProductsCount + 1;
												logger.Error("Failed to add/update product :" + sageProductDetail.EcommerceProductCode);
												MessageLog.AppendLine("<b style='color: red;'>Failed to add/update product :" + sageProductDetail.EcommerceProductCode + "</b><br>");
											}
										}
										else
										{
											// A mapping failure is counted here. The transaction
											// is never committed, so anything written for this row
											// is discarded.
											failedProductsCount = failedProductsCount + 1;
											logger.Error("Failed to add/update product :" + sageProductDetail.EcommerceProductCode);
											MessageLog.AppendLine("<b style='color: red;'>Failed to add/update product :" + sageProductDetail.EcommerceProductCode + "</b><br>");
										}
									}
								}
								else
								{
									// Counts the row as failed when the product code is empty at
									// this point.
									failedProductsCount = failedProductsCount + 1;
									logger.Error("Failed to update product EcommerceProductCode can not empty:" + sageProductDetail.EcommerceProductCode);
									MessageLog.AppendLine("<b style='color: red;'>Failed to update product  EcommerceProductCode can not empty:" + sageProductDetail.EcommerceProductCode + "</b><br>");
								}
								// A product can move the high-water date forward only when the
								// saver returned bContinue. TryParse sets the date to
								// DateTime.MinValue when ModifiedDate cannot be parsed; that value
								// is never later than the current mark, so it is ignored.
								if (productAdded == true)
								{
									DateTime tempProdLastModified = new DateTime(1900, 1, 1);
									DateTime.TryParse(sageProductDetail.ModifiedDate, out tempProdLastModified);
									if (serviceSystemDatetimeIncoming.CompareTo(tempProdLastModified) < 0)
									{
										serviceSystemDatetimeIncoming = tempProdLastModified;
									}
								}
								// Once any row returns false, result stays false for the rest of
								// the run.
								result = result && productAdded;
							}
							else
							{
								// Rows without a product code or product group are counted as
								// failed and make the run report failure. They do not count
								// towards the test-mode limit.
								failedProductsCount = failedProductsCount + 1;
								logger.Error("Failed to add/update the Product with empty/blank Product Code OR Product group.");
								MessageLog.AppendLine("<b style='color: red;'>Failed to add/update the Product with empty/blank Product Code OR Product group.</b><br>");
								result = false;
							}
						}

						//in case any products were added or updated, refresh their slugs and the web data
						if ((addedProductsCount > 0 || updatedProductsCount > 0) && !string.IsNullOrEmpty(addedRecordIDs))
						{
							// Runs only when at least one product was added or updated.
							// UpdateProductSlugs receives the connection string and the
							// comma-separated ID list built in the loop.
							var context = GetNORDEMEXDbContext();
							systemConfigurationRepository = new SystemConfigurationRepository(context);
							userRepository = new UserRepository(context);

							try
							{
								MessageLog.AppendLine("<b style='color: green;'>Started updating slugs for updated products.</b></br>");
								productDetailRepository.UpdateProductSlugs(ECommerceConnectionString, addedRecordIDs);
								MessageLog.AppendLine("<b style='color: green;'>updated slugs for updated products successfully.</b></br>");
								//Start update server side cache
								result = GetCommonUtils().UpdateWebData(ref MessageLog, addedRecordIDs,
										bCache: true, bProductIndex: true) && result;
								//End update server side cache

							}
							catch (Exception E)
							{
								// A failure in the slug or web-data refresh marks the run as
								// failed. The add and update counts already made are kept.
								result = false;
								MessageLog.AppendLine("<b style='color: red;'> Update Slugs : " + E.ToString() + ".</b></br>");
							}

						}

					}
					else
					{
						// A null reply, including after the SOAP fault or the other exception
						// caught above, marks the run as failed.
						result = false;
						logger.Error("Failed ImportProducts request. Reply is null. ");
						MessageLog.AppendLine("<b style='color: red;'>Failed ImportProducts request. Reply is null. </b><br>");
					}
				}
				else
				{
					// Without a service client nothing is imported. The finally block still
					// records an exchange with zero counts.
					result = false;
					MessageLog.AppendLine("<b style='color: red;'>Failed to get the Sage Service Reference. Please contact the administrator.</b><br>");
					logger.Error("Failed to get the Sage Service Reference. Please contact the administrator. ");
				}
			}
			catch (Exception E)
			{
				// Catches anything that escaped the steps above. The message and up to two levels
				// of inner exceptions are written to both logs, along with the product code last
				// seen.
				result = false;
				MessageLog.AppendLine("<b style='color: red;'>" + E + "</b><br>");
				logger.Error("ERROR PRODUCT " + currentProductCode + " Exception :  " + E);
				MessageLog.AppendLine("<b style='color: red;'>ERROR PRODUCT " + currentProductCode + " Exception : " + E + "</b><br>");
				if (E.InnerException != null)
				{
					var mL22 = "Inner Exception : " + E.InnerException;
					logger.Error(mL22);
					MessageLog.AppendLine("<b style='color: red;'>" + mL22 + "</b><br>");

					if (E.InnerException.InnerException != null)
					{
						mL22 = "Inner Exception : " + E.InnerException.InnerException;
						logger.Error(mL22);
						MessageLog.AppendLine("<b style='color: red;'>" + mL22 + "</b><br>");
					}
				}
			}
			finally
			{
				// The finally block runs on every path that got past the early returns, including
				// failures. It uses a fresh context for the JSON rebuild and the summary work.
				var context = GetNORDEMEXDbContext();
				productDetailRepository = new ProductDetailRepository(context);
				groupRepository = new GroupRepository(context);
				subgroupRepository = new SubGroupRepository(context);
				typeofgoodsRepository = new TypeofGoodsRepository(context);
				brandRepository = new BrandRepository(context);
				urlLookupRepository = new UrlLookupRepository(context);
				groupFilterTypeRepository = new GroupFilterTypeRepository(context);
				ecommerceControlRepository = new ECommerceControlRepository(context);
				customerTypeRepository = new CustomerTypeRepository(context);
				systemConfigurationRepository = new SystemConfigurationRepository(context);
				languageDescriptionRepository = new LanguageDescriptionRepository(context);
				languageRepository = new LanguageRepository(context);
				groupSortOrderRepository = new GroupSortOrderRepository(context);
				subGroupSortOrderRepository = new SubGroupSortOrderRepository(context);
				productLinkRepository = new ProductLinkRepository(context);
				productBuildOptionRepository = new ProductBuildOptionRepository(context);
				seoDetailsRepository = new SEODetailsRepository(context);
				Boolean dvm;
				// The system configuration decides whether the JSON data is deleted and rebuilt
				// after an import.
				dvm = GetVisibilityGroup(systemConfigurationRepository);

				if (dvm == true)
				{
					// Rebuilt after every import that reaches this point when enabled, even if no
					// product changed.
					UpdateJsonSave updateJsonSave = new UpdateJsonSave(ECommerceConnectionString);
					updateJsonSave.DeleteAndUpdateJson(
						 productDetailRepository,
						 groupRepository,
						 groupSortOrderRepository,
						 subgroupRepository,
						 subGroupSortOrderRepository,
						 typeofgoodsRepository,
						 brandRepository,
						 urlLookupRepository,
						 groupFilterTypeRepository,
						 customerTypeRepository,
						 languageDescriptionRepository,
						 languageRepository,
						 productLinkRepository,
						 productBuildOptionRepository,
						 systemConfigurationRepository,
						 seoDetailsRepository
					   );
				}
				// Summary of the counts. The hint about data exchange records is added after the
				// summary is written to MessageLog, so it appears only in SummaryMessage.
				string mL = string.Empty;
				mL += ("------ Summary -------<br>");
				mL += ("<b style='color: green;'>Number of new products imported :" + addedProductsCount.ToString() + "</b><br>");
				mL += ("<b style='color: green;'>Number of products updated :" + updatedProductsCount.ToString() + "</b><br>");
				mL += ("<b style='color: red;'>Number of products failed to be imported :" + failedProductsCount.ToString() + "</b><br>");
				MessageLog.AppendLine(mL);
				mL += ("Please check data exchange records for more details.<br>");
				response.SummaryMessage = mL;

				var commonUtils = GetCommonUtils();

				// The request and reply are stored as XML only when their objects exist. If there
				// was no reply, prodHistoryResponse keeps any SOAP fault text or stays empty.
				if (prodRequestTypeObj != null)
				{
					prodRequestType = commonUtils.ObjectToXmlString(prodRequestTypeObj);
				}

				if (prodHistoryResponseObj != null)
				{
					prodHistoryResponse = commonUtils.ObjectToXmlString(prodHistoryResponseObj);
				}

				//************************
				//Update the data exchange and sys config
				//************************
				try
				{

					// Deleted is always 0, because this import never removes products.
					objIncomingInformationDataExchange.Added = addedProductsCount;
					objIncomingInformationDataExchange.Updated = updatedProductsCount;
					objIncomingInformationDataExchange.Deleted = 0;
					objIncomingInformationDataExchange.Failed = failedProductsCount;

					// A copy of the log is passed by reference. If the called method changes it,
					// the whole changed text is appended to MessageLog and written to the error
					// log.
					var mLres = MessageLog.ToString();

					// Hands over the run result, the start time and the high-water date together
					// with the exchange record. The stored status and last update date are updated
					// from these values.
					GetCommonUtils().UpdateSystemConfigurationAndDataExchange(result, serviceConfiguration, prodRequestType, prodHistoryResponse, 
						syncTimestampIncoming, serviceSystemDatetimeIncoming, objIncomingInformationDataExchange, ref mLres, dataExchangeRepository, 
						dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
					if(MessageLog.ToString() != mLres)
					{
						MessageLog.AppendLine(mLres);
						logger.Error(mLres);
					}
   
				}
				catch (EntityException eEx)
				{
					// A database failure while updating the exchange is logged and clears Success.
					logger.Error("Database operation failed : " + eEx);
					MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + eEx + "</b></br>");
					response.Success = false;
				}

				// The final Success is taken from result, which reflects the Sage call, every
				// product row and the slug and web-data refresh.
				response.Success = result;
				response.Message = MessageLog.ToString();
				// Cleared after its text has been copied into the response, ready for the next
				// call.
				MessageLog.Clear();
			}
			return response;
		}

		/// <summary>
		/// Maps one Sage row onto the detail object and sends any messages from the mapping to
		/// MessageLog and the error log. It returns the mapping's own result, so messages that do
		/// not block the save, such as an invalid configuration or a missing packaging group, are
		/// logged while the row is still saved.
		/// </summary>
		private bool FillProductDetails(ManagementProductDetail productDetail, ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
		{
			var result = false;

			result = FillInBasicProductDetailInformation(productDetail, sageProductDetail, ref msgLog);
			if (!string.IsNullOrEmpty(msgLog))
			{
				MessageLog.AppendLine("<b style='color: red;'>" + msgLog + "</b><br>");
				logger.Error(msgLog);
			}

			return result;
		}

		/// <summary>
		/// Copies and defaults every field of one Sage row onto the detail object, querying the
		/// repositories bound to the current product's context. It returns true unless a blocking
		/// rule fails. Messages are appended to msgLog, which is reset at the start, and any
		/// exception is caught and turned into a false result with a message.
		/// </summary>
		private bool FillInBasicProductDetailInformation(ManagementProductDetail productDetail, ArrayOfGetProductsResponseTypeRowRow sageProductDetail, ref string msgLog)
		{
			var result = true;
			msgLog = "";

			try
			{
				// The caller only passes rows with a non-empty code, so Trim is called on a
				// non-null value here.
				productDetail.ProductDetailCode = sageProductDetail.EcommerceProductCode.Trim();
				if (!string.IsNullOrEmpty(sageProductDetail.ProductName)) productDetail.ProductDetailName = sageProductDetail.ProductName.Trim();
				if (!string.IsNullOrEmpty(sageProductDetail.WebDescription)) productDetail.ProductDetailDescription = sageProductDetail.WebDescription.Trim();
				if (!string.IsNullOrEmpty(sageProductDetail.WebDescription2)) productDetail.ProductDetailDescription2 = sageProductDetail.WebDescription2.Trim();
				if (!string.IsNullOrEmpty(sageProductDetail.ProductCode)) productDetail.ProductDetailSKUCode = sageProductDetail.ProductCode.Trim();
				if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductCode)) productDetail.ProductDetailCode = sageProductDetail.EcommerceProductCode.Trim();
				if (!string.IsNullOrEmpty(sageProductDetail.VendorURL)) productDetail.ProductDetailHyperLink = sageProductDetail.VendorURL.Trim(); //hyperlink


				//if taxrate is given match it with local VatCodes to get the taxid,
				//else set to zero rated.
				if (!string.IsNullOrEmpty(sageProductDetail.TaxRate))
				{
					try
					{
						// Tax rates are compared as numbers, not as text, so a Sage rate of "20"
						// matches a stored "20.00". Convert.ToDecimal follows the current culture.
						// A row whose SystemConfigColumn3 is not numeric throws as soon as the
						// search reaches it, and the product then fails through the catch below.
						var matchedTaxCode = GetVatCodes(systemConfigurationRepository)
							.FirstOrDefault(s => !string.IsNullOrEmpty(s.SystemConfigColumn3.Trim())
								&& Convert.ToDecimal(s.SystemConfigColumn3.Trim().ToUpper()) == Convert.ToDecimal(sageProductDetail.TaxRate.Trim().ToUpper()));

						if (matchedTaxCode != null)
							productDetail.ProductDetailTaxCodeLookupId = matchedTaxCode.Id;
						else
						{
							msgLog += "Taxcode for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
							result = false;
						}
					}
					catch (Exception E)
					{
						msgLog += "Error parsing Taxcode for Taxrate: " + sageProductDetail.TaxRate + " for product : " + sageProductDetail.EcommerceProductCode + "</br>";
						msgLog += E;
						result = false;

					}
				}
				else
				{
					// With no tax rate supplied, the ZERO RATED code is used, the same default the
					// constructor looks up. If that code is missing the product fails.
					var vatCode = GetVatCodes(systemConfigurationRepository).FirstOrDefault(s => s.SystemConfigColumn2.ToUpper().Trim() == "ZERO RATED");
					if (vatCode != null)
						productDetail.ProductDetailTaxCodeLookupId = vatCode.Id;
					else
					{
						msgLog += "Default Taxcode ZERO RATED for Taxrate: " + sageProductDetail.TaxRate + " does not exist for product : " + sageProductDetail.EcommerceProductCode;
						result = false;
					}

				}

				// Every imported product is given product type "N".
				productDetail.ProductType = "N";
				// CanBeSold is passed through as sent (trimmed); an empty value makes the product
				// unavailable for sale.
				if (!string.IsNullOrEmpty(sageProductDetail.CanBeSold)) productDetail.ProductDetailAvailableForSaleFlag = sageProductDetail.CanBeSold.Trim();
				else productDetail.ProductDetailAvailableForSaleFlag = "N";

				productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;

				productDetail.ProductDetailActiveFlag = sageProductDetail.ProductActive;
				// Marks the product as existing in the back office, since it came from Sage.
				productDetail.ProductDetailBOExistsFlag = "Y";


				productDetail.DateTimeStamp = DateTime.Now;
				productDetail.CreationDate = DateTime.Now;
				// Every imported product is flagged as on promotion.
				productDetail.IsOnPromotion = true;

				if (!string.IsNullOrEmpty(sageProductDetail.DesignerValuePackCode))
				{
					// The designer value pack code is matched, trimmed and case-insensitively,
					// against existing product codes. If no code is given or no product matches,
					// DvpId is 0.
					var Dvm = productDetailRepository.Query.FirstOrDefault(p => p.ProductDetailCode.Trim().ToUpper() == sageProductDetail.DesignerValuePackCode.Trim().ToUpper());

					if (Dvm != null)
					{
						productDetail.DvpId = Dvm.Id;
					}
					else
					{
						productDetail.DvpId = 0;
					}
				}
				else productDetail.DvpId = 0;

				//3. Colour ID, Colour name
				if (string.IsNullOrEmpty(sageProductDetail.ProductColour))
				{
					// Colour falls back to the "N/A" row both when none is given and when the
					// given name is unknown. If no "N/A" row exists either, Colour stays unset.
					var ColourN_A = colourRepository.Query.FirstOrDefault(c => c.ColourName.Trim().ToUpper() == "N/A");
					if (ColourN_A != null)
					{
						productDetail.Colour = ColourN_A;
					}
				}
				else
				{
					var colour = colourRepository.Query.FirstOrDefault(c => c.ColourName.Trim().ToUpper() == sageProductDetail.ProductColour.Trim().ToUpper());
					if (colour == null)
					{
						if (!string.IsNullOrEmpty(sageProductDetail.ProductColour))
						{
							var ColourFlag = colourRepository.Query.FirstOrDefault(c => c.ColourName.Trim().ToUpper() == "N/A");
							if (ColourFlag != null)
							{
								productDetail.Colour = ColourFlag;
							}
						}
					}
					else
					{
						productDetail.Colour = colour;
					}
				}


				if (string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
				{
					// TypeOfGoods is set here and then again below with trimming, so the later
					// assignment is the one that stays.
					productDetail.TypeOfGoods = "NOTYPE";
				}
				else
				{
					productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods;
				}

				if (string.IsNullOrEmpty(sageProductDetail.Size))
				{
					// Size follows the same pattern as colour, matching SizeCode trimmed and
					// case-insensitively, with "N/A" as the fallback.
					var SizeN_A = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.Trim().ToUpper() == "N/A");
					if (SizeN_A != null)
					{
						productDetail.Size = SizeN_A;
					}
				}
				else
				{
					var size = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.Trim().ToUpper() == sageProductDetail.Size.Trim().ToUpper());
					if (size == null)
					{
						var SizeFlag = sizeRepository.Query.FirstOrDefault(s => s.SizeCode.Trim().ToUpper() == "N/A");
						if (SizeFlag != null)
						{
							productDetail.Size = SizeFlag;
						}
					}
					else
					{
						productDetail.Size = size;
					}
				}


				if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
				{
					// An unknown configuration adds a message and falls back to "N/A" but does not
					// fail the product.
					productDetail.Configuration = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.Trim().ToUpper() == sageProductDetail.ProductConfig.Trim().ToUpper());

					if (productDetail.Configuration == null)
					{
						if (!string.IsNullOrEmpty(sageProductDetail.ProductConfig))
						{
							msgLog += "Invalid Configuration details for Product : " + sageProductDetail.EcommerceProductCode;
							logger.Error("Invalid Configuration details for Product : " + sageProductDetail.EcommerceProductCode);
						}
						//add in the N/A
						var ConfigN_A = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.Trim().ToUpper() == "N/A");
						if (ConfigN_A != null)
						{
							productDetail.Configuration = ConfigN_A;
						}
					}

				}
				else
				{
					//add in the N/A
					var ConfigN_A = configurationOptionRepository.Query.FirstOrDefault(c => c.ConfigurationDesc.Trim().ToUpper() == "N/A");
					if (ConfigN_A != null)
					{
						productDetail.Configuration = ConfigN_A;
					}
				}



				//SizeGroupingID, SizeGrouping Desc
				var sizeGrouping = sizeGroupingRepository.Query
					.FirstOrDefault(c => c.SizeGroupingDesc.ToUpper() == "N/A");

				if (sizeGrouping != null)
				{
					productDetail.SizeGrouping = sizeGrouping;

				}



				float numericCaseSize;

				// SaleQty is parsed as a float and cut to an int, so "12.9" gives a case size of
				// 12. A value that cannot be parsed gives 0, while an empty SaleQty gives 1 below.
				float.TryParse(sageProductDetail.SaleQty, out numericCaseSize);

				var tempCaseSize = (int)numericCaseSize;



				decimal weight;

				// The dimensions follow the same rule: an empty field gives the default 1, but a
				// non-empty field that cannot be parsed gives 0.
				decimal.TryParse(sageProductDetail.Weight, out weight);


				decimal volume;

				decimal.TryParse(sageProductDetail.Volume, out volume);


				decimal height;

				decimal.TryParse(sageProductDetail.Height, out height);


				decimal width;

				decimal.TryParse(sageProductDetail.Width, out width);

				decimal length;

				decimal.TryParse(sageProductDetail.Length, out length);


				//VAT rate is handled above this function


				var ecommerceControl = ecommerceControlRepository.Query.FirstOrDefault();

				//SaleUnitUnits, For Volume calc online
				if (!string.IsNullOrEmpty(sageProductDetail.SaleUnit))
				{
					// Sale unit defaults to "EA" when Sage sends none.
					productDetail.SaleUnit = sageProductDetail.SaleUnit;
				}
				else
				{
					productDetail.SaleUnit = "EA";
				}

				//CaseSize, For product case size online
				if (!string.IsNullOrEmpty(sageProductDetail.SaleQty))
				{
					productDetail.CaseSize = tempCaseSize;
				}
				else
				{
					productDetail.CaseSize = 1; //default behaviour
				}

				//WeightUnit, For Weight calc online
				if (!string.IsNullOrEmpty(sageProductDetail.WeightUOM))
				{
					productDetail.WeightUnit = sageProductDetail.WeightUOM;
				}
				else
				{
					// Missing units are taken from the first ECommerceControl row. If that row
					// does not exist, reading the unit throws and the general catch fails the
					// product.
					productDetail.WeightUnit = ecommerceControl.WeightUnit;
				}

				//Weight, For Weight calc online
				if (!string.IsNullOrEmpty(sageProductDetail.Weight))
				{
					productDetail.Weight = weight;
				}
				else
				{
					productDetail.Weight = 1; //default behaviour
				}

				//VolumeUnit, For Volume calc online
				if (!string.IsNullOrEmpty(sageProductDetail.VolumeUOM))
				{
					productDetail.VolumeUnit = sageProductDetail.VolumeUOM;
				}
				else
				{
					productDetail.VolumeUnit = ecommerceControl.VolumeUnit;
				}

				//Volume, For Volume calc online
				if (!string.IsNullOrEmpty(sageProductDetail.Volume))
				{
					productDetail.Volume = volume;
				}
				else
				{
					productDetail.Volume = 1; //default behaviour
				}



				//HeightUnit
				if (!string.IsNullOrEmpty(sageProductDetail.HeightUOM))
				{
					productDetail.HeightUnit = sageProductDetail.HeightUOM;
				}
				else
				{
					// Height, width and length units all fall back to the control's VolumeUnit,
					// not to a separate dimension unit.
					productDetail.HeightUnit = ecommerceControl.VolumeUnit;
				}

				//Height, For Postage Boxes (Box Calculation)
				if (!string.IsNullOrEmpty(sageProductDetail.Height))
				{
					productDetail.Height = height;
				}
				else
				{
					productDetail.Height = 1; //default behaviour
				}

				//WidthUnit
				if (!string.IsNullOrEmpty(sageProductDetail.WidthUOM))
				{
					productDetail.WidthUnit = sageProductDetail.WidthUOM;
				}
				else
				{
					productDetail.WidthUnit = ecommerceControl.VolumeUnit;
				}

				//Width, For Postage Boxes (Box Calculation)
				if (!string.IsNullOrEmpty(sageProductDetail.Width))
				{
					productDetail.Width = width;
				}
				else
				{
					productDetail.Width = 1; //default behaviour
				}


				//LengthUnit
				if (!string.IsNullOrEmpty(sageProductDetail.LengthUOM))
				{
					productDetail.LengthUnit = sageProductDetail.LengthUOM;
				}
				else
				{
					productDetail.LengthUnit = ecommerceControl.VolumeUnit;
				}





				//Length, For Postage Boxes (Box Calculation)
				if (!string.IsNullOrEmpty(sageProductDetail.Length))
				{
					productDetail.Length = length;
				}
				else
				{
					productDetail.Length = 1; //default behaviour
				}


				//Brand Name
				if (!string.IsNullOrEmpty(sageProductDetail.Brand))
				{
					// An empty brand maps to NOBRAND, the same name the constructor uses for the
					// default brand.
					productDetail.BrandName = sageProductDetail.Brand.Trim();
				}
				else
				{
					productDetail.BrandName = "NOBRAND";
				}


				//ProductGroup
				if (!string.IsNullOrEmpty(sageProductDetail.EcommerceProductGroup))
					productDetail.ProductGroup = sageProductDetail.EcommerceProductGroup.Trim();
				else
				{
					// Fallback names for group and subgroup are stored as plain text on the detail
					// object.
					productDetail.ProductGroup = "NOGROUP";
				}

				//Sub Group
				if (!string.IsNullOrEmpty(sageProductDetail.SubGroup))
					productDetail.SubGroup = sageProductDetail.SubGroup.Trim();
				else
				{
					productDetail.SubGroup = "N/A";
				}

				//Price
				if (!string.IsNullOrEmpty(sageProductDetail.Price))
					productDetail.RRPrice = sageProductDetail.Price.Trim();
				else
				{
					// The retail price is passed on as text; an empty Sage price gives "0".
					productDetail.RRPrice = "0";
				}

				// Base and cost prices are always set to "0" on import.
				productDetail.BasePrice = "0";
				productDetail.CostPrice = "0";

				//Type of Goods
				if (!string.IsNullOrEmpty(sageProductDetail.TypeOfGoods))
					productDetail.TypeOfGoods = sageProductDetail.TypeOfGoods.Trim();
				else
				{
					productDetail.TypeOfGoods = "NOTYPE";
				}

				//Web Description
				if (!string.IsNullOrEmpty(sageProductDetail.WebDescription)) productDetail.WebDescription = sageProductDetail.WebDescription.Trim();

				//Product Name
				if (!string.IsNullOrEmpty(sageProductDetail.ProductName)) productDetail.ProductName = sageProductDetail.ProductName.Trim();
				else
				{
					// A missing product name blocks the save. Names that are too long were already
					// shortened to 250 characters.
					result = false;
					msgLog += "ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
					logger.Error("ProductName can not be empty for Product : " + sageProductDetail.EcommerceProductCode);
				}


				//Generic Code
				if (sageProductDetail.GenericProduct == null)
				{
					// Only a null generic code is rejected; an empty string still produces a
					// generic record with an empty code.
					result = false;
					msgLog += "Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode;
					logger.Error("Generic Code can not be empty for Product : " + sageProductDetail.EcommerceProductCode);

				}
				else
				{
					// A new ProductGeneric is built from the row every time; nothing in this
					// method matches it against existing generics.
					ProductGeneric genericProd = new ProductGeneric
					{
						DateTimeStamp = System.DateTime.Now,
						ProductGenericCode = sageProductDetail.GenericProduct,
						ProductGenericDescription = sageProductDetail.GenericDescription,
						ProductGenericName = sageProductDetail.GenericName
					};

					productDetail.ProductGeneric = genericProd;

				}

				// Meta keyword
				productDetail.MetaKey = sageProductDetail.MetaKeywords;

				// Meta title 
				productDetail.MetaTitle = sageProductDetail.MetaTitle;

				//Meta description 
				productDetail.MetaDescription = sageProductDetail.MetaDescription;

				//GtinNumber
				productDetail.GtinNumber = sageProductDetail.GtinNumber;

				//TextField1
				productDetail.TextField1 = sageProductDetail.TextField1;

				//TextField2
				productDetail.TextField2 = sageProductDetail.TextField2;

				//TextField3
				productDetail.TextField3 = sageProductDetail.TextField3;

				//TextField4
				productDetail.TextField4 = sageProductDetail.TextField4;

				//TextField5
				productDetail.Style = sageProductDetail.TextField5;

				//ProductGroup1
				productDetail.ProductGroup1 = sageProductDetail.EcomAdGroup1;
				//ProductGroup2
				productDetail.ProductGroup2 = sageProductDetail.EcomAdGroup2;
				//ProductGroup3
				productDetail.ProductGroup3 = sageProductDetail.EcomAdGroup3;

				//TypeOfGoods1
				productDetail.TypeOfGoods1 = sageProductDetail.EcomAType1;

				//TypeOfGoods2
				productDetail.TypeOfGoods2 = sageProductDetail.EcomAType2;

				//TypeOfGoods3
				productDetail.TypeOfGoods3 = sageProductDetail.EcomAType3;

				//Generic Flag
				productDetail.ProductDetailGenericDefaultFlag = sageProductDetail.GenericYesNo;

				//Filters

				List<FilterItems> filterItemsList = new List<FilterItems>();

				// Up to twelve filter type/value pairs are collected, in order. A pair is kept
				// only when both its type and its value are non-empty, and both are trimmed. For
				// example, FilterType3 "Material" with an empty Filter3Value is dropped.
				if (!string.IsNullOrEmpty(sageProductDetail.FilterType1)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter1Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType1.Trim(),
						Value = sageProductDetail.Filter1Value.Trim()
					});

				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType2)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter2Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType2.Trim(),
						Value = sageProductDetail.Filter2Value.Trim()
					});
				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType3)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter3Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType3.Trim(),
						Value = sageProductDetail.Filter3Value.Trim()
					});
				}


				if (!string.IsNullOrEmpty(sageProductDetail.FilterType4)
				   && !string.IsNullOrEmpty(sageProductDetail.Filter4Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType4.Trim(),
						Value = sageProductDetail.Filter4Value.Trim()
					});
				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType5)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter5Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType5.Trim(),
						Value = sageProductDetail.Filter5Value.Trim()
					});
				}


				if (!string.IsNullOrEmpty(sageProductDetail.FilterType6)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter6Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType6.Trim(),
						Value = sageProductDetail.Filter6Value.Trim()
					});
				}


				if (!string.IsNullOrEmpty(sageProductDetail.FilterType7)
					 && !string.IsNullOrEmpty(sageProductDetail.Filter7Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType7.Trim(),
						Value = sageProductDetail.Filter7Value.Trim()
					});
				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType8)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter8Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType8.Trim(),
						Value = sageProductDetail.Filter8Value.Trim()
					});
				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType9)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter9Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType9.Trim(),
						Value = sageProductDetail.Filter9Value.Trim()
					});
				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType10)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter10Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType10.Trim(),
						Value = sageProductDetail.Filter10Value.Trim()
					});
				}

				if (!string.IsNullOrEmpty(sageProductDetail.FilterType11)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter11Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType11.Trim(),
						Value = sageProductDetail.Filter11Value.Trim()
					});
				}


				if (!string.IsNullOrEmpty(sageProductDetail.FilterType12)
					&& !string.IsNullOrEmpty(sageProductDetail.Filter12Value))
				{
					filterItemsList.Add(new FilterItems
					{
						Type = sageProductDetail.FilterType12.Trim(),
						Value = sageProductDetail.Filter12Value.Trim()
					});
				}

				// Replaces any filter list on the detail object. The list is empty when the row
				// has no complete pairs.
				productDetail.FilterItems = filterItemsList;

				//ProductVisibility1
				if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility1)) productDetail.ProductVisibility1 = sageProductDetail.ProductVisibility1.Trim();

				//ProductVisibility2
				if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility2)) productDetail.ProductVisibility2 = sageProductDetail.ProductVisibility2.Trim();

				//ProductVisibility3
				if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility3)) productDetail.ProductVisibility3 = sageProductDetail.ProductVisibility3.Trim();

				//ProductVisibility4
				if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility4)) productDetail.ProductVisibility4 = sageProductDetail.ProductVisibility4.Trim();

				//ProductVisibility5
				if (!string.IsNullOrEmpty(sageProductDetail.ProductVisibility5)) productDetail.ProductVisibility5 = sageProductDetail.ProductVisibility5.Trim();

				//PackagingGroup
				var packingGroup = packagingGroupRepository.Query.FirstOrDefault(p => p.PackagingDesc != null && p.PackagingDesc.ToLower().Trim() == "no packaging");
				// Every product is given the "no packaging" group, matched case-insensitively. If
				// that row is missing, PackagingId is set to 0 and a message is added, but the
				// result stays true.
				if (packingGroup != null)
				{
					productDetail.PackagingId = packingGroup.Id;
				}
				else
				{
					msgLog += "No PackagingId found for Product : " + sageProductDetail.EcommerceProductCode;
					productDetail.PackagingId = 0;
				}
			}
			catch (EntityException sqlE)
			{
				// A database error during the lookups fails the product. The message is appended
				// to any text already in msgLog.
				result = false;
				msgLog = msgLog + "Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + sqlE + "</br>";
				logger.Error("Debug 1 Failed to write Product_Details for Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + sqlE);
			}
			catch (Exception E)
			{
				// Any other exception also fails the product. Messages already added stay in front
				// of the exception text.
				result = false;
				msgLog = msgLog + "Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + E + "</br>";
				logger.Error("Debug 2 Failed to write Product_Details  Product Code : " + sageProductDetail.EcommerceProductCode.Trim() + " " + E);
			}





			// True unless one of the blocking rules above or an exception set it to false.
			return result;
		}

	}
}
