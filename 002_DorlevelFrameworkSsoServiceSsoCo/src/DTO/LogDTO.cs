/*
 * Describes one log entry under a data contract. Two sets of SSO user fields coexist: SsoUserId,
 * SsoUsername and SsoUserInfo, and the Log-prefixed LogSsoUserId, LogSsoUsername and
 * LogSsoUserInfo. This lets two user identities be recorded per entry. BranchCode is a string
 * here, and LogType is a plain int rather than an enum.
 */
using System;
using System.Runtime.Serialization;


namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class LogDTO
    {
        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public string Company { get; set; }

        [DataMember()]
        public string BranchCode { get; set; }

        [DataMember()]
        public int SsoUserId { get; set; }

        [DataMember()]
        public string SsoUserInfo { get; set; }

        [DataMember()]
        public string SsoUsername { get; set; }

        [DataMember()]
        public string LogDescription { get; set; }

        [DataMember()]
        public int LogSsoUserId { get; set; }

        [DataMember()]
        public string LogSsoUsername { get; set; }

        [DataMember()]
        public string LogSsoUserInfo { get; set; }

        [DataMember()]
        public DateTime LogDate { get; set; }

        [DataMember()]
        public int LogType { get; set; }
    }
}
