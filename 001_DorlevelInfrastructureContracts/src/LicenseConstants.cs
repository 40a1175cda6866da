namespace Dorlevel.Infrastructure.Contracts
{
    /// <summary>
    /// Namespace of the licence server's service, data and message contracts.
    /// </summary>
    public static class LicenseConstants
    {
        public const string DorlevelServerNamespace = "http://www.dorlevel.example/License/Server";
    }

    public static class ServiceConstants
    {
        public const string NAMESPACE = LicenseConstants.DorlevelServerNamespace;
    }
}
