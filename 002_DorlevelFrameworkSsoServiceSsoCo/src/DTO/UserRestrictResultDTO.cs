/*
 * Returns a restriction window as start and end date-times together with a message text, with no
 * logic of its own.
 */
using System;
using System.Xml.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// UserRestrict temel bilgiler.
    /// </summary>
    [DataContract]
    public class UserRestrictResultDTO
    {
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
