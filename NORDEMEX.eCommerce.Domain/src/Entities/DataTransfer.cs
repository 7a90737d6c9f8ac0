/*
 * Groups several bill-of-materials and transfer entities. BomComponent and BomBuild hang off
 * BomHeader: a component lists its quantities, units, values and ledger accounts, and each build
 * row links one header to one component at a level and item number. Four transfer classes share
 * one shape of method, type, data, time and status, split into out and in, each with a copy class.
 * CollectionRequest records a customer's request for an item to be collected, with both customer
 * and collection addresses.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    /// <summary>
    /// One component line under a header; the constructor starts its build list empty.
    /// </summary>
    public class BomComponent : Entity
    {
        public BomComponent()
        {
            BomBuilds = new List<BomBuild>();
        }
        /// <summary>
        /// BomFPId is a nullable id beside the BomHeader reference; this class does not keep them
        /// in step.
        /// </summary>
        public virtual Int32? BomFPId { get; set; }
        /// <summary>
        /// ASLCode and ALAAccount repeat the header's own key fields, while the Comp pair holds the
        /// same two fields for the component item.
        /// </summary>
        public virtual String ASLCode { get; set; }
        public virtual String ALAAccount { get; set; }
        public virtual String ASLCodeComp { get; set; }
        public virtual String ALAAccountComp { get; set; }
        public virtual String ABCDescription { get; set; }
        public virtual Int32? ABCSequence { get; set; }
        public virtual String ABCGroup { get; set; }
        public virtual String ABCGroupType { get; set; }
        public virtual String ABCDefaultChoice { get; set; }
        public virtual String ABCMandatory { get; set; }
        public virtual String ABCType { get; set; }
        public virtual String ABCMethod { get; set; }
        /// <summary>
        /// Quantities and values are nullable decimals, so an unset amount is null rather than
        /// zero; callers must handle that before doing arithmetic.
        /// </summary>
        public virtual Decimal? ABCQuantity { get; set; }
        public virtual String ABCUnit { get; set; }
        public virtual Decimal? ABCPerQuantity { get; set; }
        public virtual String ABCPerUnit { get; set; }
        public virtual Decimal? ABCValue { get; set; }
        public virtual String ABCValueUnit { get; set; }
        /// <summary>
        /// ABCDebitCredit, ABCVisibility and the sign fields are strings, so their allowed values
        /// are not restricted here.
        /// </summary>
        public virtual String ABCDebitCredit { get; set; }
        public virtual String ABCVisibility { get; set; }
        public virtual String ABCExpGLLedger { get; set; }
        public virtual String ABCExpGLAccount { get; set; }
        public virtual String ABCContraGLLedger { get; set; }
        public virtual String ABCContraGLAccount { get; set; }
        public virtual String ABCShipWithout { get; set; }
        public virtual String ABCExpSign { get; set; }
        public virtual String ABCContraSign { get; set; }
        public virtual String ASCCurrCode { get; set; }
        public virtual String ABCSalesGLLedger { get; set; }
        public virtual String ABCSalesGLAccount { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual BomHeader BomHeader { get; set; }
        public virtual IList<BomBuild> BomBuilds { get; set; }
    }

    /// <summary>
    /// Outgoing transfer record; ASDData holds the payload as one string and ASDStatus is a string
    /// whose values nothing here restricts.
    /// </summary>
    public class AsSysDataTransferOut : Entity
    {
        public virtual String ASDMethod { get; set; }
        public virtual String ASDType { get; set; }
        public virtual String ASDData { get; set; }
        public virtual DateTime? ASDDateTime { get; set; }
        public virtual String ASDStatus { get; set; }
    }

    /// <summary>
    /// Has exactly the same five fields as AsSysDataTransferOut; only the class differs.
    /// </summary>
    public class AsSysDataTransferIn : Entity
    {
        public virtual String ASDMethod { get; set; }
        public virtual String ASDType { get; set; }
        public virtual String ASDData { get; set; }
        public virtual DateTime? ASDDateTime { get; set; }
        public virtual String ASDStatus { get; set; }
    }

    /// <summary>
    /// One row of a build, linking a header and a component by nullable ids and by the FP and Comp
    /// code and account pairs, placed by ABBLevel and ABBItemNo.
    /// </summary>
    public class BomBuild : Entity
    {
        public virtual String ABBUniqueId { get; set; }
        public virtual Int32? BomFPId { get; set; }
        public virtual Int32? BomCompId { get; set; }
        public virtual String ASLCodeFP { get; set; }
        public virtual String ALAAccountFP { get; set; }
        public virtual String ASLCodeComp { get; set; }
        public virtual String ALAAccountComp { get; set; }
        public virtual Int32? ABBLevel { get; set; }
        public virtual Int32? ABBItemNo { get; set; }
        public virtual String ABBKey { get; set; }
        /// <summary>
        /// Nullable decimal, so a missing required quantity is null, not zero.
        /// </summary>
        public virtual Decimal? ABBQtyRequired { get; set; }
        public virtual String ABBSubAssembly { get; set; }
        public virtual String ADTType { get; set; }
        public virtual String ABBAddToOrder { get; set; }
        public virtual String ABCDescription { get; set; }
        public virtual Int32? ABCSequence { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual BomHeader BomHeader { get; set; }
        public virtual BomComponent BomComponent { get; set; }
    }

    /// <summary>
    /// Stands apart from the other classes here: it has no navigation properties, only flat
    /// customer, collection and item fields.
    /// </summary>
    public class CollectionRequest : Entity
    {
        public virtual DateTime? RequestDate { get; set; }
        public virtual String CustomerName { get; set; }
        public virtual String CustomerAddress1 { get; set; }
        public virtual String CustomerAddress2 { get; set; }
        public virtual String CustomerAddress3 { get; set; }
        public virtual String CustomerTown { get; set; }
        public virtual String CustomerCounty { get; set; }
        public virtual String CustomerPostCode { get; set; }
        public virtual String CustomerTelephone { get; set; }
        public virtual String CustomerEmail { get; set; }
        public virtual String CustomerAccountNumber { get; set; }
        public virtual String CollectionAddress1 { get; set; }
        public virtual String CollectionAddress2 { get; set; }
        public virtual String CollectionAddress3 { get; set; }
        public virtual String CollectionTown { get; set; }
        public virtual String CollectionCounty { get; set; }
        public virtual String CollectionPostCode { get; set; }
        public virtual String Manufacturer { get; set; }
        public virtual String ModelNumber { get; set; }
        public virtual String SerialNumber { get; set; }
        public virtual String SwiftInvoiceDespatchNumber { get; set; }
        /// <summary>
        /// All three dates are nullable, so a request may lack a request, delivery or stamp date.
        /// </summary>
        public virtual DateTime? OriginalDeliveryDate { get; set; }
        public virtual String ReasonForRequest { get; set; }
        public virtual String ReplacementDetails { get; set; }
        public virtual String UpliftCode { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }
    }

    /// <summary>
    /// Repeats AsSysDataTransferOut field for field as a separate type; nothing here copies data
    /// between the two.
    /// </summary>
    public class AsSysDataTransferOutCopy : Entity
    {
        public virtual String ASDMethod { get; set; }
        public virtual String ASDType { get; set; }
        public virtual String ASDData { get; set; }
        public virtual DateTime? ASDDateTime { get; set; }
        public virtual String ASDStatus { get; set; }
    }

    /// <summary>
    /// Likewise repeats AsSysDataTransferIn field for field as its own type.
    /// </summary>
    public class AsSysDataTransferInCopy : Entity
    {
        public virtual String ASDMethod { get; set; }
        public virtual String ASDType { get; set; }
        public virtual String ASDData { get; set; }
        public virtual DateTime? ASDDateTime { get; set; }
        public virtual String ASDStatus { get; set; }
    }
}
