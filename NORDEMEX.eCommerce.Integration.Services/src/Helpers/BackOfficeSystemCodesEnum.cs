namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// System configuration types under "ERP System Setup" / "Back Office System Codes".
    /// </summary>
    public static class BackOfficeSystemCodesEnum
    {
        public const string BackOfficeSystemCodes = "Back Office System Codes";
    }
}
