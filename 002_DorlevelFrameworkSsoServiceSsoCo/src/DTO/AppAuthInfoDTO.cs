/*
 * Bundles an array of KullanpDTO records with three string fields under one data contract. All
 * four properties are DataMembers, and Serializable also allows runtime serialization of the type.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.Serialization;


namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    [Serializable()]
    public class AppAuthInfoDTO
    {
        [DataMember()]
        public KullanpDTO[] KullanpDTOs { get; set; }

        [DataMember()]
        public string DisplayFields { get; set; }

        [DataMember()]
        public string GroupFields { get; set; }

        [DataMember()]
        public string MappingValidationMessage { get; set; }
    }
}
