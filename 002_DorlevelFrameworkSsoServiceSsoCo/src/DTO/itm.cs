/*
 * Holds one item with four string values and an int code, each behind an explicit private backing
 * field. Every property is a DataMember for data contracts and an XmlAttribute for XmlSerializer,
 * so all five are written as attributes of the element rather than as child elements. The private
 * fields carry no attributes and travel only through their properties.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class itm
    {

        private string valDescField;

        private string valField;

        private string typeField;

        private string descField;

        /// <summary>
        /// Defaults to 0, so an item whose code was never set still serializes a code attribute of
        /// 0.
        /// </summary>
        private int codeField;

        [DataMember()]
        [XmlAttributeAttribute()]
        public string valDesc
        {
            get
            {
                return this.valDescField;
            }
            set
            {
                this.valDescField = value;
            }
        }

        [DataMember()]
        [XmlAttributeAttribute()]
        public string val
        {
            get
            {
                return this.valField;
            }
            set
            {
                this.valField = value;
            }
        }

        [DataMember()]
        [XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [DataMember()]
        [XmlAttributeAttribute()]
        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }

        [DataMember()]
        [XmlAttributeAttribute()]
        public int code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }
    }
}
