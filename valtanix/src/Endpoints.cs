using System.Configuration;

namespace valtanix
{
    /// <summary>
    /// Addresses of the hotel's server, the SMS API and the network checks, from the program's
    /// settings (App.config).
    /// </summary>
    public static class Endpoints
    {
        public static readonly string Server = ConfigurationManager.AppSettings["ServerUrl"];
        public static readonly string Sms = ConfigurationManager.AppSettings["SmsApiUrl"];
        public static readonly string NetworkCheck = ConfigurationManager.AppSettings["NetworkCheckUrl"];
        public static readonly string PingHost = ConfigurationManager.AppSettings["PingHost"];
    }
}
