/*
 * Filters delivery options against the basket's products, turns a basket into a stored order
 * history, removes the basket, and queues a saved history order for export. The delivery filter
 * looks up each option's delivery charge and service, and drops options whose service product list
 * rules out a basket product. The history copy saves a history header, then one history line per
 * basket line, and sets the header's TransferFlag only after the lines are saved. The export step
 * needs a header with a nonzero Id, such as the one the history copy returns. The write steps go
 * through repositories held by the class, and each saves its own changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;
using System.Xml.Serialization;

using NORDEMEX.TradePlace.REST.API.Models;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using System.Xml.Schema;
using NORDEMEX.eCommerce.Repositories;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using System.Data.Entity;
using System.Globalization;
using System.Data;

namespace NORDEMEX.TradePlace.REST.API.Helpers
{
  public partial class OrderPlacementHelper : BaseHelper
  {
    /// <summary>
    /// Returns the options the basket's products allow; an option whose charge id, charge or
    /// service can't be resolved stays selectable.
    /// </summary>
    private IList<SelectListItem> CheckDeliveryServicesProduct(List<UserOrderBasketLine> userOrderBasketLines, IList<SelectListItem> deliveryServices)
    {
      // Value throws if any basket line has no product detail id.
      var productIds = userOrderBasketLines.Select(s => s.ProductDetailId.Value).ToArray();

      var wrongdeliveryservices = new List<SelectListItem>();


      foreach (var deliveryService in deliveryServices)
      {
        // Only the first comma-separated part is used: for a Value of "12,5" the charge id becomes
        // 12.
        var deliveryTypeId = deliveryService.Value.SplitAndTrim(',').FirstOrDefault(); //it contains two valueids delivery type and deliveryservice id
        int productDeliveryChargeId = 0;
        // TryParse yields 0 for missing or non-numeric text, so such options skip the checks below
        // and are kept.
        Int32.TryParse(deliveryTypeId, out productDeliveryChargeId);

        if (productDeliveryChargeId > 0)
        {

          var deliverycharge = deliveryChargeRepository.Query.Where(s => s.Id == productDeliveryChargeId).FirstOrDefault();

          if (deliverycharge != null)
          {
            var allservice = allServiceRepository.Query.Where(s => s.Id == deliverycharge.ServiceId).FirstOrDefault();
            if (allservice != null)
            {
              // What these product ids mean depends on CanShipSetting: an allowed list when true,
              // a blocked list otherwise.
              var productServiceIds = allservice.ProductServices.Select(s => s.ProductDetailId).ToArray();

              // A service whose ShipAnyProduct isn't false keeps its option, whatever the basket
              // holds.
              if (allservice.ShipAnyProduct == false)
              {
                var serviceProductIds = productIds;
                // Allowed-list case: basket {3,7} with list {3} leaves {7}, so the option is
                // dropped; an empty list drops it at once, and may add it twice, which Except
                // below tolerates.
                if (allservice.CanShipSetting == true)
                {
                  if (productServiceIds.Any() == false)
                    wrongdeliveryservices.Add(deliveryService);

                  serviceProductIds = productIds.Where(i => productServiceIds.Contains(i) == false).ToArray();
                }
                else
                  serviceProductIds = productIds.Where(i => productServiceIds.Contains(i) == true).ToArray();

                if (serviceProductIds.Any())
                  wrongdeliveryservices.Add(deliveryService);
              }
            }
          }
        }
      }

      // Except removes the collected items from a copy, so the caller's list isn't changed;
      // remaining items also come back distinct.
      deliveryServices = deliveryServices.Except(wrongdeliveryservices).ToList();

      return deliveryServices; //only returs selectable delivery services
    }

    /// <summary>
    /// Copies the basket header and its lines into a new history header and lines and returns the
    /// saved header.
    /// </summary>
    private UserOrderHistoryHeaderDetail CreateUserOrderHistory(UserOrderBasketHeader userOrderBasketHeader, Account account)
    {
      // A null reference becomes empty so Trim can't throw; this changes the basket header passed
      // in.
      if (userOrderBasketHeader.OrderReference == null)
        userOrderBasketHeader.OrderReference = "";
      var orderReference = userOrderBasketHeader.OrderReference.Trim();

      #region ADD USER ORDER HISTORY HEADER

      // TransferFlag starts as "N" and is changed only after all lines are stored.
      var userOrderHistoryHeader = new UserOrderHistoryHeaderDetail
      {
        User = userOrderBasketHeader.User,
        EnteredBy = userOrderBasketHeader.User.Id,
        EnteredByUser = userOrderBasketHeader.User,
        BillAddressId = userOrderBasketHeader.BillAddressId,
        BOCustomerAccountCode = account.AccountCode,
        BOCustomerLedger = "AR",
        BODocNumber = userOrderBasketHeader.BODocNumber,
        BODocumentId = userOrderBasketHeader.BODocumentId,
        DateTimeStamp = DateTime.Now,
        DeliveryAddressId = userOrderBasketHeader.DeliveryAddressId,
        DeliveryContactName = userOrderBasketHeader.DeliveryContactName,
        DeliveryDate = Convert.ToDateTime(userOrderBasketHeader.DeliveryDate),
        DeliveryInstructions = userOrderBasketHeader.DeliveryInstructions,
        DeliveryName = userOrderBasketHeader.DeliveryName,
        DeliveryTelephoneNumber = userOrderBasketHeader.DeliveryTelephoneNumber,
        GoodsValue = userOrderBasketHeader.GoodsValue,
        OrderDate = userOrderBasketHeader.OrderDate,
        OrderReference = orderReference,
        PaymentMethod = userOrderBasketHeader.PaymentMethod,
        ShippingCharge = userOrderBasketHeader.ShippingCharge,
        ShippingMethod = userOrderBasketHeader.ShippingMethod,
        TotalValue = userOrderBasketHeader.TotalValue,
        TransferFlag = "N",
        VatValue = userOrderBasketHeader.VatValue,
        DeliveryChargeId = userOrderBasketHeader.DeliveryChargeId,
        DeliveryCharge = userOrderBasketHeader.DeliveryCharge,
        TotalVolume = userOrderBasketHeader.TotalVolume,
        TotalWeight = userOrderBasketHeader.TotalWeight,
        FreeShipping = userOrderBasketHeader.FreeShipping,
        DiscountText = userOrderBasketHeader.DiscountText,
        DiscountVatRate = userOrderBasketHeader.DiscountVatRate,
        VoucherId = userOrderBasketHeader.VoucherId,
        DiscountAmnt = userOrderBasketHeader.DiscountAmnt,
        DiscountPerc = userOrderBasketHeader.DiscountPerc,
        OrderStatus = userOrderBasketHeader.OrderStatus,
        OrderType = userOrderBasketHeader.OrderType,
        ChargeGoodsAmount = userOrderBasketHeader.ChargeGoodsAmount,
        ChargeVatAmount = userOrderBasketHeader.ChargeVatAmount,
        ChargeTaxCode = userOrderBasketHeader.ChargeTaxCode,
        PaymentGoods = userOrderBasketHeader.PaymentGoods,
        PaymentVat = userOrderBasketHeader.PaymentVat,
        PaymentValue = userOrderBasketHeader.PaymentValue,
        PromotionVoucher = userOrderBasketHeader.PromotionVoucher,
      };
      #endregion

      userOrderHistoryHeader.BOCustomerLedger = "AR";
      // The account code taken from the account parameter is replaced by the one on the class's
      // user field.
      userOrderHistoryHeader.BOCustomerAccountCode = user.Account.AccountCode;
      userOrderHistoryHeader.OrderType = userOrderBasketHeader.OrderType;
      userOrderHistoryHeader.SeriesId = userOrderBasketHeader.SeriesId;

      // Saving here gives the header its Id, which the parent line lookup and each line's link to
      // the header use.
      userOrderHistoryHeaderRepository.Add(userOrderHistoryHeader);
      userOrderHistoryHeaderRepository.SaveChanges();

      #region ADD USER ORDER HISTORY LINE

      // Lines are read from the repository by basket header Id.
      var userOrderBasketLines = userOrderBasketLineRepository.Query.Where(uobl => uobl.UserOrderBasketHeader.Id == userOrderBasketHeader.Id).ToList();

      foreach (var item in userOrderBasketLines)
      {
        // Resolves the parent for this line from the history and basket line repositories, scoped
        // to the new header's Id.
        var parentOrderLineNumber = GetHistoryParentOrderLineNumber(userOrderHistoryLineRepository, userOrderBasketLineRepository, userOrderHistoryHeader.Id, item.ParentOrderLineId);

        var UserOrderHistoryLine = new UserOrderHistoryLineDetail();

        if (userOrderHistoryHeader.User.UserTypeFlag != "R")
          UserOrderHistoryLine.Price = item.Price;
        else
        {
          var c = systemConfigurationRepository.Query.FirstOrDefault(v => v.Id == item.ProductDetail.ProductDetailTaxCodeLookupId);
          decimal value = Convert.ToDecimal(c.SystemConfigColumn3, CultureInfo.InvariantCulture);
          decimal multiplier = (100 + value) / 100;
          decimal HistoryPrice = Math.Round(Convert.ToDecimal(item.Price) / multiplier, 2);
          UserOrderHistoryLine.Price = HistoryPrice;
        }

        UserOrderHistoryLine.BOProductCode = item.ProductDetail.ProductDetailCode;
        UserOrderHistoryLine.BODocLine = 0;
        UserOrderHistoryLine.BODocSubLine = 0;
        UserOrderHistoryLine.UserOrderHistoryHeaderDetail = userOrderHistoryHeader;
        UserOrderHistoryLine.OrderLineNo = item.OrderLineNo;
        UserOrderHistoryLine.OrderSubLineNo = item.OrderSubLineNo;
        UserOrderHistoryLine.ProductDetail = item.ProductDetail;
        UserOrderHistoryLine.FinishedProductFlag = item.FinishedProductFlag;
        UserOrderHistoryLine.Quantity = item.Quantity;
        UserOrderHistoryLine.BOProductCode = item.ProductDetail.ProductBO.ProductBOCode;
        UserOrderHistoryLine.BODocIdentity = "";
        UserOrderHistoryLine.BODocNumber = item.BODocNumber;
        UserOrderHistoryLine.BODocLine = 0;
        UserOrderHistoryLine.BODocSubLine = 0;
        UserOrderHistoryLine.DateTimeStamp = DateTime.Now;
        UserOrderHistoryLine.PromotionType = item.PromotionType;
        UserOrderHistoryLine.PromotionLineId = item.PromotionLineId;
        UserOrderHistoryLine.ParentOrderLineId = parentOrderLineNumber;
        UserOrderHistoryLine.PromotionPriceFlag = item.PromotionPriceFlag;
        UserOrderHistoryLine.PriceListPrice = item.PriceListPrice;
        UserOrderHistoryLine.Price = item.Price;
        UserOrderHistoryLine.DiscountAmnt = item.DiscountAmnt;
        UserOrderHistoryLine.DiscountPerc = item.DiscountPerc;
        UserOrderHistoryLine.Notes = item.Notes;
        UserOrderHistoryLine.ConfigurationHistory = item.ConfigurationHistory;
        UserOrderHistoryLine.QtyToSupply = item.QtyToSupply;
        UserOrderHistoryLine.QuantityUOM = item.QuantityUOM;
        UserOrderHistoryLine.WareHouseId = item.WareHouseId;
        // A unit of measurement id of zero or less falls back to 1.
        UserOrderHistoryLine.UnitOfMeasurementId = item.ProductDetail.UnitOfMeasurementId > 0 ? item.ProductDetail.UnitOfMeasurementId : 1;

        userOrderHistoryLineRepository.Add(UserOrderHistoryLine);
        // Each line is saved as it is added, so lines already written stay stored if a later one
        // fails.
        userOrderHistoryLineRepository.SaveChanges();
      }

      // commit all changes
      userOrderHistoryHeader.TransferFlag = "P";
      // The flag moves from "N" to "P" only once every line is saved; a failure in the loop leaves
      // the header stored with "N".
      userOrderHistoryHeaderRepository.SaveChanges();
      #endregion

      return userOrderHistoryHeader;
    }

    /// <summary>
    /// Deletes every line of the basket, then the basket header itself.
    /// </summary>
    private void DeleteBasket(UserOrderBasketHeader userOrderBasketHeader)
    {
      var userOrderBasketLines = userOrderBasketLineRepository.Query.Where(uobl => uobl.UserOrderBasketHeader.Id == userOrderBasketHeader.Id).ToList();

      foreach (var item in userOrderBasketLines)
        userOrderBasketLineRepository.Delete(item);

      // Lines are deleted and saved before the header, since each line refers to its header
      // through UserOrderBasketHeader.
      userOrderBasketLineRepository.SaveChanges();

      userOrderBasketHeaderRepository.Delete(userOrderBasketHeader);
      userOrderBasketHeaderRepository.SaveChanges();
    }

    /// <summary>
    /// Adds a pending export record for a saved order that is not an enquiry sheet, provided an
    /// enabled export service is configured; otherwise it does nothing.
    /// </summary>
    private void ExportSalesOrderToB1(UserOrderHistoryHeaderDetail userOrderHistoryHeader, IServiceConfigurationRepository serviceConfigurationRepository, IDataExchangeRepository dataExchangeRepository)
    {
      // An Id of 0 means the header has not been saved, so there is nothing to link the record to.
      if (userOrderHistoryHeader != null && userOrderHistoryHeader.Id != 0 && userOrderHistoryHeader.OrderType != OrderType.EnquirySheet)
      {
        // ServiceType must equal "EXPORTSALESORDER" or start with "SAGE" (for example "Sage50"
        // upper-cased gives "SAGE50", whose first four letters match), the name must contain
        // "EXPORTSALESORDER", and only one matching configuration is used.
        var serviceConfiguration = serviceConfigurationRepository.Query.FirstOrDefault(sc => (sc.ServiceType.ToUpper() == "EXPORTSALESORDER" || sc.ServiceType.ToUpper().Substring(0, 4) == "SAGE") && sc.ServiceName.ToUpper().Contains("EXPORTSALESORDER") && sc.Enabled == true);

        if (serviceConfiguration != null)
        {
          // An existing record for this order means it is already queued, so repeat calls add no
          // second record.
          var dataExchange = dataExchangeRepository.Query.FirstOrDefault(d => d.OrderId == userOrderHistoryHeader.Id);

          if (dataExchange == null)
          {
            dataExchange = new DataExchange();
            dataExchange.UserOrderHistoryHeaderDetail = userOrderHistoryHeader;
            // New records start pending with no failed attempts and point to the matched
            // configuration.
            dataExchange.Status = DataExchangeStatusType.Pending;
            dataExchange.FailedAttempts = 0;
            dataExchange.ServiceConfigurationId = serviceConfiguration.Id;
            dataExchange.DateTimeStamp = DateTime.Now;

            dataExchangeRepository.Add(dataExchange);
            dataExchangeRepository.SaveChanges();
          }
        }
      }
    }
  }
}
