using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Utils.Serialization
{
    /// <summary>
    /// DataContractSerializer helper
    /// </summary>
    internal class NDataContractSerialization : NSerializationBase<NDataContractSerialization>
    {
        /// <summary>
        /// Serializes an object to string by using DataContractSerializer
        /// </summary>
        /// <typeparam name="TObjectType">Object type to serialize</typeparam>
        /// <param name="objToSerialize">Object to serialize</param>
        /// <returns>String value of serialized object</returns>
        public override string Serialize<TObjectType>(TObjectType objToSerialize)
        {
            if (objToSerialize.NotAssigned()) return string.Empty;
            DataContractSerializer serializer = new DataContractSerializer(typeof(TObjectType));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, objToSerialize);
                stream.Position = 0;
                return stream.StreamToStr();
            }
        }
        /// <summary>
        /// Serializes an object to string by using DataContractSerializer
        /// <exception cref="MethodAccessException">MethodAccessException for this implementation. Always thrown</exception>
        /// </summary>
        /// <param name="objToSerialize">Object to serialize</param>
        /// <returns>String value of serialized object</returns>
        public override string Serialize(object objToSerialize)
        {
            throw new MethodAccessException(string.Format("{0} sınıfı için Generic tipli Serialize metodu kullanılmalıdır.", this.GetType().Name));
        }

        /// <summary>
        /// Deserializes string to an object by using DataContractSerializer
        /// </summary>
        /// <typeparam name="ReturnType">Deserialized object as return type</typeparam>
        /// <param name="streamedObj">String to deserialize</param>
        /// <returns>Deserialized object as ReturnType specified type</returns>
        public override ReturnType Deserialize<ReturnType>(string streamedObj)
        {
            if (streamedObj.NotAssigned()) return default(ReturnType);
            using (MemoryStream stream = streamedObj.StrToStream())
            {
                using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream,
                    new XmlDictionaryReaderQuotas { MaxStringContentLength = int.MaxValue, MaxArrayLength = int.MaxValue, MaxBytesPerRead = int.MaxValue, MaxDepth = int.MaxValue, MaxNameTableCharCount = int.MaxValue }))
                {
                    try
                    {
                        var serializer = new DataContractSerializer(typeof(ReturnType));
                        return (ReturnType)serializer.ReadObject(reader, true);
                    }
                    finally
                    {
                        reader.Close();
                        stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Deserializes string to an object by using DataContractSerializer.
        /// This is not supported in this class( DataContractSerialization)
        /// </summary>
        /// <param name="streamedObj">String to deserialize</param>
        /// <remarks> Not supported for this class</remarks>
        /// <returns>Deserialized object</returns>
        /// <exception cref="System.NotSupportedException"></exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override object Deserialize(string streamedObj)
        {
            throw new NotSupportedException();
        }
    }
}
