/*
 * Reads the enabled stock-push service configuration, checks its schedule and whether an earlier
 * run is still open, then records a Running data exchange and sends one Tradeplace XML message per
 * stock-push account. For each account, MFStockPush fetches the product list. GetInitialResponse
 * builds the envelope and header, GetMFStockPushLineItems turns each product into an OEM/EAN line
 * with a Yes/No stock flag, and SendRestApiCallWithXml posts the serialized XML to the hub.
 * Request and response texts are stored as messages of the exchange. All repositories and the
 * helper share one database context built in the constructor, and MessageLog collects the run's
 * HTML-formatted report that ends up in the audit row and the returned Response.
 */
namespace NORDEMEX.eCommerce.Integration.Services.Management.NORDEMEXAstutes
{
	#region Using Directives

	using Domain.Entities;
	using Domain.Enums;
	using Helpers;
	using Repositories;
	using Repositories.EntityFramework;
	using RestSharp;
	using RestSharp.Authenticators;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Reflection;
	using System.Text;
	using TradeplaceMessageModel;

	#endregion

	/// <summary>
	/// Pushes the stock levels of the products to Tradeplace for every
	/// account that is set up for the stock push.
	/// </summary>
	internal class MFStockLevelsManagement : ManagementBase
	{
		private IECommerceControlRepository eCommerceControlRepository;
		
		 /// <summary>
		 /// Single context created in the constructor; every repository here and each
		 /// MFStockPushHelper instance is built on it, so they work on the same tracked entities.
		 /// </summary>
		 public NORDEMEXDbContext dbContext;
		#region Model
		/// <summary>
		/// Gets or sets the data exchange repository.
		/// </summary>
		/// <value>
		/// The data exchange repository.
		/// </value>
		private IDataExchangeRepository dataExchangeRepository { get; set; }
		/// <summary>
		/// Gets or sets the data exchange audit repository.
		/// </summary>
		/// <value>
		/// The data exchange audit repository.
		/// </value>
		private IDataExchangeAuditRepository dataExchangeAuditRepository { get; set; }

		/// <summary>
		/// Gets or sets the service configuration repository.
		/// </summary>
		/// <value>
		/// The service configuration repository.
		/// </value>
		private IServiceConfigurationRepository serviceConfigurationRepository { get; set; }

		/// <summary>
		/// Gets or sets the system configuration repository.
		/// </summary>
		/// <value>
		/// The system configuration repository.
		/// </value>
		private ISystemConfigurationRepository systemConfigurationRepository { get; set; }

		/// <summary>
		/// Gets or sets the Company Detail repository.
		/// </summary>
		/// <value>
		/// The Company Detail repository.
		/// </value>
		private ICompanyDetailRepository companyDetailRepository { get; set; }

		/// <summary>
		/// Gets or sets the Web Content repository.
		/// </summary>
		/// <value>
		/// The Web Content repository.
		/// </value>
		private IWebContentRepository webContentRepository { get; set; }
		
		/// <summary>
		/// Gets or sets the Product Detail repository.
		/// </summary>
		/// <value>
		/// The Product Detail repository.
		/// </value>
		private IProductDetailRepository productDetailRepository { get; set; }
		
		/// <summary>
		/// Gets or sets the Data Exchange Message repository.
		/// </summary>
		/// <value>
		/// The Data Exchange Message repository.
		/// </value>
		private IDataExchangeMessageRepository dataExchangeMessageRepository { get; set; }

		#endregion

		#region Logging Definition
		/// <summary>
		/// The _logger
		/// </summary>
		private readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion Logging Definition

		#region Constructor and Destructor

		/// <summary>
		/// Number Of Send MailUser
		/// </summary>
		private int SendMailUserCount = 0;

		/// <summary>
		/// Number Of failed To Sent MailUser
		/// </summary>
		private int failedToSentMailUserCount = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="MFStockLevelsManagement" /> class.
		/// </summary>
		public MFStockLevelsManagement(string eCommerceConnectionString)
			: base(eCommerceConnectionString)
		{
			// The context is made once and handed to every repository below, so entities loaded
			// through one repository and saved through another belong to the same context.
			this.dbContext = GetNORDEMEXDbContext();			
			serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
			systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
			dataExchangeRepository = new DataExchangeRepository(dbContext);
			dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
			companyDetailRepository = new CompanyDetailRepository(dbContext);
			webContentRepository = new WebContentRepository(dbContext);
			eCommerceControlRepository = new ECommerceControlRepository(dbContext);
			productDetailRepository = new ProductDetailRepository(dbContext);
			dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);

			// MessageLog is cleared at the start of every MFStockPush call, so the builder made
			// here only ever holds the latest run's report.
			MessageLog = new StringBuilder();
		}
       
		#endregion Constructor

		#region Custom Methods
		/// <summary>
		/// Builds the full message for one account. The header takes SellerCode from the first
		/// generic item only, so the caller must pass a result with at least one item, which
		/// MFStockPush ensures by skipping empty ones. The push name joins that seller code and
		/// today's date in yyyyMMdd form, so seller S1 gives StockPush_S1_ followed by eight
		/// digits.
		/// </summary>
		TradeplaceMessage GetInitialResponse(MFStockSearchResult searchResult, Account account)
		{
			// Every date block is filled from the local clock, with month, day, hour, minute and
			// second padded to two digits, so 7 becomes "07", while the year is kept as a number.
			BusinessMessage businessMessage = new BusinessMessage
			{
				MFStockPush = new MFStockPush()
				{
					MFStockPushHeader = new MFStockPushHeader()
					{
						LanguageCode = "en",
						SellerCode = searchResult.GenericItems.FirstOrDefault().SellerCode,
						MFStockPushCreationDate=new DateCreation() {
							Day = DateTime.Now.Day.ToString("00"),
							Hour = DateTime.Now.Hour.ToString("00"),
							Minute = DateTime.Now.Minute.ToString("00"),
							Second = DateTime.Now.Second.ToString("00"),
							Month = DateTime.Now.Month.ToString("00"),
							Year = DateTime.Now.Year
						},
					   MFStockPushValidFromDate =new DateCreation() {
							Day = DateTime.Now.Day.ToString("00"),
							Hour = DateTime.Now.Hour.ToString("00"),
							Minute = DateTime.Now.Minute.ToString("00"),
							Second = DateTime.Now.Second.ToString("00"),
							Month = DateTime.Now.Month.ToString("00"),
							Year = DateTime.Now.Year
						},
						MFStockPushName = "StockPush_" + searchResult.GenericItems.FirstOrDefault().SellerCode+"_" + DateTime.Now.ToString("yyyyMMdd"),
						MFAccessControlList = new MFAccessControlList()
						{
							MFAccessControlListEntry=new MFAccessControlListEntry() {
								To= account.TradeplaceCustomerId,
								CustomerCode=new List<CustomerCode>() {
									new CustomerCode() { 
									// The account is identified to the receiver by two customer
									// codes in fixed order: its AccountCode under qualifier OEM,
									// then its TradeplaceGLNCode under GLN.
									CustomerCodeQualifier="OEM",
									Value=account.AccountCode
								    },
										new CustomerCode() {
									CustomerCodeQualifier="GLN",
									Value=account.TradeplaceGLNCode
									
								    }
								
								}
							}
						}
					},
					MFStockPushLineItems = GetMFStockPushLineItems(searchResult.GenericItems.ToList(), account)
				}
			};
			// The envelope wraps the business message with fixed routing, version and
			// classification values and a transport count of 1; only the creation date changes
			// between calls.
			return new TradeplaceMessage()
			{
				ProductionMode= "test",
				Xmlns=Helpers.Consts.NameSpace,
				TransportEnvelope=new TransportEnvelope()
				{
					Routing=new Routing()
					{
						To= "test_customer@tradeplace.example",
						From= "partner_uk@tradeplace.example",
						Forwarder =  "partner_uk@tradeplace.example"
					},
					TradeplaceMessageVersion ="2.1.0",
					TradeplaceTransportVersion="1.0.0",
					UniqueTransportID="",
					CreationDate=new DateCreation() {
						Day = DateTime.Now.Day.ToString("00"),
						Hour = DateTime.Now.Hour.ToString("00"),
						Minute = DateTime.Now.Minute.ToString("00"),
						Second = DateTime.Now.Second.ToString("00"),
						Month = DateTime.Now.Month.ToString("00"),
						Year = DateTime.Now.Year
					},
					TransportCount=1,
					DocumentClassification= "MfStockPush"
				},
				BusinessMessage = businessMessage
			};
		}
		/// <summary>
		/// Loads stock settings and custom stock labels from system configuration, asks the helper
		/// for stock details of the whole list at once, then emits one line item per requested item
		/// in input order. Each line carries two materials: OEM with the product code and EAN with
		/// the GTIN.
		/// </summary>
		public MFStockPushLineItems GetMFStockPushLineItems(List<TradePlaceRequestedProductItems> tradePlaceRequestedProductItems,Account account)
		{
			MFStockPushHelper MFStockPushHelper = new MFStockPushHelper(base.ECommerceConnectionString, dbContext);
			StockSettings stockSettings = GetStockSettings(this.systemConfigurationRepository);
			List<CustomStockLabel> customStockLabels = GetCustomStockLabels(this.systemConfigurationRepository);
			List<StockDetail> products = MFStockPushHelper.GetStockDetails(MFStockPushHelper.MapProductDetailToEntity(tradePlaceRequestedProductItems), tradePlaceRequestedProductItems, stockSettings, customStockLabels, account);
			MFStockPushLineItems mFStockPushLineItems = new MFStockPushLineItems();
			mFStockPushLineItems.MFStockPushLineItem = new List<MFStockPushLineItem>();
			foreach (TradePlaceRequestedProductItems item in tradePlaceRequestedProductItems)
			{
				string inStock = "";
				// The match is by ProductId against the item's ProductDetailId; if several details
				// share an id, only the first is used.
				StockDetail stockDetail = products.Where((StockDetail x) => x.ProductId == item.ProductDetailId).FirstOrDefault();
				if (stockDetail != null)
				{
					// Only a positive quantity counts as in stock: 3 or 0.5 gives Yes, while 0 or
					// a negative number gives No. Items with no matching detail keep the empty
					// string here.
					inStock = ((!(stockDetail.StockQuantity > 0m)) ? "No" : "Yes");
				}
				List<Material> materials = new List<Material>();
				Material material1 = new Material()
				{
					MaterialQualifier = "OEM",
					Value = item != null ? item.ProductDetailCode : ""
				};
				Material material2 = new Material()
				{
					MaterialQualifier = "EAN",
					Value = (item.GtinNumber == null) ? "" : item.GtinNumber
				};
				materials.Add(material1);
				materials.Add(material2);
				MFStockPushLineItem line = new MFStockPushLineItem()
				{
					Materials = materials,
					InStock = (string.IsNullOrEmpty(inStock))?"No": inStock
				};
				mFStockPushLineItems.MFStockPushLineItem.Add(line);
			}
			return mFStockPushLineItems;
		}
		/// <summary>
		/// Posts the serialized message and returns the response body; a transport failure or an
		/// HTTP error status throws instead of returning the body.
		/// </summary>
		public string SendRestApiCallWithXml(string XmlResponse)
		{
			try
			{
				var hub = Properties.Settings.Default;
				RestClient restClient = new RestClient(hub.TradePlaceHubUrl);
				restClient.Authenticator = new HttpBasicAuthenticator(hub.TradePlaceUserName, hub.TradePlacePassword);
				// The target path is built from the configured partner id and ssid under the hub
				// base URL, and the call authenticates with basic credentials from the same
				// settings.
				RestRequest restRequest = new RestRequest("/messages/tp/" + hub.TradePlacePartnerId + "/ssid/" + hub.TradePlaceSsid, Method.POST);
				restRequest.AddHeader("Content-Type", "application/xml");
				restRequest.AddParameter("text/xml", XmlResponse, ParameterType.RequestBody);
				// ServicePointManager.SecurityProtocol is process-wide, so setting it here also
				// applies to any other HTTPS connection the service opens afterwards.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
				IRestResponse restResponse = restClient.Execute(restRequest);
				if (restResponse.StatusCode == HttpStatusCode.OK)
				{
					return restResponse.Content;
				}
				// Statuses other than 200 that still completed below 400, for example 202, fall
				// through and return the body like a success; a transport error or any 4xx or 5xx
				// status throws.
				if (restResponse.ResponseStatus != ResponseStatus.Completed || (int)restResponse.StatusCode >= 400)
				{
					throw new Exception("MFStockPush request failed: " + restResponse.StatusCode + " " + restResponse.ErrorMessage, restResponse.ErrorException);
				}
				return restResponse.Content;
			}
			catch (Exception ex)
			{
				// Only the message is logged here; rethrowing leaves the full exception for the
				// caller, which MFStockPush catches and writes to its audit log.
				logger.Error("An error occurred: " + ex.Message);
				throw;
			}
		}
		#endregion Custom Methods
		
		/// <summary>
		///     <b>Description :-</b> <br />
		///     This Method pushes the Stock Level details to Tradeplace
		/// </summary>
		/// <returns>
		/// >Response to the eCommerce machine 
		/// </returns>
		public Response MFStockPush()
		{
			// Starts as failed; each early return and the completed loop set Success to true, so
			// only an exception leaves it false.
			Response result = new Response
			{
				Success = false,
				Message = "MFStockPush operation failed"
			};
			MessageLog.Clear();
			DataExchange dataExchange = null;
			ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault((ServiceConfiguration sc) => sc.Enabled == true && sc.ServiceType.ToUpper() == "TradePlace" && sc.ServiceName == "MFStockPush");
			dataExchange = new DataExchange();
			// A missing or disabled configuration is not an error: the call reports success with
			// an explanatory message and writes no data exchange or audit row.
			if (serviceConfiguration == null)
			{
				result.Success = true;
				logger.Info((object)string.Format("MFStockPush Not Enabled. Please check service configuration."));				
				MessageLog.AppendLine(string.Format("MFStockPush Not Enabled. Please check service configuration.</br>"));
				result.Message = MessageLog.ToString();
				return result;
			}
			// GetJobRunTime decides from the configuration whether the schedule is due; if not,
			// the call again returns success without doing any work.
			bool jobRunTime = GetCommonUtils().GetJobRunTime(serviceConfiguration);
			if (!jobRunTime)
			{
				result.Success = true;
				logger.Info((object)string.Format("NotRun - MFStockPush Not Due to run yet."));				
				MessageLog.AppendLine(string.Format("NotRun - MFStockPush Not Due to run yet.</br>"));
				result.Message = MessageLog.ToString();
				return result;
			}
			DataExchange runningDataExchange = dataExchangeRepository.Query.FirstOrDefault((DataExchange d) => d.ServiceConfigurationId == serviceConfiguration.Id && d.Status == DataExchangeStatusType.Running);
			if (runningDataExchange != null)
			{
				// A Running exchange older than one day is treated as abandoned and deleted,
				// letting this run start. One stamped 25 hours ago is removed, while one stamped
				// 23 hours ago makes this call return as still running.
				if (runningDataExchange.DateTimeStamp.AddDays(1.0) < DateTime.Now)
				{
					dataExchangeRepository.Delete(runningDataExchange);
				}
				else
				{
					result.Success = true;
					logger.Info((object)string.Format("NotRun - MFStockPush still running."));				
					MessageLog.AppendLine(string.Format("NotRun - MFStockPush still running.</br>"));
					result.Message = MessageLog.ToString();
					return result;
				}
			}
			int updatedCount = 0;
			int failedCount = 0;
			CommonUtils commonUtils;
			try
			{
				commonUtils = GetCommonUtils();
				// The Running exchange is added and saved before any account is processed, so an
				// overlapping call finds it at the check above and stops.
				dataExchange = new DataExchange();
				dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
				dataExchange.Status = DataExchangeStatusType.Running;
				dataExchange.FailedAttempts = 0;
				dataExchange.DateTimeStamp = DateTime.Now;
				// LastUpdateTimeStamp is copied from the FetchStockLevels service configuration
				// for Astute, not from this service's own configuration.
				dataExchange.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("FetchStockLevels", "Astute");
				dataExchangeRepository.Add(dataExchange);
				dataExchangeRepository.SaveChanges();
				ECommerceControl eCommerceControl = eCommerceControlRepository.Query.FirstOrDefault();
				CompanyDetail companyDetail = companyDetailRepository.Query.FirstOrDefault();
				MFStockPushHelper MFStockPushHelper = new MFStockPushHelper(base.ECommerceConnectionString, dbContext);
				List<Account> mfStockPushAccounts = MFStockPushHelper.GetMFStockPushAccounts();
				foreach (Account account in mfStockPushAccounts)
				{
					var dataExchangeMessage = new DataExchangeMessage();
					// A null TradeplaceBrandId is passed to the product query as 0.
					int TradeplaceBrandId = account.TradeplaceBrandId != null ? account.TradeplaceBrandId.Value:0;
					MFStockSearchResult productsDetail = MFStockPushHelper.GetProductsDetail(account.Id, ERPCredentials.BOSystemId, TradeplaceBrandId);
					// Accounts with no products are skipped with no message stored and nothing
					// sent.
					if (productsDetail?.GenericItems == null || !productsDetail.GenericItems.Any())
					{
						continue;
					}
					// Build, serialize, post, then store both texts. An exception anywhere here,
					// including a failed HTTP call, ends the loop, so later accounts are not sent
					// in this run, while messages of earlier accounts were already saved.
					TradeplaceMessage initialResponse = GetInitialResponse(productsDetail, account);
					string xmlResponse = MFStockPushHelper.SerializeObject(initialResponse, typeof(TradeplaceMessage));
					string xmlResponse1 = SendRestApiCallWithXml(xmlResponse);
					dataExchangeMessage.ResponseMessage = xmlResponse1;
					dataExchangeMessage.RequestMessage = xmlResponse;					
					dataExchange.DataExchangeMessages.Add(dataExchangeMessage);
					dataExchangeRepository.SaveChanges();
				}
				result.Success = true;
			}
			catch (Exception ex)
			{
				failedCount = updatedCount;
				MessageLog.AppendLine(ex.ToString() + "</br>");
				logger.Error(ex);
				result.Success = false;
			}
			finally
			{
				// On failure, an UpdateDateTimeOnFailure of 0 sets the latest-update stamp one day
				// back, so a failure now records the same time yesterday. Any other value stamps
				// the current time, as a success does.
				if (!result.Success)
				{
					if (serviceConfiguration.UpdateDateTimeOnFailure == 0)
					{
						serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now.AddDays(-1.0);
						serviceConfiguration.DateTimeStamp = DateTime.Now;
					}
					else
					{
						serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
						serviceConfiguration.DateTimeStamp = DateTime.Now;
					}
				}
				else
				{
					serviceConfiguration.LatestServiceUpdateDateTimeStamp = DateTime.Now;
					serviceConfiguration.DateTimeStamp = DateTime.Now;
				}
				// The exchange is marked Completed whether the run succeeded or failed, which
				// clears the Running state that would block later runs.
				dataExchange.Status = DataExchangeStatusType.Completed;
				dataExchange.Updated = updatedCount;
				dataExchange.Failed = failedCount;
				dataExchange.Added = 0;
				dataExchange.Deleted = 0;
				dataExchangeRepository.SaveChanges();
				logger.Info((object)($"Number of products successfully updated : {updatedCount}" + " Number of products failed to be updated : " + failedCount));
				MessageLog.AppendLine("<b style='color:green'>Number of products successfully updated : " + updatedCount + "</b></br><b style='color:red'>Number of products failed to be updated : " + failedCount + "</b></br>");
				// The audit row stores the whole HTML-formatted MessageLog, including any
				// exception text, keyed to this exchange's id.
				DataExchangeAudit dataExchangeAudit = new DataExchangeAudit();
				dataExchangeAudit.DataExchangeId = dataExchange.Id;
				dataExchangeAudit.DateTimeStamp = DateTime.Now;
				dataExchangeAudit.AuditMessage = MessageLog.ToString();
				dataExchangeAuditRepository.Add(dataExchangeAudit);
				dataExchangeAuditRepository.SaveChanges();
				result.Message = MessageLog.ToString();
			}			
			return result;
		}
	}
}
