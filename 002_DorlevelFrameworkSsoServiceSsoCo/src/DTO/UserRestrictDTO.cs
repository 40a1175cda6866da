/*
 * Represents one user restriction row for display and transfer: target app, company, branch, user
 * or group, a start to end window with a repeat type, the All flags, and who recorded it and when.
 * Each coded value has a separate Text property that whoever builds the DTO fills in. The
 * read-only helpers have no DataMember attribute, so data contract serialization skips them and
 * the receiving side recomputes them locally.
 */
using System;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// client diger uygulamalar tarafindan kullanilir.
    /// </summary>
    [DataContract]
    public class UserRestrictDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int AppId { get; set; }
        [DataMember]
        public string AppName { get; set; }

        [DataMember]
        public int UsageType { get; set; }
        [DataMember]
        public string UsageTypeText { get; set; }

        [DataMember]
        public string Company { get; set; }
        [DataMember]
        public string BranchCode { get; set; }
        [DataMember]
        public string BranchName { get; set; }

        [DataMember]
        public int? SsoUserId { get; set; }
        [DataMember]
        public string SsoUserName { get; set; }

        [DataMember]
        public int? GroupId { get; set; }
        [DataMember]
        public string GroupCode { get; set; }
        [DataMember]
        public string GroupName { get; set; }
        
        public string DefinedName
        {
            // When UsageType equals Group (1) the group name is returned; for any other value,
            // including User (0) and AllUsers (2), SsoUserName is returned.
            get { return this.UsageType == (int)RestrictUsageType.Group ? GroupName : SsoUserName; }
        }
        [DataMember]
        public RestrictRepeatType RestrictRepeatType { get; set; }
        [DataMember]
        public string RestrictRepeatTypeText { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        /// <summary>
        /// The short date and time strings follow the current thread culture, so the same StartDate
        /// can yield different text on machines with different regional settings.
        /// </summary>
        public string StartDateOnly { get { return this.StartDate.ToShortDateString(); } }
        public string StartTimeOnly { get { return this.StartDate.ToShortTimeString(); } }   
        [DataMember]
        public DateTime EndDate { get; set; }
        public string EndDateOnly { get { return this.EndDate.ToShortDateString(); } }
        public string EndTimeOnly{ get { return this.EndDate.ToShortTimeString(); } }   
        [DataMember]
        public bool AllCompanies { get; set; }
        [DataMember]
        public string AllCompaniesText { get; set; }
        [DataMember]
        public bool AllUsers { get; set; }
        [DataMember]
        public string AllUsersText { get; set; }        
        [DataMember]
        public bool AllBranches { get; set; }
        [DataMember]
        public string AllBranchesText { get; set; }

        [DataMember]
        public int RecordSsoUserId { get; set; }
        [DataMember]
        public DateTime RecordDate { get; set; }
    }
}
