/*
 * Response returning one SsoUpdaterApplicationDTO, the single-item counterpart to the list in
 * RefreshUpdaterApplicationResponse.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response.Updater
{
    [DataContract]
    public class UpdaterApplicationOperationResponse : BaseResponse
    {
        [DataMember]
        public SsoUpdaterApplicationDTO SsoUpdaterApplicationDTO { get; set; }
    }
}
