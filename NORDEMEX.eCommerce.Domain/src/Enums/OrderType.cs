/*
 * Names order kinds and channels by explicit integers from 0 to 34 with no gaps, each with a
 * Description that gives readable text. Casts between a member and its integer use these numbers,
 * so changing one changes what every existing integer maps to.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum OrderType
    {
        /// <summary>
        /// None is 0, so an unset OrderType field reads as None.
        /// </summary>
        [Description("None")]
        None = 0,

        [Description("Ecommerce")]
        Ecommerce = 1,

        [Description("Field Sales")]
        FieldSales = 2,

        [Description("Tele Sales")]
        TeleSales = 3,

        [Description("Amazon")]
        Amazon = 4,

        [Description("Ebay")]
        Ebay = 5,

        [Description("LorviVia Order")]
        LorviViaOrder = 6,

        [Description("Amend Order")]
        AmendOrder = 7,

        [Description("Promo Purchase Order")]
        PromoPurchaseOrder = 8,

        [Description("Decoration Order")]
        DecorationOrder = 9,

        [Description("Future Delivery Order")]
        FutureDeliveryOrder = 10,

        [Description("Trade Orders")]
        TradeOrders = 11,

        [Description("Home Delivery")]
        HomeDelivery = 12,

        [Description("Blanket Orders")]
        BlanketOrders = 13,

        /// <summary>
        /// The Description limits XpressDelivery to trade orders; the enum itself does not enforce
        /// that pairing.
        /// </summary>
        [Description("Xpress Delivery only for Trade Order")]
        XpressDelivery = 14,

        /// <summary>
        /// Three sample order kinds, 15 to 17, differ by purpose: demos, warranty and commercial.
        /// </summary>
        [Description("Sample Order for Demos")]
        SampleOrderforDemos = 15,

        [Description("Sample Order For Warranty")]
        SampleOrderForWarranty = 16,

        [Description("Sample Order for Commercial")]
        SampleOrderforCommercial = 17,

        [Description("Project Order")]
        ProjectOrder = 18,

        [Description("Consignment Order")]
        ConsignmentOrder = 19,

        /// <summary>
        /// New kinds take 21 onward.
        /// </summary>
        [Description("Make or built to order")]
        MakeOrBuiltToOrder = 20,

        /// <summary>
        /// The description drops the MyPlace prefix, so name and text differ.
        /// </summary>
        [Description("Handheld Order")]
        MyPlaceHandheldOrder = 21,

        [Description("Back Office Order")]
        BackOfficeOrder = 22,

        [Description("Extended Share Basket")]
        ExtendedShareBasket = 23,

        /// <summary>
        /// Standing order members take 24, 25 and 26: a definition plus web and call kinds.
        /// </summary>
        [Description("Standing Order Definition")]
        StandingOrderDefinition = 24,

        [Description("Standing Order Web")]
        StandingOrderWeb = 25,

        [Description("Standing Order Call")]
        StandingOrderCall = 26,

        [Description("Purchase Order")]
        PurchaseOrder = 27,

        /// <summary>
        /// Orders, Both and EnquirySheet name order series and delivery services rather than one
        /// order's kind.
        /// </summary>
        [Description("Orders")]
        Orders = 28,

        [Description("Both")]
        Both = 29,

        [Description("Enquiry Sheet")]
        EnquirySheet = 30,

        [Description("Quote")]
        Quote = 31,

        /// <summary>
        /// Commercial, 32, is a separate value from SampleOrderforCommercial, 17.
        /// </summary>
        [Description("Commercial")]
        Commercial = 32,

        [Description("Credit Card Order")]
        CreditCardOrder = 33,

        /// <summary>
        /// Reorder holds the highest value, 34.
        /// </summary>
        [Description("Reorder")]
        Reorder = 34
    }
}
