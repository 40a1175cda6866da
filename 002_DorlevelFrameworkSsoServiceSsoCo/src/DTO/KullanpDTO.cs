/*
 * Joins the fields of the User region with those of the SSO region under one data contract. The
 * User region holds company, branch, user number, name, password and row guid fields. The SSO
 * region holds the SSO user id, the application, selection flags, group fields and contact fields.
 * Every property is a DataMember, and Serializable also allows runtime serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    [Serializable()]
    public class KullanpDTO
    {
        #region User
        [DataMember()]
        public string Company { get; set; }

        [DataMember()]
        public int BranchCode { get; set; }

        [DataMember()]
        public string BranchName { get; set; }

        [DataMember()]
        public int UserNo { get; set; }

        [DataMember()]
        public string UserName { get; set; }

        [DataMember()]
        public string NameSurname { get; set; }

        [DataMember()]
        public string Password { get; set; }

        /// <summary>
        /// This flag travels next to Password, but nothing in this type reads it or changes
        /// Password.
        /// </summary>
        [DataMember()]
        public bool IsPasswordDecrypted { get; set; }

        [DataMember()]
        public string RowGuid { get; set; }
        #endregion

        #region SSO

        [DataMember()]
        public int SsoUserId { get; set; }

        [DataMember()]
        public string SsoUser { get; set; }

        [DataMember()]
        public string AppName { get; set; }

        [DataMember()]
        public int AppId { get; set; }

        [DataMember()]
        public bool Selected { get; set; }

        [DataMember()]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Nullable, unlike the other flags here, so null can travel as a third state besides true
        /// and false.
        /// </summary>
        [DataMember()]
        public bool? SirketAdmin { get; set; }

        [DataMember()]
        public bool LimitedInternetUser { get; set; }

        [DataMember()]
        public string EmailAdress { get; set; }

        [DataMember()]
        public string GroupCode { get; set; }

        [DataMember()]
        public string GroupName { get; set; }

        [DataMember()]
        public string DomainUsername { get; set; }

        [DataMember()]
        public string CardId { get; set; }
        /// <summary>
        /// This attribute still applies to MobilePhone below despite the blank line, so MobilePhone
        /// is a data member like the rest.
        /// </summary>
        [DataMember()]

        public string MobilePhone { get; set; }
        #endregion
    }

}
