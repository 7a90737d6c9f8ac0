/*
 * Holds the data a checkout step works with: ship-to choices and delivery charges, bill-to,
 * ship-to and collection addresses, delivery days and dates, payment and card-type lists, and
 * flags that control which sections are shown. The constructor sets IsValidOrder to true and gives
 * each list, address and the calendar an empty object, so a new instance can be read through those
 * members without null checks. Strings, Users and the nullable id stay null, and numbers and flags
 * stay zero or false, until they are set.
 */
using System;
using System.Collections.Generic;
using NORDEMEX.eCommerce.Domain.Entities;
using System.Web.Mvc;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    public class CheckOutDetails
    {
        public CheckOutDetails()
        {

            // An order counts as valid until some code sets this to false; the only default
            // assignment is this one.
            IsValidOrder = true;
            ShipToAddressList = new List<SelectListItem>();
            DeliveryCharges = new List<SelectListItem>();
            BillToUserAddress = new UserAddress();
            ShipToUserAddress = new UserAddress();
            CollectionUserAddress = new UserAddress();
            SagepayCardTypeItem = new List<SelectListItem>();
            SagepayToken = new List<SelectListItem>();
            DeliveryDateCalendar = new DeliveryDateCalendar();
        }


        public IList<SelectListItem> ShipToAddressList { get; set; }
        public IList<SelectListItem> DeliveryCharges { get; set; }
        public string DeliveryServiceId { get; set; }

        public string WorldPayUrl { get; set; }
        public string WorldPayIdentification { get; set; }

        public UserAddress BillToUserAddress { get; set; }

        public UserAddress ShipToUserAddress { get; set; }

        /// <summary>
        /// Being nullable, this can stay null when no id is set, unlike the other ids, which
        /// default to zero.
        /// </summary>
        public int? DefaultShipToId { get; set; }

        public bool CollectionDisplay { get; set; }

        public UserAddress CollectionUserAddress { get; set; }

        public string CompanyName { get; set; }

        public string DeliverDays { get; set; }

        /// <summary>
        /// Seven per-weekday strings sit beside DeliverDays and the calendar's DeliveryDays;
        /// nothing in this class keeps them consistent with each other.
        /// </summary>
        public string DeliverSun { get; set; }
        public string DeliverMon { get; set; }
        public string DeliverTue { get; set; }
        public string DeliverWed { get; set; }
        public string DeliverThu { get; set; }
        public string DeliverFri { get; set; }
        public string DeliverSat { get; set; }

        /// <summary>
        /// This is a separate value from DeliveryDateCalendar.FirstAvailableDeliveryDate; when
        /// unset it holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime FirstAvailableDeliveryDate { get; set; }
        public decimal ShippingCharge { get; set; }
        public int PaymentMethod { get; set; }

        public bool IsAlternativeAddress { get; set; }
        public bool chkShipTo { get; set; }
        public bool chkBillTo { get; set; }
        public bool chkCollection { get; set; }
        public bool chkAlternative { get; set; }
        public bool chkSelectedAlternative { get; set; }

        public decimal Goods { get; set; }
        public string BackOfficeAccountCode { get; set; }
        public bool DisplayAlternativeAddress { get; set; }
        public bool DisplayDeliveryInstructions { get; set; }
        public bool DisplayShippingMethod { get; set; }
        public bool DisplayOrderReview { get; set; }
        public bool DisplayPayInfo { get; set; }

        public int AccordionIndex { get; set; }

        public string CheckoutShippingContent { get; set; }

        public bool CustomerReferanceMandatory { get; set; }

        public bool CarrierDeliveryInstructions { get; set; }

        public User Users { get; set; }
        public IList<SelectListItem> SagepayCardTypeItem { get; set; }
        public IList<SelectListItem> SagepayToken { get; set; }
        public string ShipTo { get; set; }
        public bool SaveLocationForFuture { get; set; }
        public DeliveryDateCalendar DeliveryDateCalendar { get; set; }

        public bool IsValidOrder { get; set; }

        public string NameofCharge { get; set; }
        public bool IsB2C { get; set; }
        public bool IsGuestUser { get; set; }
        public bool isPostCodeRequired { get; set; }

        public string PaymentGatewayName { get; set; }
        public string ANetAddtoCardInstruction { get; set; }
        public bool IsAmendOrder { get; set; }
    }
}
