/*
 * Holds compile-time string constants that describe the address and contact form fields of several
 * screens: an alternative address, editable bill-to and ship-to addresses, guest checkout billing
 * and shipping, telesales registration, My Account billing and ship-to, and a telesales
 * alternative address. Most fields come as a group of three: a dotted input name, a placeholder or
 * label text, and a DataLocalize key. Post codes mostly come in US and NonUS variants, and every
 * US value ends in ".False". The class has no methods or state. Because the members are public
 * const, their values are copied into each assembly that uses them at compile time, so a change
 * reaches those assemblies only after they are rebuilt.
 */
namespace NORDEMEX.eCommerce.Domain.Consts
{
    /// <summary>
    /// No constant here refers to another; each value is its own literal. Where two groups hold the
    /// same string, editing one group leaves the other unchanged.
    /// </summary>
    public class UserAddressColumnConsts
    {
        #region Alternative Address Checkbox

        /// <summary>
        /// The contact fields of this group use the "ModelInput." prefix with an "Alternative"
        /// member prefix, while its address lines below use "ModelInputAlternativeAddress.", so the
        /// group spans two prefixes.
        /// </summary>
        public const string AlternativeAddress_ContactName = "ModelInput.AlternativeContactName";
        /// <summary>
        /// This placeholder text matches the bill-to and ship-to contact name placeholders, so the
        /// three forms show the same hint.
        /// </summary>
        public const string AlternativeAddress_ContactName_PlaceHolder = "Full Name";
        /// <summary>
        /// The DataLocalize value "Name" differs from the placeholder "Full Name", so each string
        /// is kept and changed on its own.
        /// </summary>
        public const string AlternativeAddress_ContactName_DataLocalize = "Name";

        /// <summary>
        /// The company constant maps to a DeliveryName member, not a CompanyName one, and the
        /// bill-to and ship-to editable groups below follow the same pattern.
        /// </summary>
        public const string AlternativeAddress_CompanyName = "ModelInput.AlternativeDeliveryName";
        public const string AlternativeAddress_CompanyName_PlaceHolder = "Company";
        public const string AlternativeAddress_CompanyName_DataLocalize = "Company";

        /// <summary>
        /// The placeholder "Telephone Number" and the key "Telephone" differ, so a search for one
        /// string will not find the other.
        /// </summary>
        public const string AlternativeAddress_Telephone = "ModelInput.AlternativeTelephone";
        public const string AlternativeAddress_Telephone_PlaceHolder = "Telephone Number";
        public const string AlternativeAddress_Telephone_DataLocalize = "Telephone";

        /// <summary>
        /// Every mobile-number input name in this class ends in "MobileNo", not "MobileNumber" as
        /// the constant identifiers do.
        /// </summary>
        public const string AlternativeAddress_MobileNumber = "ModelInput.AlternativeMobileNo";
        public const string AlternativeAddress_MobileNumber_PlaceHolder = "Mobile Number";
        public const string AlternativeAddress_MobileNumber_DataLocalize = "Mobile Number";

        /// <summary>
        /// The key "ShipTo Email Address" is shared by the alternative, bill-to, ship-to, both My
        /// Account and the telesales alternative email fields, so all of them carry the same key
        /// string.
        /// </summary>
        public const string AlternativeAddress_ShipToEmailAddress = "ModelInput.AlternativeEmailAddress";
        public const string AlternativeAddress_ShipToEmailAddress_PlaceHolder = "Delivery Email Address";
        public const string AlternativeAddress_ShipToEmailAddress_DataLocalize = "ShipTo Email Address";

        /// <summary>
        /// The placeholder and key are the same text here, and that pair repeats in every group
        /// that has a proof-of-delivery field.
        /// </summary>
        public const string AlternativeAddress_ProofOfDeliveryNotifcationEmailAddress = "ModelInput.AlternativeProofOfDeliveryNotifcationEmailAddress";
        public const string AlternativeAddress_ProofOfDeliveryNotifcationEmailAddress_PlaceHolder = "Proof of Delivery Email Address";
        public const string AlternativeAddress_ProofOfDeliveryNotifcationEmailAddress_DataLocalize = "Proof of Delivery Email Address";

        /// <summary>
        /// From here the input names switch to the "ModelInputAlternativeAddress." prefix, so the
        /// address lines and the contact fields above sit under different prefixes.
        /// </summary>
        public const string AlternativeAddress_UserAdd1 = "ModelInputAlternativeAddress.UserAdd1";
        /// <summary>
        /// The trailing asterisk is part of the literal, so anything that shows this placeholder
        /// shows the asterisk too. Only first-address-line placeholders and the registration NonUS
        /// post code placeholders carry one.
        /// </summary>
        public const string AlternativeAddress_UserAdd1_PlaceHolder = "Address line 1*";
        public const string AlternativeAddress_UserAdd1_DataLocalize = "Address Line 1";

        public const string AlternativeAddress_UserAdd2 = "ModelInputAlternativeAddress.UserAdd2";
        public const string AlternativeAddress_UserAdd2_PlaceHolder = "Address line 2";
        public const string AlternativeAddress_UserAdd2_DataLocalize = "Address Line 2";

        public const string AlternativeAddress_UserAdd3 = "ModelInputAlternativeAddress.UserAdd3";
        public const string AlternativeAddress_UserAdd3_PlaceHolder = "Address line 3";
        public const string AlternativeAddress_UserAdd3_DataLocalize = "Address Line 3";

        /// <summary>
        /// The placeholder reads "City" while the key reads "Town"; both guest checkout groups use
        /// the same pair.
        /// </summary>
        public const string AlternativeAddress_UserTown = "ModelInputAlternativeAddress.UserTown";
        public const string AlternativeAddress_UserTown_PlaceHolder = "City";
        public const string AlternativeAddress_UserTown_DataLocalize = "Town";

        public const string AlternativeAddress_UserCounty = "ModelInputAlternativeAddress.UserCounty";
        public const string AlternativeAddress_UserCounty_PlaceHolder = "County";
        public const string AlternativeAddress_UserCounty_DataLocalize = "County";

        /// <summary>
        /// This US name is not the NonUS name plus a suffix: it ends in "PostCode.False", while the
        /// NonUS name below ends in "UserPostCode". Both variants share one placeholder and one
        /// key.
        /// </summary>
        public const string AlternativeAddress_US_PostCode = "ModelInputAlternativeAddress.PostCode.False";
        public const string AlternativeAddress_US_PostCode_PlaceHolder = "Postcode";
        public const string AlternativeAddress_US_PostCode_DataLocalize = "Post Code";

        /// <summary>
        /// The class holds no rule for choosing between this value and the US variant above.
        /// </summary>
        public const string AlternativeAddress_NonUS_PostCode = "ModelInputAlternativeAddress.UserPostCode";
        public const string AlternativeAddress_NonUS_PostCode_PlaceHolder = "Postcode";
        public const string AlternativeAddress_NonUS_PostCode_DataLocalize = "Post Code";

        /// <summary>
        /// Country has only an input name, with no placeholder or DataLocalize partner, unlike
        /// every other field in this group.
        /// </summary>
        public const string AlternativeAddress_CountryId = "ModelInputAlternativeAddress.CountryId";
        #endregion

        #region BillTo Address Editable
        /// <summary>
        /// Telesales  BillingAddress Ediatble
        /// </summary>
        public const string BillToUserAddress_ContactName = "ModelInput.BillToContactName";
        /// <summary>
        /// The bill-to editable contact fields use the "ModelInput.BillTo" prefix and reuse the
        /// alternative group's placeholder and key texts one for one.
        /// </summary>
        public const string BillToUserAddress_ContactName_PlaceHolder = "Full Name";
        public const string BillToUserAddress_ContactName_DataLocalize = "Name";

        public const string BillToUserAddress_CompanyName = "ModelInput.BillToDeliveryName";
        public const string BillToUserAddress_CompanyName_PlaceHolder = "Company";
        public const string BillToUserAddress_CompanyName_DataLocalize = "Company";

        public const string BillToUserAddress_Telephone = "ModelInput.BillToTelephone";
        public const string BillToUserAddress_Telephone_PlaceHolder = "Telephone Number";
        public const string BillToUserAddress_Telephone_DataLocalize = "Telephone";

        /// <summary>
        /// The mobile input name keeps the BillTo infix, as do the bill-to email and
        /// proof-of-delivery names that follow.
        /// </summary>
        public const string BillToUserAddress_MobileNumber = "ModelInput.BillToMobileNo";
        public const string BillToUserAddress_MobileNumber_PlaceHolder = "Mobile Number";
        public const string BillToUserAddress_MobileNumber_DataLocalize = "Mobile Number";

        public const string BillToUserAddress_ShipToEmailAddress = "ModelInput.BillToEmailAddress";
        public const string BillToUserAddress_ShipToEmailAddress_PlaceHolder = "Delivery Email Address";
        public const string BillToUserAddress_ShipToEmailAddress_DataLocalize = "ShipTo Email Address";

        public const string BillToUserAddress_ProofOfDeliveryNotifcationEmailAddress = "ModelInput.BillToProofOfDeliveryNotifcationEmailAddress";
        public const string BillToUserAddress_ProofOfDeliveryNotifcationEmailAddress_PlaceHolder = "Proof of Delivery Email Address";
        public const string BillToUserAddress_ProofOfDeliveryNotifcationEmailAddress_DataLocalize = "Proof of Delivery Email Address";

        /// <summary>
        /// The bill-to address lines have input names only, under a "BillToUserAddress." prefix
        /// with no "ModelInput." part, so this class supplies no display text for them.
        /// </summary>
        public const string BillToUserAddress_UserAdd1 = "BillToUserAddress.UserAdd1";
        public const string BillToUserAddress_UserAdd2 = "BillToUserAddress.UserAdd2";
        public const string BillToUserAddress_UserAdd3 = "BillToUserAddress.UserAdd3";
        public const string BillToUserAddress_UserTown = "BillToUserAddress.UserTown";
        public const string BillToUserAddress_UserCounty = "BillToUserAddress.UserCounty";
        public const string BillToUserAddress_UserPostCode = "BillToUserAddress.UserPostCode";
        /// <summary>
        /// Country is held here as a name (CountryName), not as an id as in the alternative and
        /// guest groups.
        /// </summary>
        public const string BillToUserAddress_CountryName = "BillToUserAddress.CountryName";
        /// <summary>
        /// This is a second bill-to telephone constant, separate from BillToUserAddress_Telephone
        /// above, which holds "ModelInput.BillToTelephone".
        /// </summary>
        public const string BillToUserAddress_UserTelephone = "BillToUserAddress.UserTelephone";
        #endregion

        #region ShipTo Address Editable
        /// <summary>
        /// Telesales ShipToAddress Editable
        /// </summary>
        public const string ShipToUserAddress_ContactName = "ModelInput.ContactName";
        /// <summary>
        /// The ship-to contact, company and telephone names have no "ShipTo" infix
        /// ("ModelInput.ContactName"), while the mobile, email and proof-of-delivery names below
        /// do.
        /// </summary>
        public const string ShipToUserAddress_ContactName_PlaceHolder = "Full Name";
        public const string ShipToUserAddress_ContactName_DataLocalize = "Name";

        public const string ShipToUserAddress_CompanyName = "ModelInput.DeliveryName";
        public const string ShipToUserAddress_CompanyName_PlaceHolder = "Company";
        public const string ShipToUserAddress_CompanyName_DataLocalize = "Company";

        public const string ShipToUserAddress_Telephone = "ModelInput.Telephone";
        public const string ShipToUserAddress_Telephone_PlaceHolder = "Telephone Number";
        public const string ShipToUserAddress_Telephone_DataLocalize = "Telephone";

        /// <summary>
        /// This value equals MyAccountBillTo_MobileNumber and MyAccountShipTo_MobileNumber. They
        /// are three separate constants that hold one string.
        /// </summary>
        public const string ShipToUserAddress_MobileNumber = "ModelInput.ShipToMobileNo";
        public const string ShipToUserAddress_MobileNumber_PlaceHolder = "Mobile Number";
        public const string ShipToUserAddress_MobileNumber_DataLocalize = "Mobile Number";

        /// <summary>
        /// This value equals the email constants of both My Account groups.
        /// </summary>
        public const string ShipToUserAddress_ShipToEmailAddress = "ModelInput.ShipToEmailAddress";
        public const string ShipToUserAddress_ShipToEmailAddress_PlaceHolder = "Delivery Email Address";
        public const string ShipToUserAddress_ShipToEmailAddress_DataLocalize = "ShipTo Email Address";

        /// <summary>
        /// This proof-of-delivery name has the ShipTo infix, unlike the My Account one,
        /// "ModelInput.ProofOfDeliveryNotifcationEmailAddress".
        /// </summary>
        public const string ShipToUserAddress_ProofOfDeliveryNotifcationEmailAddress = "ModelInput.ShipToProofOfDeliveryNotifcationEmailAddress";
        public const string ShipToUserAddress_ProofOfDeliveryNotifcationEmailAddress_PlaceHolder = "Proof of Delivery Email Address";
        public const string ShipToUserAddress_ProofOfDeliveryNotifcationEmailAddress_DataLocalize = "Proof of Delivery Email Address";

        /// <summary>
        /// The ship-to address lines drop the "ModelInput." prefix and use flat names such as
        /// "ShipToAddress1".
        /// </summary>
        public const string ShipToUserAddress_UserAdd1 = "ShipToAddress1";
        /// <summary>
        /// Placeholders in this group are short forms such as "Address1", "Town" and "PostCode",
        /// not the sentence-style text of the alternative and guest groups.
        /// </summary>
        public const string ShipToUserAddress_UserAdd1_PlaceHolder = "Address1";
        public const string ShipToUserAddress_UserAdd1_DataLocalize = "Address Line 1";

        public const string ShipToUserAddress_UserAdd2 = "ShipToAddress2";
        public const string ShipToUserAddress_UserAdd2_PlaceHolder = "Address2";
        public const string ShipToUserAddress_UserAdd2_DataLocalize = "Address Line 2";

        public const string ShipToUserAddress_UserAdd3 = "ShipToAddress3";
        public const string ShipToUserAddress_UserAdd3_PlaceHolder = "Address3";
        public const string ShipToUserAddress_UserAdd3_DataLocalize = "Address Line 3";

        /// <summary>
        /// Town uses "Town" for both the placeholder and the key, whereas the alternative and guest
        /// groups show "City".
        /// </summary>
        public const string ShipToUserAddress_UserTown = "ShipToTown";
        public const string ShipToUserAddress_UserTown_PlaceHolder = "Town";
        public const string ShipToUserAddress_UserTown_DataLocalize = "Town";

        public const string ShipToUserAddress_UserCounty = "ShipToCounty";
        public const string ShipToUserAddress_UserCounty_PlaceHolder = "County";
        public const string ShipToUserAddress_UserCounty_DataLocalize = "County";

        /// <summary>
        /// This group has one post code with no US/NonUS split. Its key "PostCode" has no space, so
        /// it is a different string from the "Post Code" key of the other groups.
        /// </summary>
        public const string ShipToUserAddress_UserPostCode = "ShipToPostCode";
        public const string ShipToUserAddress_UserPostCode_PlaceHolder = "PostCode";
        public const string ShipToUserAddress_UserPostCode_DataLocalize = "PostCode";

        /// <summary>
        /// Country here has a placeholder and a key, unlike the id-only country fields of the
        /// alternative and guest groups.
        /// </summary>
        public const string ShipToUserAddress_CountryName = "ShipToCountry";
        public const string ShipToUserAddress_CountryName_PlaceHolder = "Country";
        public const string ShipToUserAddress_CountryName_DataLocalize = "Country";
        #endregion

        #region Checkout
        /// <summary>
        /// Guest BillTo Address COnst
        /// </summary>
        public const string GuestBillToAddress_CompanyName = "ModelInputBillingAddress.ShipToCompany";
        /// <summary>
        /// Guest billing fields sit under "ModelInputBillingAddress.". The company member is named
        /// ShipToCompany even in this billing group.
        /// </summary>
        public const string GuestBillToAddress_CompanyName_PlaceHolder = "Company";
        public const string GuestBillToAddress_CompanyName_DataLocalize = "Company";

        /// <summary>
        /// Guest billing has no contact name, telephone or email fields in this class; after
        /// company it goes straight to the address lines.
        /// </summary>
        public const string GuestBillToAddress_UserAdd1 = "ModelInputBillingAddress.UserAdd1";
        /// <summary>
        /// This is the same asterisked placeholder as the alternative group's first address line.
        /// </summary>
        public const string GuestBillToAddress_UserAdd1_PlaceHolder = "Address line 1*";
        public const string GuestBillToAddress_UserAdd1_DataLocalize = "Address Line 1";

        public const string GuestBillToAddress_UserAdd2 = "ModelInputBillingAddress.UserAdd2";
        public const string GuestBillToAddress_UserAdd2_PlaceHolder = "Address Line 2";
        public const string GuestBillToAddress_UserAdd2_DataLocalize = "Address Line 2";

        public const string GuestBillToAddress_UserAdd3 = "ModelInputBillingAddress.UserAdd3";
        public const string GuestBillToAddress_UserAdd3_PlaceHolder = "Address Line 3";
        public const string GuestBillToAddress_UserAdd3_DataLocalize = "Address Line 3";

        /// <summary>
        /// The City/Town placeholder and key pair matches the alternative group.
        /// </summary>
        public const string GuestBillToAddress_UserTown = "ModelInputBillingAddress.UserTown";
        public const string GuestBillToAddress_UserTown_PlaceHolder = "City";
        public const string GuestBillToAddress_UserTown_DataLocalize = "Town";

        public const string GuestBillToAddress_UserCounty = "ModelInputBillingAddress.UserCounty";
        public const string GuestBillToAddress_UserCounty_PlaceHolder = "County";
        public const string GuestBillToAddress_UserCounty_DataLocalize = "County";

        /// <summary>
        /// The two guest US post code names are the only values in this class that start with
        /// "Guest.". Here the middle part is "ModelInputBillingAddress.PostCode", not the NonUS
        /// "UserPostCode" member.
        /// </summary>
        public const string GuestBillToAddress_US_PostCode = "Guest.ModelInputBillingAddress.PostCode.False";
        public const string GuestBillToAddress_US_PostCode_PlaceHolder = "Postcode";
        public const string GuestBillToAddress_US_PostCode_DataLocalize = "Post Code";

        /// <summary>
        /// The NonUS billing name ends in "UserPostCode", matching the address-line members under
        /// this prefix.
        /// </summary>
        public const string GuestBillToAddress_NonUS_PostCode = "ModelInputBillingAddress.UserPostCode";
        public const string GuestBillToAddress_NonUS_PostCode_PlaceHolder = "Postcode";
        public const string GuestBillToAddress_NonUS_PostCode_DataLocalize = "Post Code";

        /// <summary>
        /// Country is an id with no placeholder or key, as in the alternative group.
        /// </summary>
        public const string GuestBillToAddress_CountryId = "ModelInputBillingAddress.CountryId";

        /// <summary>
        /// Guest ShipToAddress_UserAdd1
        /// </summary>
        public const string GuestShipToAddress_UserAdd1 = "ModelInputShipAddress.UserAdd1";
        /// <summary>
        /// Guest shipping fields sit under "ModelInputShipAddress." and, unlike guest billing,
        /// include no company field.
        /// </summary>
        public const string GuestShipToAddress_UserAdd1_PlaceHolder = "Address line 1*";
        public const string GuestShipToAddress_UserAdd1_DataLocalize = "Address Line 1";

        public const string GuestShipToAddress_UserAdd2 = "ModelInputShipAddress.UserAdd2";
        public const string GuestShipToAddress_UserAdd2_PlaceHolder = "Address line 2";
        public const string GuestShipToAddress_UserAdd2_DataLocalize = "Address Line 2";

        public const string GuestShipToAddress_UserAdd3 = "ModelInputShipAddress.UserAdd3";
        public const string GuestShipToAddress_UserAdd3_PlaceHolder = "Address line 3";
        public const string GuestShipToAddress_UserAdd3_DataLocalize = "Address Line 3";

        public const string GuestShipToAddress_UserTown = "ModelInputShipAddress.UserTown";
        public const string GuestShipToAddress_UserTown_PlaceHolder = "City";
        public const string GuestShipToAddress_UserTown_DataLocalize = "Town";

        public const string GuestShipToAddress_UserCounty = "ModelInputShipAddress.UserCounty";
        public const string GuestShipToAddress_UserCounty_PlaceHolder = "County";
        public const string GuestShipToAddress_UserCounty_DataLocalize = "County";

        /// <summary>
        /// The middle segment of this US name is "ModelInputShippingAddress", while the other guest
        /// shipping members use "ModelInputShipAddress".
        /// </summary>
        public const string GuestShipToAddress_US_PostCode = "Guest.ModelInputShippingAddress.PostCode.False";
        public const string GuestShipToAddress_US_PostCode_PlaceHolder = "Postcode";
        public const string GuestShipToAddress_US_PostCode_DataLocalize = "Post Code";

        /// <summary>
        /// It has the same "Postcode" placeholder and "Post Code" key as the US variant above.
        /// </summary>
        public const string GuestShipToAddress_NonUS_PostCode = "ModelInputShipAddress.UserPostCode";
        public const string GuestShipToAddress_NonUS_PostCode_PlaceHolder = "Postcode";
        public const string GuestShipToAddress_NonUS_PostCode_DataLocalize = "Post Code";

        /// <summary>
        /// This country field is an id only, as in guest billing.
        /// </summary>
        public const string GuestShipToAddress_CountryId = "ModelInputShipAddress.CountryId";

        #endregion

        #region Registeration (TeleSales)

        /// <summary>
        /// Telesalesregister BillingAddress
        /// </summary>
        public const string TelesalesRegister_BillTo_ContactName = "ModelInput.BillToBlock";
        /// <summary>
        /// The constant names say ContactName, but the values refer to a block: the input name is
        /// "ModelInput.BillToBlock" and the placeholder is "Block".
        /// </summary>
        public const string TelesalesRegister_BillTo_ContactName_PlaceHolder = "Block";
        /// <summary>
        /// Every registration DataLocalize value begins with "RegisterForm.", so none of them
        /// equals a key used by the other groups.
        /// </summary>
        public const string TelesalesRegister_BillTo_ContactName_DataLocalize = "RegisterForm.BillToBlock";

        /// <summary>
        /// Company maps to "ModelInput.BillToCompanyName", a CompanyName member, unlike the
        /// DeliveryName used by the editable groups.
        /// </summary>
        public const string TelesalesRegister_BillTo_CompanyName = "ModelInput.BillToCompanyName";
        public const string TelesalesRegister_BillTo_CompanyName_PlaceHolder = "Company Name";
        public const string TelesalesRegister_BillTo_CompanyName_DataLocalize = "RegisterForm.BillToCompanyName";

        /// <summary>
        /// The billing address lines have no BillTo infix ("ModelInput.UserAdd1"), while the
        /// shipping side below adds a "Shipping" infix.
        /// </summary>
        public const string TelesalesRegister_BillTo_UserAdd1 = "ModelInput.UserAdd1";
        public const string TelesalesRegister_BillTo_UserAdd1_PlaceHolder = "Address line 1*";
        public const string TelesalesRegister_BillTo_UserAdd1_DataLocalize = "RegisterForm.Billinig Address Line 1";

        public const string TelesalesRegister_BillTo_UserAdd2 = "ModelInput.UserAdd2";
        public const string TelesalesRegister_BillTo_UserAdd2_PlaceHolder = "Address line 2";
        public const string TelesalesRegister_BillTo_UserAdd2_DataLocalize = "RegisterForm.Billinig Address Line 2";

        public const string TelesalesRegister_BillTo_UserAdd3 = "ModelInput.UserAdd3";
        public const string TelesalesRegister_BillTo_UserAdd3_PlaceHolder = "Address line 3";
        public const string TelesalesRegister_BillTo_UserAdd3_DataLocalize = "RegisterForm.Billinig Address Line 3";

        /// <summary>
        /// The billing town placeholder is "Town", while the registration shipping town placeholder
        /// is "City".
        /// </summary>
        public const string TelesalesRegister_BillTo_UserTown = "ModelInput.UserTown";
        public const string TelesalesRegister_BillTo_UserTown_PlaceHolder = "Town";
        public const string TelesalesRegister_BillTo_UserTown_DataLocalize = "RegisterForm.Billinig Town";

        public const string TelesalesRegister_BillTo_UserCounty = "ModelInput.UserCounty";
        public const string TelesalesRegister_BillTo_UserCounty_PlaceHolder = "County";
        public const string TelesalesRegister_BillTo_UserCounty_DataLocalize = "RegisterForm.Billinig County";

        /// <summary>
        /// Here the US name is exactly the NonUS name plus ".False": "ModelInput.UserPostCode"
        /// becomes "ModelInput.UserPostCode.False".
        /// </summary>
        public const string TelesalesRegister_BillTo_US_PostCode = "ModelInput.UserPostCode.False";
        public const string TelesalesRegister_BillTo_US_PostCode_PlaceHolder = "Post Code";
        public const string TelesalesRegister_BillTo_US_PostCode_DataLocalize = "RegisterForm.Billinig Post Code";

        public const string TelesalesRegister_BillTo_NonUS_PostCode = "ModelInput.UserPostCode";
        /// <summary>
        /// The NonUS placeholder "Postal Code*" differs from the US placeholder "Post Code", while
        /// both variants share one key.
        /// </summary>
        public const string TelesalesRegister_BillTo_NonUS_PostCode_PlaceHolder = "Postal Code*";
        public const string TelesalesRegister_BillTo_NonUS_PostCode_DataLocalize = "RegisterForm.Billinig Post Code";

        /// <summary>
        /// The billing country member is UserCountryId, while the shipping one is
        /// ShippingCountryId.
        /// </summary>
        public const string TelesalesRegister_BillTo_CountryId = "ModelInput.UserCountryId";
        /// <summary>
        /// Telesalesregister ShippingAddressAddress
        /// </summary>
        public const string TelesalesRegister_ShipTo_ContactName = "ModelInput.ShipToBlock";
        /// <summary>
        /// The shipping side mirrors billing: the ContactName constants hold "Block" values, with
        /// ShipTo in place of BillTo.
        /// </summary>
        public const string TelesalesRegister_ShipTo_ContactName_PlaceHolder = "Block";
        public const string TelesalesRegister_ShipTo_ContactName_DataLocalize = "RegisterForm.ShipToBlock";

        public const string TelesalesRegister_ShipTo_CompanyName = "ModelInput.ShipToCompanyName";
        public const string TelesalesRegister_ShipTo_CompanyName_PlaceHolder = "Company Name";
        public const string TelesalesRegister_ShipTo_CompanyName_DataLocalize = "RegisterForm.ShipToCompanyName";

        /// <summary>
        /// Shipping address names add "Shipping" before the member, so billing
        /// "ModelInput.UserAdd1" corresponds to "ModelInput.ShippingUserAdd1".
        /// </summary>
        public const string TelesalesRegister_ShipTo_UserAdd1 = "ModelInput.ShippingUserAdd1";
        public const string TelesalesRegister_ShipTo_UserAdd1_PlaceHolder = "Address line 1*";
        public const string TelesalesRegister_ShipTo_UserAdd1_DataLocalize = "RegisterForm.Shipping Address Line 1";

        public const string TelesalesRegister_ShipTo_UserAdd2 = "ModelInput.ShippingUserAdd2";
        public const string TelesalesRegister_ShipTo_UserAdd2_PlaceHolder = "Address line 2";
        public const string TelesalesRegister_ShipTo_UserAdd2_DataLocalize = "RegisterForm.Shipping Address Line 2";

        public const string TelesalesRegister_ShipTo_UserAdd3 = "ModelInput.ShippingUserAdd3";
        public const string TelesalesRegister_ShipTo_UserAdd3_PlaceHolder = "Address line 3";
        public const string TelesalesRegister_ShipTo_UserAdd3_DataLocalize = "RegisterForm.Shipping Address Line 3";

        public const string TelesalesRegister_ShipTo_UserTown = "ModelInput.ShippingUserTown";
        public const string TelesalesRegister_ShipTo_UserTown_PlaceHolder = "City";
        public const string TelesalesRegister_ShipTo_UserTown_DataLocalize = "RegisterForm.Shipping Town";

        public const string TelesalesRegister_ShipTo_UserCounty = "ModelInput.ShippingUserCounty";
        public const string TelesalesRegister_ShipTo_UserCounty_PlaceHolder = "County";
        public const string TelesalesRegister_ShipTo_UserCounty_DataLocalize = "RegisterForm.Shipping County";

        /// <summary>
        /// The US name is the NonUS shipping name plus ".False".
        /// </summary>
        public const string TelesalesRegister_ShipTo_US_PostCode = "ModelInput.ShippingUserPostCode.False";
        public const string TelesalesRegister_ShipTo_US_PostCode_PlaceHolder = "Post Code";
        public const string TelesalesRegister_ShipTo_US_PostCode_DataLocalize = "RegisterForm.Shipping Post Code";

        public const string TelesalesRegister_ShipTo_NonUS_PostCode = "ModelInput.ShippingUserPostCode";
        public const string TelesalesRegister_ShipTo_NonUS_PostCode_PlaceHolder = "Postal Code*";
        public const string TelesalesRegister_ShipTo_NonUS_PostCode_DataLocalize = "RegisterForm.Shipping Post Code";

        public const string TelesalesRegister_ShipTo_CountryId = "ModelInput.ShippingCountryId";
        #endregion

        #region MY Account (Billing Address)

        /// <summary>
        /// The My Account groups pair each input name with a LabelText instead of a PlaceHolder.
        /// Each constant in this billing group has the same value as the MyAccountShipTo constant
        /// with the same suffix, starting with this "ModelInput.ShipToTelephone" name.
        /// </summary>
        public const string MyAccountBillTo_Telephone = "ModelInput.ShipToTelephone";
        public const string MyAccountBillTo_Telephone_LabelText = "Ship To Telephone";
        public const string MyAccountBillTo_Telephone_DataLocalize = "ShipToTelephone";

        /// <summary>
        /// Its label "Ship To MobileNo" differs from its key "Mobile Number", while the telesales
        /// alternative group uses "Mobile Number" for both.
        /// </summary>
        public const string MyAccountBillTo_MobileNumber = "ModelInput.ShipToMobileNo";
        public const string MyAccountBillTo_MobileNumber_LabelText = "Ship To MobileNo";
        public const string MyAccountBillTo_MobileNumber_DataLocalize = "Mobile Number";

        public const string MyAccountBillTo_EmailAddress = "ModelInput.ShipToEmailAddress";
        public const string MyAccountBillTo_EmailAddress_LabelText = "Ship To EmailAddress";
        public const string MyAccountBillTo_EmailAddress_DataLocalize = "ShipTo Email Address";

        /// <summary>
        /// This proof-of-delivery name has no ShipTo or BillTo infix, unlike the editable groups.
        /// </summary>
        public const string MyAccountBillTo_ProofOfDeliveryNotifcationEmailAddress = "ModelInput.ProofOfDeliveryNotifcationEmailAddress";
        public const string MyAccountBillTo_ProofOfDeliveryNotifcationEmailAddress_LabelText = "Proof of Delivery Email Address";
        public const string MyAccountBillTo_ProofOfDeliveryNotifcationEmailAddress_DataLocalize = "Proof of Delivery Email Address";

        /// <summary>
        /// From the address lines on, DataLocalize is listed before LabelText. Order has no effect
        /// on the values, and the key and label text are the same for each of these fields.
        /// </summary>
        public const string MyAccountBillTo_UserAdd1 = "ModelInput.Address1";
        public const string MyAccountBillTo_UserAdd1_DataLocalize = "Address Line 1";
        public const string MyAccountBillTo_UserAdd1_LabelText = "Address Line 1";

        public const string MyAccountBillTo_UserAdd2 = "ModelInput.Address2";
        public const string MyAccountBillTo_UserAdd2_DataLocalize = "Address Line 2";
        public const string MyAccountBillTo_UserAdd2_LabelText = "Address Line 2";

        public const string MyAccountBillTo_UserAdd3 = "ModelInput.Address3";
        public const string MyAccountBillTo_UserAdd3_DataLocalize = "Address Line 3";
        public const string MyAccountBillTo_UserAdd3_LabelText = "Address Line 3";

        public const string MyAccountBillTo_UserTown = "ModelInput.Town";
        public const string MyAccountBillTo_UserTown_DataLocalize = "Town";
        public const string MyAccountBillTo_UserTown_LabelText = "Town";

        public const string MyAccountBillTo_UserCounty = "ModelInput.County";
        public const string MyAccountBillTo_UserCounty_DataLocalize = "County";
        public const string MyAccountBillTo_UserCounty_LabelText = "County";

        /// <summary>
        /// The US name is the NonUS "ModelInput.PostCode" plus ".False".
        /// </summary>
        public const string MyAccountBillTo_US_PostCode = "ModelInput.PostCode.False";
        public const string MyAccountBillTo_US_PostCode_DataLocalize = "Post Code";
        public const string MyAccountBillTo_US_PostCode_LabelText = "Post Code";

        public const string MyAccountBillTo_NonUS_PostCode = "ModelInput.PostCode";
        public const string MyAccountBillTo_NonUS_PostCode_DataLocalize = "Post Code";
        public const string MyAccountBillTo_NonUS_PostCode_LabelText = "Post Code";

        /// <summary>
        /// Unlike the id-only country fields of other groups, this country id has a key and a
        /// label.
        /// </summary>
        public const string MyAccountBillTo_CountryId = "ModelInput.CountryId";
        public const string MyAccountBillTo_CountryId_DataLocalize = "Country";
        public const string MyAccountBillTo_CountryId_LabelText = "Country";

        #endregion

        #region MY Account (ShipTo Address Editable)

        /// <summary>
        /// Telesales ShipToAddress Editable
        /// </summary>
        public const string MyAccountShipTo_ContactName = "ModelInput.ShipToContact";
        /// <summary>
        /// The ship-to group adds contact and company, which the billing group lacks. Labels are
        /// spaced words ("Ship To Contact"), and keys are joined words ("ShipToContact").
        /// </summary>
        public const string MyAccountShipTo_ContactName_LabelText = "Ship To Contact";
        public const string MyAccountShipTo_ContactName_DataLocalize = "ShipToContact";

        /// <summary>
        /// The company member is ShipToCompany, the same last segment as
        /// GuestBillToAddress_CompanyName.
        /// </summary>
        public const string MyAccountShipTo_CompanyName = "ModelInput.ShipToCompany";
        public const string MyAccountShipTo_CompanyName_LabelText = "Ship To Company";
        public const string MyAccountShipTo_CompanyName_DataLocalize = "ShipToCompany";

        public const string MyAccountShipTo_Telephone = "ModelInput.ShipToTelephone";
        public const string MyAccountShipTo_Telephone_LabelText = "Ship To Telephone";
        public const string MyAccountShipTo_Telephone_DataLocalize = "ShipToTelephone";

        public const string MyAccountShipTo_MobileNumber = "ModelInput.ShipToMobileNo";
        public const string MyAccountShipTo_MobileNumber_LabelText = "Ship To MobileNo";
        public const string MyAccountShipTo_MobileNumber_DataLocalize = "Mobile Number";

        public const string MyAccountShipTo_EmailAddress = "ModelInput.ShipToEmailAddress";
        public const string MyAccountShipTo_EmailAddress_LabelText = "Ship To EmailAddress";
        public const string MyAccountShipTo_EmailAddress_DataLocalize = "ShipTo Email Address";

        public const string MyAccountShipTo_ProofOfDeliveryNotifcationEmailAddress = "ModelInput.ProofOfDeliveryNotifcationEmailAddress";
        public const string MyAccountShipTo_ProofOfDeliveryNotifcationEmailAddress_LabelText = "Proof of Delivery Email Address";
        public const string MyAccountShipTo_ProofOfDeliveryNotifcationEmailAddress_DataLocalize = "Proof of Delivery Email Address";

        /// <summary>
        /// The address names have no ShipTo infix ("ModelInput.Address1"), so the same strings
        /// appear in the My Account billing group.
        /// </summary>
        public const string MyAccountShipTo_UserAdd1 = "ModelInput.Address1";
        public const string MyAccountShipTo_UserAdd1_DataLocalize = "Address Line 1";
        public const string MyAccountShipTo_UserAdd1_LabelText = "Address Line 1";

        public const string MyAccountShipTo_UserAdd2 = "ModelInput.Address2";
        public const string MyAccountShipTo_UserAdd2_DataLocalize = "Address Line 2";
        public const string MyAccountShipTo_UserAdd2_LabelText = "Address Line 2";

        public const string MyAccountShipTo_UserAdd3 = "ModelInput.Address3";
        public const string MyAccountShipTo_UserAdd3_DataLocalize = "Address Line 3";
        public const string MyAccountShipTo_UserAdd3_LabelText = "Address Line 3";

        public const string MyAccountShipTo_UserTown = "ModelInput.Town";
        public const string MyAccountShipTo_UserTown_DataLocalize = "Town";
        public const string MyAccountShipTo_UserTown_LabelText = "Town";

        public const string MyAccountShipTo_UserCounty = "ModelInput.County";
        public const string MyAccountShipTo_UserCounty_DataLocalize = "County";
        public const string MyAccountShipTo_UserCounty_LabelText = "County";

        /// <summary>
        /// The US variant again equals the NonUS name plus ".False".
        /// </summary>
        public const string MyAccountShipTo_US_PostCode = "ModelInput.PostCode.False";
        public const string MyAccountShipTo_US_PostCode_DataLocalize = "Post Code";
        public const string MyAccountShipTo_US_PostCode_LabelText = "Post Code";

        public const string MyAccountShipTo_NonUS_PostCode = "ModelInput.PostCode";
        public const string MyAccountShipTo_NonUS_PostCode_DataLocalize = "Post Code";
        public const string MyAccountShipTo_NonUS_PostCode_LabelText = "Post Code";

        public const string MyAccountShipTo_CountryId = "ModelInput.CountryId";
        public const string MyAccountShipTo_CountryId_DataLocalize = "Country";
        public const string MyAccountShipTo_CountryId_LabelText = "Country";

        #endregion

        #region MY Account (Telesales ShipToAddress Editable)

        /// <summary>
        /// Telesales ShipToAddress Editable
        /// </summary>
        public const string TelesalesAlternativeAddress_ContactName = "NewToContactName";
        /// <summary>
        /// Telesales alternative names use a bare "NewTo" prefix with no "ModelInput." part. Its
        /// keys for contact, company and telephone match the My Account ship-to keys.
        /// </summary>
        public const string TelesalesAlternativeAddress_ContactName_DataLocalize = "ShipToContact";
        public const string TelesalesAlternativeAddress_ContactName_LabelText = "Ship To Contact";

        /// <summary>
        /// Company maps to "NewToDeliveryName", following the DeliveryName member of the editable
        /// groups.
        /// </summary>
        public const string TelesalesAlternativeAddress_CompanyName = "NewToDeliveryName";
        public const string TelesalesAlternativeAddress_CompanyName_DataLocalize = "ShipToCompany";
        public const string TelesalesAlternativeAddress_CompanyName_LabelText = "Ship To Company";

        public const string TelesalesAlternativeAddress_Telephone = "NewToTelephone";
        public const string TelesalesAlternativeAddress_Telephone_DataLocalize = "ShipToTelephone";
        public const string TelesalesAlternativeAddress_Telephone_LabelText = "Ship To Telephone";

        /// <summary>
        /// The label and the key are both "Mobile Number" here, unlike the My Account label "Ship
        /// To MobileNo".
        /// </summary>
        public const string TelesalesAlternativeAddress_MobileNumber = "NewToMobileNo";
        public const string TelesalesAlternativeAddress_MobileNumber_DataLocalize = "Mobile Number";
        public const string TelesalesAlternativeAddress_MobileNumber_LabelText = "Mobile Number";

        /// <summary>
        /// The label and the key are both "ShipTo Email Address", the key string shared with the
        /// other email fields.
        /// </summary>
        public const string TelesalesAlternativeAddress_EmailAddress = "NewToEmailAddress";
        public const string TelesalesAlternativeAddress_EmailAddress_DataLocalize = "ShipTo Email Address";
        public const string TelesalesAlternativeAddress_EmailAddress_LabelText = "ShipTo Email Address";

        public const string TelesalesAlternativeAddress_ProofOfDeliveryNotifcationEmailAddress = "NewToProofOfDeliveryNotifcationEmailAddress";
        public const string TelesalesAlternativeAddress_ProofOfDeliveryNotifcationEmailAddress_DataLocalize = "Proof of Delivery Email Address";
        public const string TelesalesAlternativeAddress_ProofOfDeliveryNotifcationEmailAddress_LabelText = "Proof of Delivery Email Address";

        /// <summary>
        /// The address lines use short names, "NewToAdd1" through "NewToAdd3", rather than the
        /// UserAdd or Address forms of other groups.
        /// </summary>
        public const string TelesalesAlternativeAddress_UserAdd1 = "NewToAdd1";
        public const string TelesalesAlternativeAddress_UserAdd1_DataLocalize = "Address Line 1";
        public const string TelesalesAlternativeAddress_UserAdd1_LabelText = "Address Line 1";

        public const string TelesalesAlternativeAddress_UserAdd2 = "NewToAdd2";
        public const string TelesalesAlternativeAddress_UserAdd2_DataLocalize = "Address Line 2";
        public const string TelesalesAlternativeAddress_UserAdd2_LabelText = "Address Line 2";

        public const string TelesalesAlternativeAddress_UserAdd3 = "NewToAdd3";
        public const string TelesalesAlternativeAddress_UserAdd3_DataLocalize = "Address Line 3";
        public const string TelesalesAlternativeAddress_UserAdd3_LabelText = "Address Line 3";

        public const string TelesalesAlternativeAddress_UserTown = "NewToTown";
        public const string TelesalesAlternativeAddress_UserTown_DataLocalize = "Town";
        /// <summary>
        /// This label ends in " :" with a space before the colon, as does the county label. No
        /// other label in this group has one.
        /// </summary>
        public const string TelesalesAlternativeAddress_UserTown_LabelText = "Town :";

        public const string TelesalesAlternativeAddress_UserCounty = "NewToCounty";
        public const string TelesalesAlternativeAddress_UserCounty_DataLocalize = "County";
        public const string TelesalesAlternativeAddress_UserCounty_LabelText = "County :";

        /// <summary>
        /// The US name is just "PostCode.False", with no "NewTo" prefix, so it is not the NonUS
        /// name plus a suffix.
        /// </summary>
        public const string TelesalesAlternativeAddress_US_PostCode = "PostCode.False";
        public const string TelesalesAlternativeAddress_US_PostCode_DataLocalize = "Post Code";
        public const string TelesalesAlternativeAddress_US_PostCode_LabelText = "Postcode";

        public const string TelesalesAlternativeAddress_NonUS_PostCode = "NewToPostCode";
        public const string TelesalesAlternativeAddress_NonUS_PostCode_DataLocalize = "Post Code";
        /// <summary>
        /// The label "Postcode" is one word, while the key "Post Code" is two.
        /// </summary>
        public const string TelesalesAlternativeAddress_NonUS_PostCode_LabelText = "Postcode";

        /// <summary>
        /// This country id has a key and a label, like the My Account groups, rather than being
        /// id-only.
        /// </summary>
        public const string TelesalesAlternativeAddress_CountryId = "NewToCountryId";
        public const string TelesalesAlternativeAddress_CountryId_DataLocalize = "Country";
        public const string TelesalesAlternativeAddress_CountryId_LabelText = "Country";
        #endregion

    }

}
