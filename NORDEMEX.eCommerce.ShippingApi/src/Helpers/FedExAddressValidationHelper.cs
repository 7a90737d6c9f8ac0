/*
 * Asks the FedEx address validation service whether the shipment's origin and destination are
 * residential. SetResidentialAddress runs AddressValidation, which builds the request from
 * Settings, logs it without credentials, calls the service and logs the reply. It then matches
 * MIXED or RESIDENTIAL results back to each address by the ClientReferenceId that SetAddress
 * assigned. Failures become a FAILURE reply that is logged and reaches the caller as null, which
 * leaves the flags untouched.
 */
using NORDEMEX.eCommerce.ShippingApi.FedExAddressValidationService;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    public class FedExAddressValidationHelper : BaseHelper
    {
        public FedExAddressValidationHelper(ShippingConfiguration settings) : base(settings)
        {
        }
        /// <summary>
        /// The ref flags change only when AddressApiURL is set and a reply with results comes back;
        /// otherwise they keep the caller's values, which FedExHelper.SetAddresses starts at false.
        /// When results exist, both flags are overwritten, so a flag passed in as true becomes
        /// false if its address is not matched.
        /// </summary>
        public void SetResidentialAddress(ref bool originResidential, ref bool destinationResidential)
        {
            if (!string.IsNullOrEmpty(Settings.FedExConfiguration.AddressApiURL))
            {
                AddressValidationReply addressValidationReply = AddressValidation();

                if (addressValidationReply != null && addressValidationReply.AddressResults.Any())
                {
                    // Only results whose classification was sent and is MIXED or RESIDENTIAL
                    // count; any other classification, or ClassificationSpecified false, leaves
                    // that address non-residential.
                    IEnumerable<AddressValidationResult> addressResults = addressValidationReply.AddressResults.Where(
                        s => s.ClassificationSpecified &&
                            (s.Classification == FedExAddressClassificationType.MIXED ||
                            s.Classification == FedExAddressClassificationType.RESIDENTIAL)
                    );

                    // Example: FromAddress.AddressId 17 becomes "17", the same ClientReferenceId
                    // that SetAddress gave entry 0, so a MIXED result for "17" sets
                    // originResidential to true.
                    originResidential = IsResidentialAddress(addressResults, Settings.FromAddress.AddressId.ToString());
                    destinationResidential = IsResidentialAddress(addressResults, Settings.ToAddress.AddressId.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the reply only when its highest severity is SUCCESS, NOTE or WARNING; ERROR or
        /// FAILURE replies and caught exceptions fall through to the final return null. The finally
        /// block runs on every path, including the early return, so each response is passed to
        /// LogXML.
        /// </summary>
        private AddressValidationReply AddressValidation()
        {
            var output = new AddressValidationReply();
            try
            {
                var request = CreateAddressValidationRequest();
                // The credentials are detached while the request is serialised, which keeps them
                // out of the log file, and are put back before the call; swapping the last two
                // steps would send the request without authentication.
                var authenticationDetail = request.WebAuthenticationDetail;
                request.WebAuthenticationDetail = null;
                LogXML("FedEx", request, "AddressValidationRequest_" + Settings.OrderId.ToString());
                request.WebAuthenticationDetail = authenticationDetail;
                var service = new AddressValidationService
                {
                    Url = Settings.FedExConfiguration.AddressApiURL
                };

                output = service.addressValidation(request);

                if (output.HighestSeverity == NotificationSeverityType.SUCCESS
                    || output.HighestSeverity == NotificationSeverityType.NOTE
                    || output.HighestSeverity == NotificationSeverityType.WARNING)
                {
                    return output;
                }
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                // A SOAP fault becomes a FAILURE reply with one notification, whose message is the
                // fault detail text when present and the exception message otherwise.
                output = new AddressValidationReply();
                output.HighestSeverity = NotificationSeverityType.FAILURE;
                output.Notifications = new Notification[1];
                output.Notifications[0] =
                    new Notification
                    {
                        Code = "",
                        Severity = NotificationSeverityType.FAILURE,
                        Message = e.Detail?.InnerText ?? e.Message
                    };
            }
            catch (Exception ex)
            {
                output = new AddressValidationReply();
                output.HighestSeverity = NotificationSeverityType.FAILURE;
                output.Notifications = new Notification[1];
                output.Notifications[0] =
                    new Notification
                    {
                        Code = "",
                        Severity = NotificationSeverityType.FAILURE,
                        Message = ex.Message
                    };
            }
            finally
            {
                //FedEx Log 
                LogXML("FedEx", output, "AddressValidationResponse_" + Settings.OrderId.ToString());
                // Zero is the severity a new reply has before anything sets it. Severity is the
                // separator in string.Join, so each notification is written as code, severity and
                // message run together: code "" and message "Timeout" with FAILURE give
                // "FAILURETimeout".
                if (output.HighestSeverity == 0 || output.HighestSeverity == NotificationSeverityType.FAILURE)
                {
                    //Log Errors
                    logger.Error($"FedExAddressValidationHelper AddressValidation : " +
                                    $"{string.Join("\r\n", output.Notifications?.Select(x => string.Join(x.Severity.ToString(), new[] { x.Code, x.Message })))}");
                }
            }

            return null;
        }

        /// <summary>
        /// True when any filtered result carries the given reference id; an empty sequence gives
        /// false.
        /// </summary>
        private bool IsResidentialAddress(IEnumerable<AddressValidationResult> addressResults, string clientReferenceId)
        {
            return addressResults.Any(s => s.ClientReferenceId == clientReferenceId);
        }

        /// <summary>
        /// The same key and password fill both the user and the parent credential;
        /// InEffectAsOfTimestamp is the local time of the call.
        /// </summary>
        private AddressValidationRequest CreateAddressValidationRequest()
        {
            var request = new AddressValidationRequest
            {
                WebAuthenticationDetail = new WebAuthenticationDetail
                {
                    UserCredential = new WebAuthenticationCredential
                    {
                        Key = Settings.FedExConfiguration.Key,
                        Password = Settings.FedExConfiguration.Password
                    },
                    ParentCredential = new WebAuthenticationCredential
                    {
                        Key = Settings.FedExConfiguration.Key,
                        Password = Settings.FedExConfiguration.Password
                    }
                },
                ClientDetail = new ClientDetail
                {
                    AccountNumber = Settings.FedExConfiguration.AccountNumber,
                    MeterNumber = Settings.FedExConfiguration.MeterNumber
                },
                TransactionDetail = new TransactionDetail(),
                Version = new VersionId(),
                InEffectAsOfTimestamp = DateTime.Now,
                InEffectAsOfTimestampSpecified = true
            };

            SetAddress(request);

            return request;
        }

        private void SetAddress(AddressValidationRequest request)
        {
            // Entry 0 is the origin and entry 1 the destination. Their ClientReferenceIds are the
            // AddressId strings that SetResidentialAddress later searches for, so changing how
            // either side is built means changing both.
            request.AddressesToValidate = new AddressToValidate[2];
            request.AddressesToValidate[0] = new AddressToValidate
            {
                ClientReferenceId = Settings.FromAddress.AddressId.ToString(),
                Address = new Address()
                {
                    StreetLines = new[] {
                        Settings.FromAddress.AddressLine1,
                        Settings.FromAddress.AddressLine2,
                        Settings.FromAddress.AddressLine3
                    },
                    PostalCode = Settings.FromAddress.PostCode,
                    City = Settings.FromAddress.Town,
                    StateOrProvinceCode = Settings.FromAddress.County,
                    CountryCode = Settings.FromAddress.CountryCode
                }
            };

            request.AddressesToValidate[1] = new AddressToValidate
            {
                ClientReferenceId = Settings.ToAddress.AddressId.ToString(),
                Address = new Address
                {
                    StreetLines = new[] {
                        Settings.ToAddress.AddressLine1,
                        Settings.ToAddress.AddressLine2,
                        Settings.ToAddress.AddressLine3
                    },
                    PostalCode = Settings.ToAddress.PostCode,
                    City = Settings.ToAddress.Town,
                    StateOrProvinceCode = Settings.ToAddress.County,
                    CountryCode = Settings.ToAddress.CountryCode
                }
            };
        }
    }
}
