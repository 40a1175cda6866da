using System;
using System.IO;
using System.Runtime.Serialization.Formatters;
using Dorlevel.Framework.Utils.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;

namespace Dorlevel.Framework.Utils.Serialization
{
    /// <summary>
    /// BSON serialization for .NET 4.0
    /// </summary>
    internal class NBSONSerialization : NSerializationBase<NBSONSerialization, JsonSerializer>
    {
        /// <summary>
        /// Gets a new serializer implementation specific to  ISerialization implementation
        /// </summary>
        /// <returns></returns>
        protected override JsonSerializer CreateSerializer()
        {
            return new JsonSerializer()
            {
                TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple,
                TypeNameHandling = TypeNameHandling.All
            };
        }

        /// <summary>
        /// Serializes an object to format for serialization
        /// </summary>
        /// <typeparam name="TObjectType">Type of object to serialize</typeparam>
        /// <param name="objToSerialize">Object to serialize</param>
        /// <returns>Object serialized as string</returns>
        public override string Serialize<TObjectType>(TObjectType objToSerialize)
        {
            return Serialize((object)objToSerialize);
        }

        /// <summary>
        /// Serializes an object to format for serialization
        /// </summary>
        /// <param name="objToSerialize">Object to serialize</param>
        /// <returns>Object serialized as string</returns>
        public override string Serialize(Object objToSerialize)
        {
            using (var mstream = new MemoryStream())
            {
                var bsonWriter = new BsonWriter(mstream);
                GetSerializer().Serialize(bsonWriter, objToSerialize);
                bsonWriter.Flush();
                return mstream.StreamToStr();
            }
        }

        /// <summary>
        /// Deserializes from format for serialization using the Serializer engine
        /// </summary>
        /// <typeparam name="ReturnType">Return type of deserialized object</typeparam>
        /// <param name="streamedObj">Object to deserialize as string</param>
        /// <returns>Deserialized object</returns>
        public override ReturnType Deserialize<ReturnType>(string streamedObj)
        {
            return (ReturnType)Deserialize(streamedObj);
        }

        /// <summary>
        /// Deserializes from format for serialization using the Serializer engine
        /// </summary>
        /// <param name="streamedObj">Object to deserialize as string</param>
        /// <returns>Deserialized object</returns>
        public override Object Deserialize(string streamedObj)
        {
            using (var mstream = streamedObj.StrToStream())
            {
                mstream.Seek(0, SeekOrigin.Begin);
                return GetSerializer().Deserialize(new BsonReader(mstream));
            }

        }
    }
}
