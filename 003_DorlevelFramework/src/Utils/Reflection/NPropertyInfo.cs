/*
 * Holds a property's name and type, as built by the accessor classes and returned from their
 * GetPropertyInfo.
 */
using System;

namespace Dorlevel.Framework.Utils.Reflection
{
    public class NPropertyInfo
    {
        private string fName;
        private Type fPropertyType;

        public string Name
        {
            get { return fName; }
            set { fName = value; }
        }

        public Type PropertyType
        {
            get { return fPropertyType; }
            set { fPropertyType = value; }
        }
    }
}
