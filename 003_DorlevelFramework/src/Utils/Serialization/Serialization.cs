/*
 * Base classes for string serializers that are exposed as singletons through NSingleton and
 * INSerialization, plus a BinaryFormatter implementation. The two-parameter base caches one
 * serializer per closed generic type in a static concurrent dictionary. NBinSerialization turns an
 * object into a string through a MemoryStream and the StreamToStr extension, and turns it back
 * with StrToStream.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Collections.Concurrent;

using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Serialization
{
    internal abstract class NSerializationBase<instanceType> : NSingleton<instanceType>, INSerialization where instanceType : INSerialization, new()
    {
        public abstract string Serialize<TObjectType>(TObjectType objToSerialize);
        public abstract string Serialize(object objToSerialize);
        public abstract ReturnType Deserialize<ReturnType>(string streamedObj);
        public abstract object Deserialize(string streamedObj);
        /// <summary>
        /// Subclasses that do not override DefaultBinder throw NotImplementedException on both get
        /// and set.
        /// </summary>
        public virtual SerializationBinder DefaultBinder { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    internal abstract class NSerializationBase<instanceType, serializerType> : NSerializationBase<instanceType> where instanceType : INSerialization, new()
    {
        protected abstract serializerType CreateSerializer();

        /// <summary>
        /// Being static in a generic class, there is one dictionary per instanceType and
        /// serializerType pair, each keyed by the instance type's name.
        /// </summary>
        static ConcurrentDictionary<string, serializerType> serDict = new ConcurrentDictionary<string, serializerType>();

        private string ItemKey()
        {
            return "NSerialization_" + typeof(instanceType).Name;
        }

        protected serializerType GetSerializer()
        {
            serializerType serializer = default(serializerType);
            string key = ItemKey();
            // Two threads that miss at the same time may each create a serializer; TryAdd keeps
            // only the first, and each caller returns the one it created.
            if (!serDict.TryGetValue(key, out serializer))
            {
                serializer = CreateSerializer();
                serDict.TryAdd(key, serializer);
            }

            return serializer;
        }
    }

    internal class NBinSerialization : NSerializationBase<NBinSerialization, System.Runtime.Serialization.Formatters.Binary.BinaryFormatter>
    {
        protected override System.Runtime.Serialization.Formatters.Binary.BinaryFormatter CreateSerializer()
        {
            return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        }

        public override string Serialize<TObjectType>(TObjectType objToSerialize)
        {
            return Serialize((object)objToSerialize);
        }

        public override string Serialize(object objToSerialize)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                try
                {
                    // Builds a fresh formatter through CreateSerializer on every call.
                    var serializer = CreateSerializer();
                    serializer.Serialize(stream, objToSerialize);
                    return stream.StreamToStr();
                }
                finally
                {
                    stream.Close();
                }
            }
        }

        public override ReturnType Deserialize<ReturnType>(string streamedObj)
        {
            return (ReturnType)Deserialize(streamedObj);
        }

        /// <summary>
        /// Expects a string that StrToStream turns back into the bytes StreamToStr produced; the
        /// generic overload casts the result and throws InvalidCastException on a type mismatch.
        /// </summary>
        public override object Deserialize(string streamedObj)
        {
            using (MemoryStream stream = streamedObj.StrToStream())
            {
                try
                {
                    var serializer = CreateSerializer();
                    return serializer.Deserialize(stream);
                }
                finally
                {
                    stream.Close();
                }
            }
        }
    }
}
