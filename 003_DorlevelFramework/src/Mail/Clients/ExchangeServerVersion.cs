namespace Dorlevel.Framework.Mail.Clients
{
    /// <summary>
    /// Microsoft Exchange Server versions; the members match the Exchange Web Services API's version enum.
    /// </summary>
    public enum ExchangeServerVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013,
        Exchange2013_SP1
    }
}
