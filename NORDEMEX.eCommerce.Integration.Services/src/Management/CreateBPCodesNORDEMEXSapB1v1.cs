/*
 * Creates supplier catalogue-number links for one configured part in SAP Business One.
 * CreateBPCodes checks the "ExportPartNos" SAPB1 service configuration, saves an in-process
 * DataExchange record, asks CreateItemPartNos to build the request rows, and sends them through
 * the SAP client. CreateItemPartNos passes its results back through the itemPartNosRowRequest and
 * noOfSuppliers fields, so it must run before CreateBPCodes reads them. SOAP fault details and
 * other exceptions are turned into response messages. A finally block then writes the outcome, the
 * request and response XML, and the message log through CommonUtils.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Integration.Services.NORDEMEXSapB1v1;
using static NORDEMEX.eCommerce.Integration.Services.Management.CommonClasses;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Reflection;
using NORDEMEX.eCommerce.Domain.Enums;
using System.Xml;
using Response = NORDEMEX.eCommerce.Integration.Services.Helpers.Response;

namespace NORDEMEX.eCommerce.Integration.Services.Management
{
	public class CreateBPCodesNORDEMEXSapB1v1 : ManagementBase
	{
		private IServiceConfigurationRepository serviceConfigurationRepository
		{
			get;
			set;
		}

		private IDataExchangeRepository dataExchangeRepository
		{
			get;
			set;
		}

		private IDataExchangeAuditRepository dataExchangeAuditRepository
		{
			get;
			set;
		}

		private IDataExchangeMessageRepository dataExchangeMessageRepository
		{
			get;
			set;
		}

		private ISystemConfigurationRepository systemConfigurationRepository
		{
			get;
			set;
		}

		private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Holds the most recent SAP confirmation. It starts empty in the constructor and is
		/// replaced each time a request is actually sent.
		/// </summary>
		public ConfirmationCreateBPCodesType m_CreatePartNosConfirmationResponse
		{
			get;
			set;
		}

		/// <summary>
		/// Set by CreateItemPartNos and read by CreateBPCodes. The values stay on the instance
		/// between calls.
		/// </summary>
		private CreateBPCodesType createPartNosRequest = null;
		private CreateBPCodesTypeRow[] itemPartNosRowRequest = null;
		private int noOfSuppliers = 0;


		/// <summary>
		/// All five repositories share the single context obtained here, so they save through the
		/// same unit of work.
		/// </summary>
		public CreateBPCodesNORDEMEXSapB1v1(string eCommerceConnectionString) : base(eCommerceConnectionString)
		{
			m_CreatePartNosConfirmationResponse = new ConfirmationCreateBPCodesType();

			NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();

			serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
			dataExchangeRepository = new DataExchangeRepository(dbContext);
			dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
			dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
			systemConfigurationRepository = new SystemConfigurationRepository(dbContext);
			
		}


		/// <summary>
		/// Returns Success true when the service is disabled, when SAP reports a non-empty success
		/// value, or when no option row has a format string and the call is not from admin. If the
		/// SAP client is null, the method writes the exchange and returns an unsuccessful response
		/// with no message.
		/// </summary>
		public Response CreateBPCodes(string ConfiguredPartNo, GetItemPartNosResponseTypeRow[] optionItemPartNumberRows, GetPreferredVendorResponseTypeRow[] preferredVendorRows, int orderId, List<ProductBuildPartNo> buildPartNoRows, bool isCallFromAdmin = false)
		{
			Response response = new Response();
			response.Success = false;
			DateTime latestServiceConfigurationUpdate = new DateTime(1900, 1, 1);



			DataExchange dataExchangeCreatePartNo = null;

			string requestMessage = string.Empty;
			string responseMessage = string.Empty;

			// ServiceType is compared in upper case, so "sapb1" also matches; ServiceName must
			// match exactly.
			ServiceConfiguration serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => sc.ServiceType.ToUpper() == "SAPB1" && sc.ServiceName == "ExportPartNos");
			if (serviceConfiguration == null)
			{
				response.Message = "No Service Configuration for ExportPartNos. Please check service configuration.";
				return response;
			}
			else if (!serviceConfiguration.Enabled)
			{
				// A disabled service counts as success and records no DataExchange.
				response.Success = true;
				return response;
			}
            
			try
			{
				Helpers.CommonUtils commonUtils = GetCommonUtils();

				latestServiceConfigurationUpdate = serviceConfiguration.LatestServiceUpdateDateTimeStamp;
				// The record is saved before SAP is called, so the finally block has a stored row
				// whose status it can update.
				dataExchangeCreatePartNo = new DataExchange();
				dataExchangeCreatePartNo.Status = DataExchangeStatusType.IsInProcess;
				dataExchangeCreatePartNo.FailedAttempts = 0;
				dataExchangeCreatePartNo.DateTimeStamp = DateTime.Now;
				dataExchangeCreatePartNo.LastUpdateTimeStamp = commonUtils.GetLastUpdateDateServiceConfiguration("ExportPartNos", "SAPB1");
				dataExchangeCreatePartNo.ServiceConfigurationId = (int)serviceConfiguration.Id;
				// SkuCode and OrderId are only set when a part number or a positive order id is
				// supplied.
				if (!string.IsNullOrEmpty(ConfiguredPartNo)) 
                    dataExchangeCreatePartNo.SkuCode = ConfiguredPartNo;
				if (orderId > 0) 
                    dataExchangeCreatePartNo.OrderId = orderId;

				dataExchangeRepository.Add(dataExchangeCreatePartNo);
				dataExchangeRepository.SaveChanges();

				Helpers.NORDEMEXSapB1v1ServiceIntegation service = GetSapServiceIntegration();

				ipostep_vP0010000101in_WCSX_comsapb1ivplatformruntime_INB_WS_CALL_SYNC_XPT_INB_WS_CALL_SYNC_XPTipo_procClient NORDEMEXSapServiceClient = null;

				// Invoke the SAP service
				NORDEMEXSapServiceClient = service.GetNORDEMEXServiceReference();
				if (NORDEMEXSapServiceClient != null)
				{
					Response result = new Response();
					result.Success = false;
					// On success this also fills itemPartNosRowRequest and noOfSuppliers, which
					// the following branch depends on.
					result = CreateItemPartNos(ConfiguredPartNo, optionItemPartNumberRows, preferredVendorRows, buildPartNoRows);

					if (!result.Success)
					{
						return result;
					}

					// Zero means no option row had a non-empty FormatString, so nothing is sent to
					// SAP.
					if (noOfSuppliers != 0)
					{
						createPartNosRequest = new CreateBPCodesType
						{
							MyCodes = itemPartNosRowRequest,
							Company = GetCompanyCode(systemConfigurationRepository)
						};
                        
						// Both messages are kept as XML strings so the finally block can store
						// them with the exchange.
						requestMessage = commonUtils.ObjectToXmlString(createPartNosRequest);
						m_CreatePartNosConfirmationResponse = NORDEMEXSapServiceClient.ODSUKCreateBPCodes(createPartNosRequest);
                        
						responseMessage = commonUtils.ObjectToXmlString(m_CreatePartNosConfirmationResponse);

						MessageLog.AppendLine("------ Summary -------</br>");

						// Success needs a non-null, non-empty success value. A reply without one
						// leaves Success false and Message empty.
						if (m_CreatePartNosConfirmationResponse.success != null && m_CreatePartNosConfirmationResponse.success.Any())
						{
							
							MessageLog.AppendLine("Success code :" + m_CreatePartNosConfirmationResponse.success + "</br>");
							logger.Info("Success code :" + m_CreatePartNosConfirmationResponse.success);
							response.Message = "The " + ConfiguredPartNo + " has been created successfully.";                            
							response.Success = true;
						}
					}
					else
					{
                       
						// An admin caller is told about the missing format strings as a failure.
						// Other callers only get a log line and a success result.
						if (isCallFromAdmin)
						{
							response.Success = false;
							response.Message = "No Format String defined for suppliers";
						}
						else
						{
							MessageLog.AppendLine("No Format String defined for suppliers</br>");
							responseMessage = "No Format String defined for suppliers";
							response.Success = true;
						}
					}
				}

			}
			catch (System.ServiceModel.FaultException faultException)
			{
				// Message starts empty, so a fault with no "reason" element returns failure with a
				// blank message.
				response.Message = "";
				System.ServiceModel.Channels.MessageFault fault = faultException.CreateMessageFault();
				if (fault.HasDetail)
				{
					// If this is a detail we're prepared to parse, we can cast the subclass 
					// of FaultException and read the Detail property for the actual type, 
					// or use XmlReader to parse it contents.  For this example, we'll just 
					// returnread manually.
					using (XmlDictionaryReader reader = fault.GetReaderAtDetailContents())
					{
						// Walks the fault detail XML, consuming end elements and advancing past
						// every other node until it finds the first "reason" element.
						while (!reader.EOF)
						{
							if (reader.NodeType == XmlNodeType.EndElement)
							{
								reader.ReadEndElement();
							}
							else
							{
								string localName = reader.LocalName;
								if (!string.IsNullOrEmpty(localName))
								{
									if (localName == "reason")
									{
										string reason = reader.ReadElementString();
										logger.Error("Error : " + reason);
										response.Message = "Error on Creating PartNos : " + ConfiguredPartNo + "  : " + reason;
										MessageLog.AppendLine("<b style='color: red;'>Error on Creating PartNos : " + ConfiguredPartNo + " : " + reason + "</b></br>");
										// Marks the exchange as failed before the finally block
										// persists it. The break stops reading after the first
										// reason.
										dataExchangeCreatePartNo.Status = DataExchangeStatusType.LastRunFailed;
                                        
										break;
									}
								}
								reader.Read();
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				// Unexpected errors go into ResponseMessage, not Message, and Success stays false.
				response.ResponseMessage = "System Error at CreatePartNo Method " + exception.ToString();
			}
			finally
			{
				// The repositories are rebound to the context that GetNORDEMEXDbContext returns at
				// this point, and the final update goes through them.
				NORDEMEXDbContext dbContext = GetNORDEMEXDbContext();
				dataExchangeRepository = new DataExchangeRepository(dbContext);
				dataExchangeAuditRepository = new DataExchangeAuditRepository(dbContext);
				serviceConfigurationRepository = new ServiceConfigurationRepository(dbContext);
				dataExchangeMessageRepository = new DataExchangeMessageRepository(dbContext);
				systemConfigurationRepository = new SystemConfigurationRepository(dbContext);

				try
				{
					// All counters are written as zero, whatever the number of rows sent.
					dataExchangeCreatePartNo.Added = 0;
					dataExchangeCreatePartNo.Updated = 0;
					dataExchangeCreatePartNo.Deleted = 0;
					dataExchangeCreatePartNo.Failed = 0;

					var summary = MessageLog.ToString();
					Helpers.CommonUtils commonUtils = GetCommonUtils();
					// The summary is passed by reference, so the helper may rewrite it. The next
					// lines replace the message log with the returned text.
					commonUtils.UpdateSystemConfigurationAndDataExchange(response.Success, serviceConfiguration, requestMessage, responseMessage, startDate, DateTime.Now, dataExchangeCreatePartNo, ref summary, dataExchangeRepository, dataExchangeAuditRepository, serviceConfigurationRepository, dataExchangeMessageRepository, null, true);
					MessageLog.Clear();
					// After Clear the log is empty, so the summary is appended whenever it is
					// non-empty.
					if (MessageLog.ToString() != summary) MessageLog.AppendLine(summary);

				}
				catch (System.Data.Entity.Core.EntityException dbOperationException)
				{
					// A database failure while saving the outcome turns the whole call into a
					// failure, even if SAP succeeded.
					logger.Error("CreatePartNos Database operation failed : " + dbOperationException);
					MessageLog.AppendLine("<b style='color: red;'>Database operation failed : " + dbOperationException + "</b></br>");
					MessageLog.AppendLine("<b style='color: red;'>CreatePartNos Database operation failed : " + dbOperationException + "</b></br>");
					response.Success = false;
				}
			}
			return response;
		}

		/// <summary>
		/// Builds one CreateBPCodesTypeRow per supplier link. If buildPartNoRows is given, each of
		/// its rows is copied as is. Otherwise rows are derived from the option rows and preferred
		/// vendors.
		/// </summary>
		private Response CreateItemPartNos(string ConfiguredPartNo, GetItemPartNosResponseTypeRow[] optionItemPartNumberRows, GetPreferredVendorResponseTypeRow[] preferredVendorRows, List<ProductBuildPartNo> buildPartNoRows)
		{
			List<ProductBuildPartNo> buildPartNotemp = new List<CommonClasses.ProductBuildPartNo>();
			Response response = new Response();
			response.Success = false;

			try
			{
				int i = 0;
				// The row array is sized by the number of option rows with a non-empty
				// FormatString.
				noOfSuppliers = optionItemPartNumberRows.Where(pb => !string.IsNullOrEmpty(pb.FormatString)).Count();
				if (noOfSuppliers == 0)
				{
					response.Success = true;
					return response;
				}
				string[] substitute = new string[noOfSuppliers];

				itemPartNosRowRequest = new CreateBPCodesTypeRow[noOfSuppliers];

				// Prebuilt rows take priority: each supplies the CardCode and Substitute directly,
				// and preferredVendorRows is not consulted.
				if (buildPartNoRows != null)
				{
					
					foreach (var item in buildPartNoRows)
					{
						itemPartNosRowRequest[i] = new CreateBPCodesTypeRow();
						itemPartNosRowRequest[i].CardCode = item.SupplierCode;
						itemPartNosRowRequest[i].ItemCode = ConfiguredPartNo;
						itemPartNosRowRequest[i].DisplayBPCatalogNumber = "N";
						itemPartNosRowRequest[i].Substitute = item.SupplierPartNo;



						i++;
					}
				}
				else
				{
					List<string> suppliers = new List<string>();
					// A vendor stays in the list only if it is a preferred vendor for every
					// distinct item code. For example, with items A and B, V1 with rows for A and
					// B stays, while V2 with a row only for A is removed.
					preferredVendorRows.Select(c => (string)c.VendorCode).Distinct().ToList().ForEach(supplier =>
					{
						suppliers.Add(supplier);
						optionItemPartNumberRows.Select(row => (string)row.ItemCode).Distinct().ToList().ForEach(itemCode => { if (!preferredVendorRows.Any(a => a.ItemCode == itemCode && a.VendorCode == supplier)) suppliers.Remove(supplier); });
					});

					// Each option row with a format string adds a request row only if its supplier
					// passed the filter above. A row array slot is used only when a row is added.
					foreach (var supplier in optionItemPartNumberRows.Where(pb => !string.IsNullOrEmpty(pb.FormatString)))
					{
						if (suppliers.Any(a => a == supplier.Supplier))
						{
							itemPartNosRowRequest[i] = new CreateBPCodesTypeRow();
							itemPartNosRowRequest[i].CardCode = supplier.Supplier;
							itemPartNosRowRequest[i].ItemCode = ConfiguredPartNo;
							itemPartNosRowRequest[i].DisplayBPCatalogNumber = "N";
							// The format string lists option groups separated by commas, with
							// empty entries dropped. The group order sets the order of the
							// catalogue numbers.
							string[] optionGroupList = supplier.FormatString.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
							bool isFirst = true;
							foreach (string item in optionGroupList)
							{
								// The catalogue numbers of this supplier's rows in each listed
								// group are joined with "-". For example, "COL,SIZE" with COL
								// giving R1 and SIZE giving S2 produces "R1-S2".
								foreach (var objOptionGroup in optionItemPartNumberRows.Where(pb => pb.Supplier == supplier.Supplier && pb.OptionGroup == item.ToString()))
								{
									if (isFirst)
									{
										substitute[i] = objOptionGroup.SupplierCatalogNo;
										isFirst = false;
									}
									else
									{

										substitute[i] += "-" + objOptionGroup.SupplierCatalogNo;
									}
								}
							}

							// If no group matched, Substitute stays null.
							itemPartNosRowRequest[i].Substitute = substitute[i];
							i++;
						}
					}
                    
				}
				response.Success = true;
			}
			catch (System.Exception exception)
			{
				// On an exception Success stays false, and CreateBPCodes returns this response
				// directly.
				response.ResponseMessage = "System Error at CreatePartNos Method " + exception.ToString();
			}
			return response;

		}



	}
}
