/*
 * Wraps Newtonsoft's JsonConvert in a serializer whose behaviour is fixed by one
 * JsonSerializerSettings object, built once in the constructor and reused by every call. The three
 * subclasses differ only in the two constructor flags they pass. These flags choose whether
 * non-public members are included and whether type names are written into the JSON.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using Dorlevel.Framework.Utils.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Dorlevel.Framework.Utils.Serialization
{
    #region JSON Generic Serialization Helper Class
    internal class NJSONSerializationBase<T> : NSerializationBase<T> where T : INSerialization, new()
    {
        public NJSONSerializationBase()
            : this(false)
        {
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so jss already exists when the
        /// body configures it.
        /// </summary>
        private JsonSerializerSettings jss = new JsonSerializerSettings();

        protected NJSONSerializationBase(bool publicPropOnly, bool handleObjectNames = true)
        {
            if (!publicPropOnly)
            {
                DefaultContractResolver resolver = new DefaultContractResolver();
                // The |= operator keeps the resolver's default flags and adds NonPublic, so
                // non-public members are serialized as well as public ones.
                resolver.DefaultMembersSearchFlags |= BindingFlags.NonPublic;
                jss.ContractResolver = resolver;
            } 
            if (handleObjectNames)
            {
                // The Objects setting writes a $type entry for object values. On deserialization,
                // that entry lets the result be created as the recorded concrete type.
                jss.TypeNameHandling = TypeNameHandling.Objects;
                jss.TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple;
            }
            else jss.TypeNameHandling = TypeNameHandling.None;
        }

        public override SerializationBinder DefaultBinder
        {
            get { return jss.Assigned() ? jss.Binder : null; }
            set { if (jss.Assigned()) jss.Binder = value; }
        }

        public override string Serialize<TObjectType>(TObjectType objToSerialize)
        {
            // Casting to object makes this call the non-generic overload, so both overloads
            // produce the same output.
            return Serialize((object)objToSerialize);
        }

        public override string Serialize(Object objToSerialize)
        {
            return JsonConvert.SerializeObject(objToSerialize, this.jss);
        }

        public override ReturnType Deserialize<ReturnType>(string streamedObj)
        {
            return JsonConvert.DeserializeObject<ReturnType>(streamedObj, this.jss);
        }

        public override Object Deserialize(string streamedObj)
        {
            return JsonConvert.DeserializeObject(streamedObj, this.jss);
        }
    }
    #endregion JSON Generic Serialization Helper Class

    #region NJSONSerialization
    internal class NJSONSerialization : NJSONSerializationBase<NJSONSerialization>
    {
        /// <summary>
        /// This variant includes non-public members and writes type names.
        /// </summary>
        public NJSONSerialization() : base(false, true) { }
    }
    #endregion

    #region NJSONSerializationLight
    internal class NJSONSerializationLight : NJSONSerializationBase<NJSONSerializationLight>
    {
        public NJSONSerializationLight() : base(true, true) { }
    }
    #endregion

    #region NJSONSerializationSimple
    internal class NJSONSerializationSimple : NJSONSerializationBase<NJSONSerializationSimple>
    {
        /// <summary>
        /// This variant uses public members only and writes no type names.
        /// </summary>
        public NJSONSerializationSimple() : base(true, false) { }
    }
    #endregion

}
