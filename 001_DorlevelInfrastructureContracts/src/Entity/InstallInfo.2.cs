namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System.Runtime.Serialization;

    [DataContract(Name = "install", Namespace = "http://www.vendor.example/License")]
    public class InstallInfo
    {
        [DataMember(Name = "userName")]
        public string UserName { get; set; }
        [DataMember(Name = "desc")]
        public string Desc { get; set; }
    }
}
