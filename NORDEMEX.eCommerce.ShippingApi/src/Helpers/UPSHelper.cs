/*
 * Fetches UPS shipping rates for the current order from the UPS rating SOAP service and turns them
 * into ApiShippingRate entries on a RateResponse. GetRates first checks that at least one
 * configured shipping rate uses a code from AvailableCarrierServiceCodes. It then builds an
 * authenticated RateService client from Settings.UPSConfiguration and assembles the request
 * through CreateRateRequest, which sets origin, destination and then packages. It logs the
 * request, calls the service and maps the rated shipments. Any exception in that work is turned
 * into a synthetic response with status code "0", so the finally block logs the reply and records
 * a ServerError in one place. IsUPSService lets callers test a carrier code against the same code
 * list.
 */
namespace NORDEMEX.eCommerce.ShippingApi.Helpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using NORDEMEX.eCommerce.ShippingApi.Models;
    using NORDEMEX.eCommerce.ShippingApi.Models.Configurations;

    /// <summary>
    /// Reads credentials, addresses, parcel figures and the order id from Settings, which comes
    /// from the ShippingConfiguration handed to the base constructor, so each instance serves one
    /// order's configuration.
    /// </summary>
    public sealed class UPSHelper : AbstractShippingProvider
    {
        #region Constructors and Destructors

        public UPSHelper(ShippingConfiguration settings)
            : base(settings)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Expression-bodied, so each read builds a new collection; GetRates and IsUPSService match
        /// against it with exact string equality. UPSTimeInTransitHelper.GetDeliveryDate has a case
        /// for ten of these fourteen codes; 07, 54, 75 and 83 get DateTime.MinValue there.
        /// </summary>
        public static ReadOnlyCollection<string> AvailableCarrierServiceCodes => new ReadOnlyCollection<string>(new[] { 
            "01", 
            "02", 
            "03",
            "07", 
            "08",
            "11",
            "12",
            "13",
            "14",
            "54",
            "59",
            "65",
            "75",
            "83" });

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns an empty RateResponse, with no rates and no error, when no configured rate uses
        /// a UPS code. Otherwise the result holds the mapped rates, or a ServerError whose Number
        /// is "0" and whose Description is the failure text.
        /// </summary>
        public override RateResponse GetRates()
        {
            var apiResponse = new RateResponse();
            var response = new UPSRateService.RateResponse();
            // Cleared only on the early exit. The finally block still runs after that return, and
            // this flag keeps it from logging or reporting an error for an order that has no UPS
            // options.
            var logResponse = true;

            try
            {
                // Example: configured codes "03" and "XX" give true because "03" is in the list;
                // an empty LorviViaShippingRates gives false and takes the early exit.
                var shippingOptionExists = Settings.LorviViaShippingRates.Where(s => AvailableCarrierServiceCodes.Any(x => x == s.CarrierServiceCode)).Any();
                if (!shippingOptionExists)
                {
                    logResponse = false;
                    response = new UPSRateService.RateResponse
                                   {
                                       Response =
                                           new UPSRateService.ResponseType
                                               {
                                                   ResponseStatus =
                                                       new UPSRateService
                                                       .CodeDescriptionType1
                                                       {
                                                           Code = "1",
                                                           Description = ""
                                                       }
                                               }
                                   };
                    return apiResponse;
                }

                // The endpoint URL, username, password and access license number all come from
                // Settings.UPSConfiguration and travel with every call made through this client.
                var service = new UPSRateService.RateService
                                  {
                                      Url = Settings.UPSConfiguration.RateApiURL,
                                      UPSSecurityValue = new UPSRateService.UPSSecurity
                                                             {
                                                                 UsernameToken =
                                                                     new UPSRateService
                                                                     .UPSSecurityUsernameToken
                                                                     {
                                                                         Username =
                                                                             Settings
                                                                             .UPSConfiguration.
                                                                             Username,
                                                                         Password =
                                                                             Settings
                                                                             .UPSConfiguration.
                                                                             Password
                                                                     },
                                                                 ServiceAccessToken =
                                                                     new UPSRateService
                                                                     .UPSSecurityServiceAccessToken
                                                                     {
                                                                         AccessLicenseNumber =
                                                                             Settings
                                                                             .UPSConfiguration
                                                                             .AccessLicenseNumber
                                                                     }
                                                             }
                                  };

                // The request is built inside the try, so a failure while building it, such as a
                // negative box count, is reported like a service failure.
                var request = this.CreateRateRequest();

                // Logged before the call, under a name built from the order id, so the request is
                // on record even when ProcessRate throws.
                this.LogXML("UPS", request, "UPSRateRequest_" + Settings.OrderId.ToString());

                // A SoapException from this call is handled by the first catch; any other
                // exception is handled by the general one.
                response = service.ProcessRate(request);

                // Any status code other than "0" counts as success. A reply with a null Response
                // or ResponseStatus throws here and ends in the general catch.
                if (response.Response.ResponseStatus.Code != "0")
                {
                    // ToList forces the lazy MapShipmentRateDetails to run inside the try. A null
                    // RatedShipment list or an unparsable MonetaryValue is therefore caught by the
                    // general catch instead of escaping to the caller.
                    apiResponse.ApiShippingRates = MapShipmentRateDetails(response).ToList();
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // The fault detail text (the fault message when it has no detail) is kept as the
                // error description. Code "0" sends this response down the error branch in finally.
                response = new UPSRateService.RateResponse
                                    {
                                        Response =
                                            new UPSRateService.ResponseType
                                                {
                                                    ResponseStatus =
                                                        new UPSRateService.CodeDescriptionType1
                                                        {
                                                            Code
                                                                =
                                                                "0",
                                                            Description
                                                                =
                                                                ex
                                                                .Detail
                                                                ?.InnerText ?? ex.Message
                                                        }
                                                }
                                    };
            }
            catch (Exception ex)
            {
                // Same shape as the SOAP fault case, but the plain exception message becomes the
                // description.
                response = new UPSRateService.RateResponse
                                    {
                                        Response =
                                            new UPSRateService.ResponseType
                                                {
                                                    ResponseStatus =
                                                        new UPSRateService.CodeDescriptionType1
                                                        {
                                                            Code
                                                                =
                                                                "0",
                                                            Description
                                                                =
                                                                ex
                                                                .Message
                                                        }
                                                }
                                    };
            }
            finally
            {
                // When this flag is set, response is either the service reply that got past the
                // status check or a response built in one of the catch blocks.
                if (logResponse)
                {
                    this.LogXML("UPS", response, "UPSRateResponse_" + Settings.OrderId.ToString());
                    // Code "0" marks the failures built in the catch blocks, and also any service
                    // reply that carries it. The ServerError copies that status into apiResponse
                    // so callers see a failure rather than just an empty rate list.
                    if (response.Response.ResponseStatus.Code == "0")
                    {
                        apiResponse.WithError(new ServerError()
                                                  {
                                                      Description =
                                                          response.Response
                                                              .ResponseStatus.
                                                              Description,
                                                      Number =
                                                          response.Response
                                                              .ResponseStatus.Code,
                                                      Source = ""
                                                  });

                        // The same description goes to the error log, prefixed so the entry can be
                        // traced to this method.
                        logger.Error("UPSRateHelper GetRates : " + response.Response.ResponseStatus.Description);
                    }
                }
            }

            return apiResponse;
        }

        /// <summary>
        /// Shipment is created here with a preset Service code "03" and the "SHOP" request option.
        /// SetOrigin, SetDestination and SetPackageLineItems all write into request.Shipment and
        /// would throw on a null Shipment. Each fills a separate part, so their order does not
        /// change the result.
        /// </summary>
        private UPSRateService.RateRequest CreateRateRequest()
        {
            var request = new UPSRateService.RateRequest
            {
                Shipment = new UPSRateService.ShipmentType { Service = new UPSRateService.CodeDescriptionType { Code = "03" } },
                Request = new UPSRateService.RequestType { RequestOption = new[] { "SHOP" } }
            };


            this.SetOrigin(request);

            this.SetDestination(request);

            this.SetPackageLineItems(request);

            return request;
        }

        private void SetDestination(
            UPSRateService.RateRequest
                request)
        {
            // ShipTo takes the city, postcode, country code and all three address lines from
            // Settings.ToAddress. The lines are sent as they are, so empty or null second and
            // third lines go into the array too.
            request.Shipment.ShipTo =
                new UPSRateService.ShipToType
                {
                    Address =
                        new UPSRateService.ShipToAddressType
                        {
                            AddressLine =
                                new string[]
                                    {
                                        Settings.ToAddress.
                                            AddressLine1,
                                        Settings.ToAddress.
                                            AddressLine2,
                                        Settings.ToAddress.
                                            AddressLine3
                                    },
                            City =
                                Settings.ToAddress.
                                Town,
                            PostalCode =
                                Settings.ToAddress.
                                PostCode,
                            CountryCode =
                                Settings.ToAddress.
                                CountryCode
                        }
                };

            request.Shipment.Shipper =
                new UPSRateService.ShipperType
                {
                    Address =
                        new UPSRateService.AddressType
                        {
                            AddressLine =
                                new string[]
                                    {
                                        Settings.ToAddress.
                                            AddressLine1,
                                        Settings.ToAddress.
                                            AddressLine2,
                                        Settings.ToAddress.
                                            AddressLine3
                                    },
                            City =
                                Settings.ToAddress.
                                Town,
                            PostalCode =
                                Settings.ToAddress.
                                PostCode,
                            CountryCode =
                                Settings.ToAddress.
                                CountryCode
                        }
                };
        }

        private void SetOrigin(UPSRateService.RateRequest request)
        {
            // Same mapping as the destination, read from Settings.FromAddress instead.
            request.Shipment.ShipFrom = new UPSRateService.ShipFromType
            {
                Address =
                    new UPSRateService.ShipAddressType
                    {
                        AddressLine =
                            new string[]
                                {
                                    Settings.FromAddress.
                                        AddressLine1,
                                    Settings.FromAddress.
                                        AddressLine2,
                                    Settings.FromAddress.
                                        AddressLine3
                                },
                        City =
                            Settings.FromAddress.
                            Town,
                        PostalCode =
                            Settings.FromAddress.
                            PostCode,
                        CountryCode =
                            Settings.FromAddress.
                            CountryCode
                    }
            };
        }

        /// <summary>
        /// Builds one package per box, each with the same ParcelWeight in pounds. For example,
        /// TotalNoOfBoxes 3 and ParcelWeight 4.5 give three packages each weighing "4.5", or "4,5"
        /// under a culture with a decimal comma, because ToString uses the current culture. Zero
        /// boxes give an empty Package array. A negative count makes the array allocation throw,
        /// which GetRates catches.
        /// </summary>
        private void SetPackageLineItems(UPSRateService.RateRequest request)
        {
            var arrPackageType =
                new UPSRateService.PackageType[Settings.ParcelWeightCalculation.TotalNoOfBoxes];
            // intBoxNo always equals parcelIndex, so each slot of the array is written exactly
            // once and none stays null.
            var intBoxNo = 0;
            for (int parcelIndex = 0;
                    parcelIndex < Settings.ParcelWeightCalculation.TotalNoOfBoxes;
                    parcelIndex++)
            {
                arrPackageType[intBoxNo] =
                    new UPSRateService.PackageType
                    {
                        PackagingType =
                            new UPSRateService.CodeDescriptionType
                            {
                                Code = "02"
                            },
                        PackageWeight =
                            new UPSRateService.PackageWeightType
                            {
                                Weight =
                                    Settings.ParcelWeightCalculation
                                    .ParcelWeight.ToString(),
                                UnitOfMeasurement =
                                    new UPSRateService
                                    .CodeDescriptionType
                                    {
                                        Code = "LBS",
                                        Description = "pounds"
                                    }
                            }
                    };
                intBoxNo++;
            }

            request.Shipment.Package = arrPackageType.ToArray();
        }

        /// <summary>
        /// Lazy iterator: nothing runs until GetRates calls ToList. Rates without TotalCharges or
        /// MonetaryValue are skipped. MonetaryValue is parsed by Convert.ToDecimal in the current
        /// culture and rounded by Math.Round's default midpoint-to-even rule, so "12.345" becomes
        /// 12.34 and "12.355" becomes 12.36. Every rate is added with carrier "UPS" and
        /// DateTime.MinValue as its date.
        /// </summary>
        private static IEnumerable<ApiShippingRate>
        MapShipmentRateDetails(
            UPSRateService.RateResponse response)
        {
            foreach (var rate in
                response.RatedShipment.Where(
                    s => s.TotalCharges != null
                             && s.TotalCharges.MonetaryValue != null))
                yield return AddRate("UPS", rate.Service.Code, rate.Service.Description, Math.Round(Convert.ToDecimal(rate.TotalCharges.MonetaryValue), 2), DateTime.MinValue);
        }

        /// <summary>
        /// Exact, case-sensitive match: null, or a code with padding such as " 03", returns false.
        /// </summary>
        public static bool IsUPSService(string carrierCode)
        {
            return AvailableCarrierServiceCodes.Any(x => x == carrierCode);
        }

        #endregion
    }
}
