/*
 * Records one transaction against an installation. It inherits every package, version, user-count
 * and module field of InstallMasDTO and adds a cancel flag, an order code, a date and a detail id.
 * Under both serializers the inherited members are written first and these four follow. The class
 * is sealed, so no further contract derives from it.
 */
namespace Dorlevel.Infrastructure.Contracts.DTO
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [DataContract(Namespace = "http://www.dorlevel.example/License/Server", Name = "installTra")]
    [System.Xml.Serialization.XmlTypeAttribute("installTra", Namespace = "http://www.dorlevel.example/License/Server")]
    public sealed class InstallTraDTO : InstallMasDTO
    {

        /// <summary>
        /// Defaults to false, so a transaction counts as not canceled unless the flag is set.
        /// </summary>
        private bool canceledField;

        private string orderCodeField;

        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        private System.DateTime dateField;

        /// <summary>
        /// A long, unlike the int ids inherited from the base record.
        /// </summary>
        private long detailIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("canceled")]
        [DataMember(Name = "canceled")]
        public bool Canceled
        {
            get
            {
                return this.canceledField;
            }
            set
            {
                this.canceledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orderCode")]
        [DataMember(Name = "orderCode")]
        public string OrderCode
        {
            get
            {
                return this.orderCodeField;
            }
            set
            {
                this.orderCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date")]
        [DataMember(Name = "date")]
        public System.DateTime Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("detailId")]
        [DataMember(Name = "detailId")]
        public long DetailId
        {
            get
            {
                return this.detailIdField;
            }
            set
            {
                this.detailIdField = value;
            }
        }
    }
}
