/*
 * An attribute carrying a storage name and a Serialize flag, which the constructor sets to true.
 * It declares no AttributeUsage, so the inherited default lets it be placed on any target.
 */
using System;

namespace Dorlevel.Framework.Settings
{
    public class NSettingSerializeAttribute : Attribute
    {
        public bool Serialize;
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public NSettingSerializeAttribute(string Name)
        {
            this.Name = Name;
            Serialize = true;
        }
    }
}
