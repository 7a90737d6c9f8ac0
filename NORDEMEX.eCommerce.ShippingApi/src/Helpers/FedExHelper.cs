/*
 * Gets FedEx rate quotes for an order and turns them into ApiShippingRate entries on a
 * RateResponse. GetRates first checks that some configured rate uses one of the FedEx service
 * codes listed here; if none does, it returns the empty response without calling FedEx. Otherwise
 * CreateRateRequest builds the request from Settings: SetAddresses calls
 * FedExAddressValidationHelper for the residential flags, and SetPackageLineItems adds one package
 * per box. The request is logged without credentials and sent, and the details of a successful
 * reply are mapped by MapShipmentRateDetails. Failures become ServerError entries on the response
 * and are written to the error log.
 */
using System;
using NORDEMEX.eCommerce.ShippingApi.FedExRateService;
using NORDEMEX.eCommerce.ShippingApi.Models;
using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    public sealed class FedExHelper : AbstractShippingProvider
    {
        public FedExHelper(ShippingConfiguration settings) : base(settings)
        {
        }

        /// <summary>
        /// A new read-only list is built on every read; GetRates compares each configured
        /// CarrierServiceCode against it with exact, case-sensitive string equality.
        /// </summary>
        public static ReadOnlyCollection<string> AvailableCarrierServiceCodes
        {
            get
            {
                return new ReadOnlyCollection<string>(new string[]
                {
                    "PRIORITY_OVERNIGHT",
                    "FEDEX_2_DAY",
                    "FEDEX_2_DAY_AM",
                    "STANDARD_OVERNIGHT",
                    "FIRST_OVERNIGHT",
                    "FEDEX_EXPRESS_SAVER",
                    "FEDEX_GROUND",
                    "GROUND_HOME_DELIVERY",
                    "FEDEX_INTERNATIONAL_GROUND",
                    "INTERNATIONAL_ECONOMY",
                    "INTERNATIONAL_PRIORITY",
                    "SMART_POST",
                });
            }
        }

        public override RateResponse GetRates()
        {
            var rateResponse = new RateResponse();

            var rateReply = new RateReply();
            // doLog stays true on every path except the early return below, so the reply of every
            // attempted call goes through the logging and error handling in finally.
            bool doLog = true;
            try
            {
                // If no configured CarrierServiceCode appears in the list above, or the configured
                // list is empty, the method returns the untouched response. doLog is cleared
                // first, so the finally block writes no log and adds no errors.
                if (!(Settings.LorviViaShippingRates.Where(s => AvailableCarrierServiceCodes.Any(x=> x == s.CarrierServiceCode)).Any()))
                {
                    doLog = false;
                    rateReply = new RateReply
                    {
                        HighestSeverity = NotificationSeverityType.SUCCESS,
                        Notifications = new Notification[1]
                    };
                    rateReply.Notifications[0] = new Notification
                    {
                        Code = "",
                        Severity = NotificationSeverityType.SUCCESS,
                        Message = ""
                    };
                    return rateResponse;
                }

                var service = new RateService
                {
                    Url = Settings.FedExConfiguration.RateApiURL
                };

                // The credentials are removed only for the XML log and restored before getRates,
                // which sends them.
                var request = CreateRateRequest();
                var authenticationDetail = request.WebAuthenticationDetail;
                request.WebAuthenticationDetail = null;
                LogXML("FedEx", request, "FedExRateRequest_" + Settings.OrderId.ToString());
                request.WebAuthenticationDetail = authenticationDetail;
                rateReply = service.getRates(request);

                // Rates are mapped only for SUCCESS, NOTE or WARNING with non-null details;
                // otherwise ApiShippingRates stays as RateResponse constructed it. ToList runs the
                // lazy mapper here, inside the try, so an exception thrown while mapping is caught
                // like a service failure.
                if ((rateReply.HighestSeverity == NotificationSeverityType.SUCCESS ||
                        rateReply.HighestSeverity == NotificationSeverityType.NOTE ||
                        rateReply.HighestSeverity == NotificationSeverityType.WARNING) &&
                        rateReply.RateReplyDetails != null)
                    rateResponse.ApiShippingRates = MapShipmentRateDetails(rateReply).ToList();
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                // Both catch blocks replace the reply with a single FAILURE notification, which
                // the finally block then turns into a ServerError.
                rateReply = new RateReply();
                rateReply.HighestSeverity = NotificationSeverityType.FAILURE;
                rateReply.Notifications = new Notification[1];
                rateReply.Notifications[0] =
                    new Notification
                    {
                        Code = "",
                        Severity = NotificationSeverityType.FAILURE,
                        Message = e.Detail?.InnerText ?? e.Message
                    };
            }
            catch (Exception ex)
            {
                rateReply = new RateReply();
                rateReply.HighestSeverity = NotificationSeverityType.FAILURE;
                rateReply.Notifications = new Notification[1];
                rateReply.Notifications[0] =
                    new Notification
                    {
                        Code = "",
                        Severity = NotificationSeverityType.FAILURE,
                        Message = ex.Message
                    };

            }
            finally
            {
                if (doLog)
                {
                    //FedEx Log 
                    LogXML("FedEx", rateReply, "FedExRateResponse_" + Settings.OrderId.ToString());
                    // Only zero (a reply whose severity was never set) and FAILURE produce errors;
                    // an ERROR reply from the service adds neither rates nor ServerErrors. Each
                    // notification becomes one ServerError carrying its message, code and source.
                    if (rateReply.HighestSeverity == 0 || rateReply.HighestSeverity == NotificationSeverityType.FAILURE)
                    {
                        //Prepare FedEx Errors
                        foreach (var notification in rateReply.Notifications)
                        {
                            rateResponse.WithError(new ServerError
                            {
                                Description = notification.Message,
                                Number = notification.Code,
                                Source = notification.Source
                            });
                        }

                        //Log Errors
                        logger.Error($"FedExRateHelper GetRates : " +
                                        $"{string.Join("\r\n", rateReply.Notifications?.Select(x => string.Join(x.Severity.ToString(), new[] { x.Code, x.Message })))}");
                    }
                }
            }

            return rateResponse;
        }

        /// <summary>
        /// CustomerTransactionId is the order id as a string. ReturnTransitAndCommit is set so the
        /// reply may carry the delivery timestamps that MapShipmentRateDetails copies into each
        /// rate.
        /// </summary>
        private RateRequest CreateRateRequest()
        {
            var request = new RateRequest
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
                TransactionDetail = new TransactionDetail
                {
                    CustomerTransactionId = Settings.OrderId.ToString()
                },
                Version = new VersionId(),
                ReturnTransitAndCommit = true,
                ReturnTransitAndCommitSpecified = true
            };

            SetShipmentDetails(request);

            return request;
        }

        private void SetShipmentDetails(RateRequest request)
        {
            // RequestedShipment has to exist before SetAddresses and SetPackageLineItems run,
            // because both write into it.
            request.RequestedShipment = new RequestedShipment
            {
                DropoffType = DropoffType.REGULAR_PICKUP,
                PackagingType = "YOUR_PACKAGING",
                RateRequestTypes = new RateRequestType[1]
            };

            SetAddresses(request);
            SetPackageLineItems(request);
        }

        /// <summary>
        /// Makes a second FedEx call, to address validation, before rating. Both flags start false,
        /// so if validation is off, fails or finds no match, the shipper and recipient are rated as
        /// non-residential.
        /// </summary>
        private void SetAddresses(RateRequest request)
        {
            bool originResidential = false;
            bool destinationResidential = false;
            var fedExAddressValidationHelper = new FedExAddressValidationHelper(Settings);
            fedExAddressValidationHelper.SetResidentialAddress(ref originResidential, ref destinationResidential);

            SetOrigin(request, originResidential);
            SetDestination(request, destinationResidential);
        }

        private void SetOrigin(RateRequest request, bool residential)
        {
            request.RequestedShipment.Shipper = new Party();
            // ResidentialSpecified is true, so the flag is sent even when false and states
            // non-residential rather than leaving it unset.
            request.RequestedShipment.Shipper.Address = new Address()
            {
                StreetLines = new[] { Settings.FromAddress.AddressLine1, Settings.FromAddress.AddressLine2, Settings.FromAddress.AddressLine3 },
                City = Settings.FromAddress.Town,
                PostalCode = Settings.FromAddress.PostCode,
                CountryCode = Settings.FromAddress.CountryCode,
                ResidentialSpecified = true,
                Residential = residential
            };
        }

        /// <summary>
        /// Builds the recipient the same way SetOrigin builds the shipper, from ToAddress and the
        /// destination flag.
        /// </summary>
        private void SetDestination(RateRequest request, bool residential)
        {
            request.RequestedShipment.Recipient = new Party();
            request.RequestedShipment.Recipient.Address = new Address()
            {
                StreetLines = new[] { Settings.ToAddress.AddressLine1, Settings.ToAddress.AddressLine2, Settings.ToAddress.AddressLine3 },
                City = Settings.ToAddress.Town,
                PostalCode = Settings.ToAddress.PostCode,
                CountryCode = Settings.ToAddress.CountryCode,
                ResidentialSpecified = true,
                Residential = residential
            };
        }

        /// <summary>
        /// Adds one line item per box, each with the same ParcelWeight in pounds: TotalNoOfBoxes 3
        /// and ParcelWeight 12.5 give three 12.5 LB items and PackageCount "3". Zero boxes give an
        /// empty array and PackageCount "0"; a negative count throws OverflowException when the
        /// array is created.
        /// </summary>
        private void SetPackageLineItems(RateRequest request)
        {
            request.RequestedShipment.RequestedPackageLineItems = new RequestedPackageLineItem[Settings.ParcelWeightCalculation.TotalNoOfBoxes];
            for (int i = 0; i < Settings.ParcelWeightCalculation.TotalNoOfBoxes; i++)
            {
                request.RequestedShipment.RequestedPackageLineItems[i] = new RequestedPackageLineItem
                {
                    GroupPackageCount = "1",
                    Weight = new Weight
                    {
                        Units = WeightUnits.LB,
                        UnitsSpecified = true,
                        Value = Settings.ParcelWeightCalculation.ParcelWeight,
                        ValueSpecified = true
                    }
                };
            }

            request.RequestedShipment.PackageCount = Settings.ParcelWeightCalculation.TotalNoOfBoxes.ToString();
        }

        /// <summary>
        /// Yields one rate per rated shipment detail that has a net charge and no
        /// EffectiveNetDiscount, so one service can produce several rates. Math.Round on a decimal
        /// rounds halves to even: 12.345 becomes 12.34 and 12.355 becomes 12.36.
        /// </summary>
        private static IEnumerable<ApiShippingRate> MapShipmentRateDetails(RateReply rateReply)
        {
            foreach (var response in rateReply.RateReplyDetails)
                foreach (var shipmentDetail in response.RatedShipmentDetails.Where(s => s.ShipmentRateDetail != null &&
                                                                                        s.ShipmentRateDetail.TotalNetCharge != null &&
                                                                                        s.EffectiveNetDiscount == null))
                    yield return AddRate("FedEx",
                                        response.ServiceType,
                                        response.ServiceDescription.Description,
                                        Math.Round(shipmentDetail.ShipmentRateDetail.TotalNetCharge.Amount, 2),
                                        response.DeliveryTimestamp);

        }
    }
}
