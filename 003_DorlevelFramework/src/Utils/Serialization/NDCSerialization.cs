using System;
using System.IO;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Utils.Serialization
{
    [Obsolete("Not used anymore. Use NSerializer.DC instead if possible", false)]
    public static class NDCSerialization
    {
        /// <summary>
        /// Serializes an object to string by using DataContractSerializer
        /// </summary>
        /// <typeparam name="T">Serialized class type</typeparam>
        /// <param name="objToSerialize">The object that will be serialized</param>
        /// <returns>XML string of serialized object</returns>
        public static string Serialize<T>(T objToSerialize)
        {

            using (var stream = new MemoryStream())
            {
                try
                {
                    var serializer = new DataContractSerializer(typeof(T));
                    serializer.WriteObject(stream, objToSerialize);
                    return stream.StreamToStr();
                }
                finally
                {
                    stream.Close();
                }

            }
        }

        /// <summary>
        /// Deserializes string to an object by using DataContractSerializer
        /// </summary>
        /// <typeparam name="T">Deserialized class type</typeparam>
        /// <param name="serializedObject">String to deserialize</param>
        /// <returns>Deserialized object</returns>
        public static T Deserialize<T>(string serializedObject)
        {
            var quotas = new XmlDictionaryReaderQuotas()
            {
                MaxStringContentLength = int.MaxValue,
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
            };
            using (var stream = serializedObject.StrToStream())
            {
                using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, quotas))
                {
                    try
                    {
                        var serializer = new DataContractSerializer(typeof(T));
                        return (T)serializer.ReadObject(reader, true);
                    }
                    finally
                    {
                        reader.Close();
                        stream.Close();
                    }
                }
            }
        }
    }
}
