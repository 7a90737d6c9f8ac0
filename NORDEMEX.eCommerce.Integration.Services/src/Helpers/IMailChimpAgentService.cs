namespace NORDEMEX.eCommerce.Integration.Services.Helpers
{
    /// <summary>
    /// Gives the database settings of the client that a MailChimp agent call is made for.
    /// </summary>
    public interface IMailChimpAgentService
    {
        DBConfigurationModel GetDBConfiguration(string Client_Url);
    }
}
