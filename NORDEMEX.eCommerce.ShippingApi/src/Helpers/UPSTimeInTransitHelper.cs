/*
 * Asks the UPS Time in Transit SOAP service for delivery estimates for the current order, then
 * reads a delivery date for one carrier service code out of the reply. GetTimeInTransit builds an
 * authenticated client from Settings.UPSConfiguration and assembles the request in CreateRequest.
 * That request carries the pickup date, both addresses, a fixed weight and package count, and the
 * invoice total. GetTimeInTransit logs the request and the reply and folds any exception into a
 * synthetic status code "0" that becomes a ServerError. GetDeliveryDate takes a response of the
 * shape GetTimeInTransit returns and maps a rate service code to the transit summary code or codes
 * it looks for. It then parses that summary's arrival date, logging any exception and returning
 * DateTime.MinValue instead.
 */
namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    using System;
    using System.Linq;
    using NORDEMEX.eCommerce.Domain.Entities;
    using NORDEMEX.eCommerce.ShippingApi.Models;
    using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;

    /// <summary>
    /// Reads credentials, addresses, pickup date, currency, order total and order id from Settings,
    /// which is supplied through the base constructor.
    /// </summary>
    public class UPSTimeInTransitHelper : BaseHelper
    {
        #region Constructors and Destructors

        public UPSTimeInTransitHelper(ShippingConfiguration settings)
            : base(settings)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// DateTime.MinValue stands for "no estimate". It is returned for a code with no case, a
        /// missing summary and any exception, so callers have to test for it rather than rely on a
        /// real date.
        /// </summary>
        public DateTime GetDeliveryDate(string carrierServiceCode, UPSTimeInTransitResponse response)
        {
            try
            {
                // A null Item casts to null but then fails on ServiceSummary. A
                // non-TransitResponseType Item throws InvalidCastException. A null response or
                // TimeInTransitResponse, which is how GetTimeInTransit leaves it after a failure,
                // throws NullReferenceException. All of these end in the catch below.
                var serviceSummaryResponse = (UPSTimeInTransitService.TransitResponseType)response.TimeInTransitResponse.Item;
                // The key is a code from the rating list. Each case names the transit summary code
                // or codes taken to match it, and these are spelled differently from the rate
                // code.
                switch (carrierServiceCode)
                {
                    case "01":
                        // Where two codes are accepted, whichever summary comes first in
                        // ServiceSummary wins. FirstOrDefault gives null when neither is present,
                        // which leads to MinValue.
                        var serviceSummary_1day = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "1DA" || x.Service.Code == "1DAS").FirstOrDefault();
                        if (serviceSummary_1day != null)
                        {
                            // SplitBy(4, 2, 2) cuts the arrival date string, and the first three
                            // pieces are joined with hyphens into year-month-day order for
                            // Convert.ToDateTime, which parses in the current culture. Fewer than
                            // three pieces make arrivalDate[2] throw, and the catch handles it.
                            var arrivalDate = serviceSummary_1day.EstimatedArrival.Arrival.Date.SplitBy(4, 2, 2).ToArray();

                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "02":
                        var serviceSummary_2day = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "2DA" || x.Service.Code == "2DAS").FirstOrDefault();
                        if (serviceSummary_2day != null)
                        {
                            var arrivalDate = serviceSummary_2day.EstimatedArrival.Arrival.Date.SplitBy(4, 2, 2).ToArray();
                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "03":
                        // Rate code "03", the code CreateRateRequest in UPSHelper presets, is
                        // matched only to the "GND" summary.
                        var groundService = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "GND").FirstOrDefault();
                        if (groundService != null)
                        {
                            var arrivalDate =
                                groundService.EstimatedArrival.Arrival.Date.SplitBy(
                                    4, 2, 2).ToArray();
                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "12":
                        var serviceSummary_3day = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "3DS").FirstOrDefault();
                        if (serviceSummary_3day != null)
                        {
                            var arrivalDate = serviceSummary_3day.EstimatedArrival.Arrival.Date.SplitBy(4, 2, 2).ToArray();
                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "13":
                        var nextDayAirSaverService = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "1DP").FirstOrDefault();
                        if (nextDayAirSaverService != null)
                        {
                            var arrivalDate = nextDayAirSaverService.EstimatedArrival.Arrival.Date.SplitBy(4, 2, 2).ToArray();
                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "14":
                        var serviceSummary_1dayAM = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "1DM" || x.Service.Code == "1DMS").FirstOrDefault();
                        if (serviceSummary_1dayAM != null)
                        {
                            var arrivalDate = serviceSummary_1dayAM.EstimatedArrival.Arrival.Date.SplitBy(
                                    4, 2, 2).ToArray();

                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "59":
                        var serviceSummary_2dayAM = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "2DM").FirstOrDefault();
                        if (serviceSummary_2dayAM != null)
                        {
                            var arrivalDate = serviceSummary_2dayAM.EstimatedArrival.Arrival.Date.SplitBy(
                                    4, 2, 2).ToArray();

                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "08":
                        // Here the summary code matches the rate code. In the "65" and "11" cases
                        // below, the summary codes are "28" and "03". So "03" in ServiceSummary is
                        // looked for under rate code "11", while rate code "03" looks for "GND".
                        var expeditedService = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "08").FirstOrDefault();
                        if (expeditedService != null)
                        {
                            var arrivalDate = expeditedService.EstimatedArrival.Arrival.Date.SplitBy(
                                    4, 2, 2).ToArray();

                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }

                    case "65":
                        var saverService = serviceSummaryResponse.ServiceSummary.Where(x => x.Service.Code == "28").FirstOrDefault();
                        if (saverService != null)
                        {
                            var arrivalDate = saverService.EstimatedArrival.Arrival.Date.SplitBy(
                                    4, 2, 2).ToArray();
                            return Convert.ToDateTime(arrivalDate[0] + "-" + arrivalDate[1] + "-" + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    case "11":
                        var serviceSummary_standardday =
                            serviceSummaryResponse.ServiceSummary.Where(
                                x => x.Service.Code == "03").FirstOrDefault();
                        if (serviceSummary_standardday != null)
                        {
                            var arrivalDate =
                                serviceSummary_standardday.EstimatedArrival.Arrival.Date.SplitBy(
                                    4, 2,
                                    2).ToArray();

                            return
                                Convert.ToDateTime(
                                    arrivalDate[0] + "-" + arrivalDate[1] + "-"
                                    + arrivalDate[2]);
                        }
                        else
                        {
                            return DateTime.MinValue;
                        }
                    // Codes without a case, null included, land here with no logging.
                    default:
                        return DateTime.MinValue;
                }
            }
            catch (Exception ex)
            {
                // The whole exception, stack trace included, is logged, and the method then falls
                // through to MinValue.
                logger.Error("UPSTimeInTransitHelper GetDeliveryDate : " + ex);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Unlike UPSHelper.GetRates there is no up-front check, so the service is called whenever
        /// the request can be built. TimeInTransitResponse on the result is set only when
        /// ProcessTimeInTransit returns. After a failure it stays unset, and the result carries a
        /// ServerError instead.
        /// </summary>
        public UPSTimeInTransitResponse GetTimeInTransit()
        {
            var apiResponse = new UPSTimeInTransitResponse();
            var response = new UPSTimeInTransitService.TimeInTransitResponse();
            try
            {
                var service = new UPSTimeInTransitService.TimeInTransitService
                {
                    Url = Settings.UPSConfiguration.TimeInTransitApiURL,
                    UPSSecurityValue = new UPSTimeInTransitService.UPSSecurity
                    {
                        UsernameToken = new UPSTimeInTransitService.UPSSecurityUsernameToken
                        {
                            Username = Settings.UPSConfiguration.Username,
                            Password = Settings.UPSConfiguration.Password
                        },
                        ServiceAccessToken =
                            new UPSTimeInTransitService.UPSSecurityServiceAccessToken
                            {
                                AccessLicenseNumber =
                                    Settings.UPSConfiguration.
                                    AccessLicenseNumber
                            }
                    }
                };

                var request = this.CreateRequest();

                // Logged before the call so a failing request is still recorded under the order
                // id.
                this.LogXML("UPS", request, "UPSTimeInTransitRequest_" + Settings.OrderId.ToString());

                response = service.ProcessTimeInTransit(request);
                // The raw reply is stored even when its own status code is "0"; in that case the
                // finally block adds an error as well.
                apiResponse.TimeInTransitResponse = response;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // Code "0" sends this synthetic response into the error branch of the finally
                // block.
                response = new UPSTimeInTransitService.TimeInTransitResponse
                {
                    Response =
                        new UPSTimeInTransitService.ResponseType
                        {
                            ResponseStatus =
                                new UPSTimeInTransitService.CodeDescriptionType1
                                {
                                    Code
                                        = "0",
                                    Description
                                        = ex.Detail?.
                                                            InnerText ?? ex.Message
                                }
                        }
                };
            }
            catch (Exception ex)
            {
                response = new UPSTimeInTransitService.TimeInTransitResponse
                {
                    Response =
                        new UPSTimeInTransitService.ResponseType
                        {
                            ResponseStatus =
                                new UPSTimeInTransitService.CodeDescriptionType1
                                {
                                    Code
                                        = "0",
                                    Description
                                        = ex.Message
                                }
                        }
                };
            }
            finally
            {
                // The response is logged on every path, success or failure, under a name built
                // from the order id.
                this.LogXML("UPS", response, "UPSTimeInTransitResponse_" + Settings.OrderId.ToString());
                // Matches both the catch-built responses and any service reply that itself carries
                // code "0".
                if (response.Response.ResponseStatus.Code == "0")
                {
                    apiResponse.WithError(new ServerError()
                    {
                        Description =
                                                      response.Response.ResponseStatus
                                                          .Description,
                        Number =
                                                      response.Response.ResponseStatus.
                                                          Code,
                        Source = ""
                    });

                    logger.Error("UPSTimeInTransitHelper GetTimeInTransit : " + response.Response.ResponseStatus.Description);
                }
            }

            return apiResponse;
        }

        /// <summary>
        /// The pickup date is Settings.DeliveryDate written as yyyyMMdd. The four setters each fill
        /// a different part of the request, so their order does not change the result.
        /// </summary>
        private UPSTimeInTransitService.TimeInTransitRequest CreateRequest()
        {
            var request = new UPSTimeInTransitService.TimeInTransitRequest
            {
                Request = new UPSTimeInTransitService.RequestType { RequestOption = new[] { "TNT" } },
                Pickup = new UPSTimeInTransitService.PickupType { Date = Settings.DeliveryDate.ToString("yyyyMMdd") }
            };

            SetOrigin(request);
            SetDestination(request);
            SetPackageLineItems(request);
            SetOrderDetails(request);

            return request;
        }

        private void SetOrderDetails(UPSTimeInTransitService.TimeInTransitRequest request)
        {
            // Currency code and order total go in as configured; the total is formatted by
            // ToString in the current culture.
            request.InvoiceLineTotal =
                new UPSTimeInTransitService.InvoiceLineTotalType
                {
                    CurrencyCode =
                        Settings.UserCurrencyCode,
                    MonetaryValue = Settings.OrderTotalValue.ToString()
                };
        }

        /// <summary>
        /// Static because it reads no settings. Every request reports one package of a fixed "10"
        /// pounds whatever the order's boxes, while UPSHelper sends one package per box at
        /// ParcelWeight.
        /// </summary>
        private static void SetPackageLineItems(
            UPSTimeInTransitService.TimeInTransitRequest request)
        {
            request.ShipmentWeight = new UPSTimeInTransitService.ShipmentWeightType
            {
                Weight = "10",
                UnitOfMeasurement = new UPSTimeInTransitService.CodeDescriptionType
                {
                    Code = "LBS",
                    Description = "pounds"
                }
            };

            request.TotalPackagesInShipment = "1";
        }

        private void SetOrigin(
            UPSTimeInTransitService.TimeInTransitRequest request)
        {
            // Only postal code, country code and city are sent, without the street lines the
            // rating request includes.
            request.ShipFrom = new UPSTimeInTransitService.RequestShipFromType
            {
                Address = new UPSTimeInTransitService.RequestShipFromAddressType
                {
                    PostalCode = Settings.FromAddress.PostCode,
                    CountryCode = Settings.FromAddress.CountryCode,
                    City = Settings.FromAddress.Town
                }
            };
        }

        private void SetDestination(
            UPSTimeInTransitService.TimeInTransitRequest request)
        {
            // Same three fields as the origin, read from Settings.ToAddress.
            request.ShipTo = new UPSTimeInTransitService.RequestShipToType
            {
                Address = new UPSTimeInTransitService.RequestShipToAddressType
                {
                    PostalCode = Settings.ToAddress.PostCode,
                    CountryCode = Settings.ToAddress.CountryCode,
                    City = Settings.ToAddress.Town
                }
            };
        }

        #endregion
    }
}
