/*
 * Names of core tables, each paired with the name of its primary key column. The basket header and
 * history header tables both key on OrderId, and each of the other three has its own key column.
 */
namespace NORDEMEX.eCommerce.CustomFields.Consts
{
    public static class CoreTable
    {
        public const string BasketHeader = "User_Order_Basket_Header_Details";
        public const string PK_BasketHeader = "OrderId";

        public const string HistoryHeader = "User_Order_History_Header_Details";
        public const string PK_HistoryHeader = "OrderId";

        public const string Accounts = "Accounts";
        public const string PK_Accounts = "AccountId";

        public const string All_Countries = "All_Countries";
        public const string PK_All_Countries = "CountryId";

        public const string All_Currencies = "All_Currencies";
        public const string PK_All_Currencies = "CurrencyId";
    }
}
