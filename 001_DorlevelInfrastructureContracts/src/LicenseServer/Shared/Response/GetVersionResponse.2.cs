using System;
using System.Runtime.Serialization;

namespace LicenseServer.Shared.Response
{
    [DataContract(Name = "getVersionResponse", Namespace = "http://schemas.example/License/Server")]
    public sealed class GetVersionResponse : Dorlevel.Infrastructure.Contracts.Response.BaseResponse
    {
        [DataMember(Name = "version")]
        public string Version { get; set; }
    }
}
