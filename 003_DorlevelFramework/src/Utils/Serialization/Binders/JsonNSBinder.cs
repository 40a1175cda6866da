/*
 * Lets Json.NET redirect a serialized type name to a different type during deserialization. Each
 * JsonNSBindingDef matches one assembly and type name pair to a replacement type. JsonNSBinder
 * asks every definition and falls back to the default binder when none matches.
 */
using System;
using System.Linq;

using Newtonsoft.Json.Serialization;

using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Serialization.Binders
{
    public class JsonNSBindingDef
    {
        private string fFromAssembly;
        private string fFromType;
        private Type fToType;

        public JsonNSBindingDef()
        {
            FromAssembly = string.Empty;
            FromType = string.Empty;
            ToType = null;
        }

        public string FromAssembly
        {
            get { return fFromAssembly; }
            set { fFromAssembly = value; }
        }

        public string FromType
        {
            get { return fFromType; }
            set { fFromType = value; }
        }

        public Type ToType
        {
            get { return fToType; }
            set { fToType = value; }
        }

        /// <summary>
        /// Returns ToType only when all three properties are assigned and both names match exactly,
        /// ordinal and case-sensitive; being virtual, a subclass can replace the match rule.
        /// </summary>
        public virtual Type GetNewType(string assemblyName, string typeName)
        {
            if (FromAssembly.NotAssigned() || FromType.NotAssigned() || ToType.NotAssigned()) return null;
            return FromAssembly.Equals(assemblyName) && FromType.Equals(typeName) ? ToType : null;
        }
    }

    public class JsonNSBinder : DefaultSerializationBinder
    {
        private readonly JsonNSBindingDef[] fBindings;

        public JsonNSBinder(params JsonNSBindingDef[] bindings)
        {
            fBindings = bindings;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            //Find in bindings
            var toType = fBindings.Select(b => b.GetNewType(assemblyName, typeName)).ToList();
            toType.RemoveAll(t => t.NotAssigned());
            // When several definitions match, the last one in the constructor's argument order
            // wins.
            return toType.IsEmpty() ? base.BindToType(assemblyName, typeName) : toType.LastOrDefault();
        }
    }




}
