using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    /// <summary>
    /// Element type DorlevelRegistryDTO must be serializable as a data contract.
    /// </summary>
    [DataContract]
    public class GetDorlevelRegistryResponse : BaseResponse
    {
        /// <summary>
        /// This is null when the service sets nothing.
        /// </summary>
        [DataMember]
        public DorlevelRegistryDTO[] DorlevelRegistryDtos { get; set; }
    }
}
