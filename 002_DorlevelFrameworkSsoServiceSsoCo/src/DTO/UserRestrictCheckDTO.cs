/*
 * Carries the core fields of a date and time restriction: whom it targets (user, group, company,
 * branch or the All flags), the usage type as a plain int, and a start and end date with a repeat
 * type. It is a reduced form of UserRestrictDTO, without its display texts or audit fields.
 */
using System;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract]
    public class UserRestrictCheckDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public int UsageType { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string BranchCode { get; set; }

        [DataMember]
        public int? SsoUserId { get; set; }

        [DataMember]
        public int? GroupId { get; set; }
               
        [DataMember]
        public RestrictRepeatType RestrictRepeatType { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public bool AllCompanies { get; set; }

        [DataMember]
        public bool AllUsers { get; set; }

        [DataMember]
        public bool AllBranches { get; set; }
    }
}
