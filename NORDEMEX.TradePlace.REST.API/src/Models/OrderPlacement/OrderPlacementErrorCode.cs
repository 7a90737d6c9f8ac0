/*
 * Builds the reply objects that the order-placement flow returns when a purchase order is rejected
 * or accepted. Header factories return an OrderPlacementReplyHeader holding a one-letter message
 * type, a numeric code, a text and the caller's purchase order number. The type is "E" for every
 * error; only OrderCreated gives "S". Line factories return an OrderPlacementReplyLineItem that
 * echoes the request line's material and quantity, sets every price, tax, charge and date field to
 * zero, and puts the reason in LineStatus. No method keeps state and each call builds new objects,
 * so the methods can run in any order and a caller can change one reply without affecting another.
 */
using System;
using NORDEMEX.TradePlace.REST.API.Helpers;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementReply;
using NORDEMEX.TradePlace.REST.API.Models.OrderPlacementRequest;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement
{
    /// <summary>
    /// Codes in use are 201 for success; 211, 212, 231, 232 and 240 for header field checks; 300
    /// for line-level problems; 410 and 420 for repeated or empty orders; 500 for both request and
    /// internal failures; and 900 for other errors and price mismatches. Because InvalidRequest and
    /// InternalError share 500, and InvalidQuantity and MaximumQuantityReached share 330, a caller
    /// can tell each pair apart only by the text.
    /// </summary>
    public static class OrderPlacementErrorCode
    {
        /// <summary>
        /// The fixed text covers both a sender that cannot be resolved and a bad message type, so
        /// the reply does not say which of the two failed.
        /// </summary>
        public static OrderPlacementReplyHeader InvalidRequest(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 500,
                    MessageText =
                        "Invalid Request. Could not determine Sender from the Credentials provided or Invalid Message Type.",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// The text is whatever BaseErrorHelper.GetFullExceptionDetails builds from ex, so
        /// exception details end up in the reply text. ex is passed on unchecked, so the behaviour
        /// for a null value depends on that helper.
        /// </summary>
        public static OrderPlacementReplyHeader InternalError(int purchaseOrderNumber, Exception ex)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 500,
                    MessageText = BaseErrorHelper.GetFullExceptionDetails(ex),
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// The match is an ordinal, case-sensitive comparison: "GLN" gives code 211 and the text
        /// "Invalid GLN customer Code.", while "gln" or any other value gives 212. A null qualifier
        /// also gives 212, and string.Format then leaves the slot empty, which produces a double
        /// space in the text.
        /// </summary>
        public static OrderPlacementReplyHeader CustomerNotExist(int purchaseOrderNumber, string qualifier)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = qualifier == "GLN" ? 211 : 212,
                    MessageText = string.Format("Invalid {0} customer Code.", qualifier),
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Returns only code 410 with a fixed text; no duplicate check happens here, so the caller
        /// decides when an order counts as already recorded.
        /// </summary>
        public static OrderPlacementReplyHeader OrderAlreadyExist(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 410,
                    MessageText = "Place order already recorded",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Code 420 with a fixed text; the caller decides what counts as an empty order list.
        /// </summary>
        public static OrderPlacementReplyHeader OrderListEmpty(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 420,
                    MessageText = "Order list is empty",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Code 232 with a fixed text that does not include the post code that failed.
        /// </summary>
        public static OrderPlacementReplyHeader PostCodeError(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 232,
                    MessageText = "Postal code error",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Code 231 with a fixed text; the rejected shipping code is not echoed back.
        /// </summary>
        public static OrderPlacementReplyHeader DeliveryServiceNotExist(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 231,
                    MessageText = "Shipping Code Error",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Code 240 with the caller's message used as is, without the prefix that OtherError adds;
        /// a null or empty message gives an empty reply text.
        /// </summary>
        public static OrderPlacementReplyHeader DeliveryDateInvalid(int purchaseOrderNumber, string message)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 240,
                    MessageText = message,
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// The code 300 header whose text points to the line results; the same number 300 also
        /// appears as a line ErrorCode in ProductNotAvailableForSale.
        /// </summary>
        public static OrderPlacementReplyHeader ReplyHeaderLineLevel(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 300,
                    MessageText = "Line level error(s): see below for details",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Prefixes the caller's text: OtherError(7, "timeout") gives code 900 with "Other Error:
        /// timeout" for order 7.
        /// </summary>
        public static OrderPlacementReplyHeader OtherError(int purchaseOrderNumber, string message)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "E",
                    MessageCode = 900,
                    MessageText = "Other Error: " + message,
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// The only factory that returns message type "S"; code 201 with a fixed text.
        /// </summary>
        public static OrderPlacementReplyHeader OrderCreated(int purchaseOrderNumber)
        {
            return new OrderPlacementReplyHeader
                {
                    MessageType = "S",
                    MessageCode = 201,
                    MessageText = "Order has been created successfully!",
                    PurchaseOrderNumber = purchaseOrderNumber
                };
        }

        /// <summary>
        /// Unlike the other line factories, MaterialQualifier comes from the qualifier argument
        /// rather than from lineItem.Material, and only the material text is copied from the
        /// request. For example, qualifier "GLN" gives ErrorCode 311 and "Invalid GLN product
        /// code", and any other value gives 312. lineItem and its Material must not be null, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public static OrderPlacementReplyLineItem ProductNotExist(OrderPlacementRequestLineItem lineItem,
            string qualifier)
        {
            return new OrderPlacementReplyLineItem
                {
                    LineItemNumber = "0",
                    CustomerLineItemNumber = 0,
                    Material = new Material
                        {
                            MaterialQualifier = qualifier,
                            Text = lineItem.Material.Text
                        },
                    MaterialDescription = "",
                    QuantityRequested = lineItem.Quantity,
                    ConfirmationSchedule = new ConfirmationSchedule
                        {
                            ConfirmedQuantity = 0,
                            EstimatedDate = new EstimatedDate
                                {
                                    Day = "00",
                                    Month = "00",
                                    Year = 0
                                }
                        },
                    MonetaryAmounts = new MonetaryAmounts
                        {
                            MonetaryAmount = new System.Collections.Generic.List<MonetaryAmount>
                                {
                                    new MonetaryAmount
                                        {
                                            // The two price entries always come in this order,
                                            // line net first and then unit net, each zero with two
                                            // decimals. Every line factory below builds the same
                                            // zeroed price, VAT and charge block, so a change to
                                            // the reply format has to be made in each of them.
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "LineNetPrice"
                                        },
                                    new MonetaryAmount
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "UnitNetPrice"
                                        }
                                }
                        },
                    Taxes = new Taxes
                        {
                            InvTax = new InvTax
                                {
                                    Qualifier = "VAT",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    AllowanceAndCharges = new AllowanceAndCharges
                        {
                            AllowanceAndCharge = new AllowanceAndCharge
                                {
                                    AllowanceAndChargeText = "",
                                    Qualifier = "C",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    LineStatus = new LineStatus
                        {
                            ErrorType = "E",
                            ErrorCode = qualifier == "GLN" ? 311 : 312,
                            ErrorText = string.Format("Invalid {0} product code", qualifier)
                        }
                };
        }

        /// <summary>
        /// Copies the request's own material qualifier and text, echoes the requested quantity,
        /// confirms zero, and reports ErrorCode 330 with a fixed text that does not say what was
        /// wrong with the quantity.
        /// </summary>
        public static OrderPlacementReplyLineItem InvalidQuantity(OrderPlacementRequestLineItem lineItem)
        {
            return new OrderPlacementReplyLineItem
                {
                    LineItemNumber = "0",
                    CustomerLineItemNumber = 0,
                    Material = new Material
                        {
                            MaterialQualifier = lineItem.Material.MaterialQualifier,
                            Text = lineItem.Material.Text
                        },
                    MaterialDescription = "",
                    QuantityRequested = lineItem.Quantity,
                    ConfirmationSchedule = new ConfirmationSchedule
                        {
                            ConfirmedQuantity = 0,
                            EstimatedDate = new EstimatedDate
                                {
                                    Day = "00",
                                    Month = "00",
                                    Year = 0
                                }
                        },
                    MonetaryAmounts = new MonetaryAmounts
                        {
                            MonetaryAmount = new System.Collections.Generic.List<MonetaryAmount>
                                {
                                    new MonetaryAmount
                                        {
                                            // Same zeroed price block as in ProductNotExist, with
                                            // line net first and then unit net.
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "LineNetPrice"
                                        },
                                    new MonetaryAmount
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "UnitNetPrice"
                                        }
                                }
                        },
                    Taxes = new Taxes
                        {
                            InvTax = new InvTax
                                {
                                    Qualifier = "VAT",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    AllowanceAndCharges = new AllowanceAndCharges
                        {
                            AllowanceAndCharge = new AllowanceAndCharge
                                {
                                    AllowanceAndChargeText = "",
                                    Qualifier = "C",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    LineStatus = new LineStatus
                        {
                            ErrorType = "E",
                            ErrorCode = 330,
                            ErrorText = "Invalid Quantity entered"
                        }
                };
        }

        /// <summary>
        /// maxQuantity only goes into the text: a limit of 50 gives "Max quantity is allowed is
        /// 50.". The code 330 is shared with InvalidQuantity.
        /// </summary>
        public static OrderPlacementReplyLineItem MaximumQuantityReached(OrderPlacementRequestLineItem lineItem,
            int maxQuantity)
        {
            // Material and quantity are echoed from lineItem exactly as in InvalidQuantity.
            return new OrderPlacementReplyLineItem
                {
                    LineItemNumber = "0",
                    CustomerLineItemNumber = 0,
                    Material = new Material
                        {
                            MaterialQualifier = lineItem.Material.MaterialQualifier,
                            Text = lineItem.Material.Text
                        },
                    MaterialDescription = "",
                    QuantityRequested = lineItem.Quantity,
                    ConfirmationSchedule = new ConfirmationSchedule
                        {
                            ConfirmedQuantity = 0,
                            EstimatedDate = new EstimatedDate
                                {
                                    Day = "00",
                                    Month = "00",
                                    Year = 0
                                }
                        },
                    MonetaryAmounts = new MonetaryAmounts
                        {
                            MonetaryAmount = new System.Collections.Generic.List<MonetaryAmount>
                                {
                                    new MonetaryAmount
                                        {
                                            // Same zeroed price block as in the other line
                                            // factories.
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "LineNetPrice"
                                        },
                                    new MonetaryAmount
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "UnitNetPrice"
                                        }
                                }
                        },
                    Taxes = new Taxes
                        {
                            InvTax = new InvTax
                                {
                                    Qualifier = "VAT",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    AllowanceAndCharges = new AllowanceAndCharges
                        {
                            AllowanceAndCharge = new AllowanceAndCharge
                                {
                                    AllowanceAndChargeText = "",
                                    Qualifier = "C",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    LineStatus = new LineStatus
                        {
                            ErrorType = "E",
                            ErrorCode = 330,
                            ErrorText = string.Format("Max quantity is allowed is {0}.", maxQuantity)
                        }
                };
        }

        /// <summary>
        /// product, customerCode and langCode only feed the error text, while Material still comes
        /// from lineItem. For example, "A1", "EN" and "C9" give "Material A1 is not defined for
        /// sales C9,  language EN", with two spaces before "language". A null argument is joined as
        /// an empty string.
        /// </summary>
        public static OrderPlacementReplyLineItem ProductNotAvailableForSale(OrderPlacementRequestLineItem lineItem,
            string product,
            string langCode,
            string customerCode)
        {
            // The line ErrorCode is 300, the same number that ReplyHeaderLineLevel uses for the
            // header.
            return new OrderPlacementReplyLineItem
                {
                    LineItemNumber = "0",
                    CustomerLineItemNumber = 0,
                    Material = new Material
                        {
                            MaterialQualifier = lineItem.Material.MaterialQualifier,
                            Text = lineItem.Material.Text
                        },
                    MaterialDescription = "",
                    QuantityRequested = lineItem.Quantity,
                    ConfirmationSchedule = new ConfirmationSchedule
                        {
                            ConfirmedQuantity = 0,
                            EstimatedDate = new EstimatedDate
                                {
                                    Day = "00",
                                    Month = "00",
                                    Year = 0
                                }
                        },
                    MonetaryAmounts = new MonetaryAmounts
                        {
                            MonetaryAmount = new System.Collections.Generic.List<MonetaryAmount>
                                {
                                    new MonetaryAmount
                                        {
                                            // Same zeroed price block as in the other line
                                            // factories.
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "LineNetPrice"
                                        },
                                    new MonetaryAmount
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "UnitNetPrice"
                                        }
                                }
                        },
                    Taxes = new Taxes
                        {
                            InvTax = new InvTax
                                {
                                    Qualifier = "VAT",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    AllowanceAndCharges = new AllowanceAndCharges
                        {
                            AllowanceAndCharge = new AllowanceAndCharge
                                {
                                    AllowanceAndChargeText = "",
                                    Qualifier = "C",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    LineStatus = new LineStatus
                        {
                            ErrorType = "E",
                            ErrorCode = 300,
                            ErrorText = "Material " + product + " is not defined for sales " + customerCode +
                                        ",  language " + langCode
                        }
                };
        }

        /// <summary>
        /// Both prices are written with decimal.ToString(), which uses the current culture and
        /// keeps the value's scale. So 12.50M may show as "12.50" or "12,50" depending on the
        /// server's culture settings, and 12.5M shows as "12.5". The ErrorCode is 900.
        /// </summary>
        public static OrderPlacementReplyLineItem ExpectedPriceNotMatch(OrderPlacementRequestLineItem lineItem,
            string product,
            decimal expectedPrice,
            decimal actualPrice)
        {
            // Material and quantity are echoed from lineItem; the product argument appears only in
            // the text.
            return new OrderPlacementReplyLineItem
                {
                    LineItemNumber = "0",
                    CustomerLineItemNumber = 0,
                    Material = new Material
                        {
                            MaterialQualifier = lineItem.Material.MaterialQualifier,
                            Text = lineItem.Material.Text
                        },
                    MaterialDescription = "",
                    QuantityRequested = lineItem.Quantity,
                    ConfirmationSchedule = new ConfirmationSchedule
                        {
                            ConfirmedQuantity = 0,
                            EstimatedDate = new EstimatedDate
                                {
                                    Day = "00",
                                    Month = "00",
                                    Year = 0
                                }
                        },
                    MonetaryAmounts = new MonetaryAmounts
                        {
                            MonetaryAmount = new System.Collections.Generic.List<MonetaryAmount>
                                {
                                    new MonetaryAmount
                                        {
                                            // Same zeroed price block as in the other line
                                            // factories.
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "LineNetPrice"
                                        },
                                    new MonetaryAmount
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2,
                                            Qualifier = "UnitNetPrice"
                                        }
                                }
                        },
                    Taxes = new Taxes
                        {
                            InvTax = new InvTax
                                {
                                    Qualifier = "VAT",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    AllowanceAndCharges = new AllowanceAndCharges
                        {
                            AllowanceAndCharge = new AllowanceAndCharge
                                {
                                    AllowanceAndChargeText = "",
                                    Qualifier = "C",
                                    Value = new Value
                                        {
                                            Amount = 0.00M,
                                            NumberOfDecimal = 2
                                        }
                                }
                        },
                    LineStatus = new LineStatus
                        {
                            ErrorType = "E",
                            ErrorCode = 900,
                            ErrorText = "Product " + product + " expected price " + expectedPrice.ToString() +
                                        " does not match with actual price " + actualPrice.ToString()
                        }
                };
        }
    }
}
