/*
 * Carries one login session's data under a data contract. It holds user identity and credentials,
 * login and last-activity times, and CPU usage readings. It also holds process and application
 * ids, client machine details and several flags. Every stored property is a DataMember, while
 * FromWings is computed from AppName and is not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class LoginDTO
    {
        [DataMember()]
        public int UserId { get; set; }

        [DataMember()]
        public string UId { get; set; }

        [DataMember()]
        public string Username { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string Password { get; set; }

        [DataMember()]
        public DateTime LoginDate { get; set; }

        [DataMember()]
        public DateTime LastActivityDate { get; set; }

        [DataMember()]
        public string CPUUsageNow { get; set; }

        [DataMember()]
        public string CPUUsageBefore { get; set; }

        [DataMember()]
        public int Pid { get; set; }

        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public string AppName { get; set; }

        [DataMember()]
        public bool IsAuthenticated { get; set; }

        [DataMember()]
        public string UserSid { get; set; }

        [DataMember()]
        public string RemoteSessionName { get; set; }

        /// <summary>
        /// PasswordEncrypted and IsHash are separate flags that travel with Password, and nothing
        /// in this type reads them.
        /// </summary>
        [DataMember()]
        public bool PasswordEncrypted { get; set; }

        [DataMember()]
        public string ComputerName { get; set; }

        [DataMember()]
        public string IpAddress { get; set; }

        [DataMember()]
        public string AppVersion { get; set; }

        [DataMember()]
        public bool IsHash { get; set; }

        [DataMember()]
        public bool IsRest { get; set; }

        [DataMember()]
        public int UserType { get; set; }

        /// <summary>
        /// True only when AppName is non-empty and matches one of the three names below, ignoring
        /// case. For example, "ndiweb" gives true, while null, an empty string or any other name
        /// gives false. Because it is read-only and has no DataMember, each side recomputes it from
        /// the AppName it received.
        /// </summary>
        public bool FromWings
        {
            get 
            { 
                return !(String.IsNullOrEmpty(this.AppName) || (!AppName.Equals("EphesusWeb", StringComparison.InvariantCultureIgnoreCase) && !AppName.Equals("NETDEMIRWEB", StringComparison.InvariantCultureIgnoreCase) && !AppName.Equals("NDIWEB", StringComparison.InvariantCultureIgnoreCase))); 
            }
        }

        [DataMember()]
        public string Company { get; set; }

        [DataMember()]
        public string BranchCode { get; set; }

        [DataMember()]
        public bool LogUsage { get; set; }

        [DataMember()]
        public int GroupCode { get; set; }
    }
}
