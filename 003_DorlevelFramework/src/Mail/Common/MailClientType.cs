namespace Dorlevel.Framework.Mail.Common
{
    /// <summary>
    /// Mail client used for sending
    /// </summary>
    public enum MailClientType
    {
        DefaultMailClient = 0,
        ExchangeClient = 1
    }
}
