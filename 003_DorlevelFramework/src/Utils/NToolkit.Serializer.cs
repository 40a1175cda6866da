/*
 * Converts objects to and from binary, XML and JSON. The binary overloads for byte arrays and
 * files wrap a stream and funnel into the stream overloads, which use NBinarySerializer. XML goes
 * through XmlSerializer as UTF-8 text, and JSON through Newtonsoft.Json with settings rebuilt on
 * each call and ClassTypeConverter registered. BaseSerilizableTypes is a process-wide list filled
 * through AddBaseSerializableType.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data;
using Dorlevel.Framework.Utils.Serialization.Converters;
using System.Text;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public static class Serializer
        {
            public enum SerializationVersion { BINARY, XML }

            /// <summary>
            /// Contains compares Type objects, so a type is held once however often it is
            /// registered.
            /// </summary>
            internal static readonly List<Type> BaseSerilizableTypes;

            static Serializer() => BaseSerilizableTypes = new List<Type>();

            public static void AddBaseSerializableType(Type t)
            {
                if (!BaseSerilizableTypes.Contains(t))
                {
                    BaseSerilizableTypes.Add(t);
                }
            }

            /// <summary>
            /// Writes at the stream's current position and leaves the stream open for the caller.
            /// </summary>
            public static void BinarySerializeEntity<T>(T entity, Stream stream)
            {
                var serializer = new Dorlevel.Framework.Utils.Serialization.NBinarySerializer();
                serializer.Serialize(stream, entity);
            }

            /// <summary>
            /// ToArray copies every written byte regardless of the position.
            /// </summary>
            public static byte[] BinarySerializeEntity<T>(T entity)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BinarySerializeEntity(entity, stream);
                    stream.Seek(0, SeekOrigin.Begin);

                    var data = stream.ToArray();
                    stream.Close();

                    return data;
                }
            }

            /// <summary>
            /// FileMode.Create replaces any existing file.
            /// </summary>
            public static void BinarySerializeEntity<T>(T entity, string fileLocation)
            {
                using (FileStream stream = new FileStream(fileLocation, FileMode.Create, FileAccess.Write))
                {
                    BinarySerializeEntity(entity, stream);
                    stream.Close();
                }
            }

            /// <summary>
            /// Reads from the current position; the cast throws InvalidCastException when the
            /// stored object is not a T.
            /// </summary>
            public static T BinaryDeserializeEntity<T>(Stream stream)
            {
                var serializer = new Dorlevel.Framework.Utils.Serialization.NBinarySerializer();
                return (T)serializer.Deserialize(stream);
            }

            /// <summary>
            /// Copies the bytes into a fresh stream and rewinds it, since the reader starts at the
            /// current position.
            /// </summary>
            public static T BinaryDeserializeEntity<T>(byte[] data)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(data, 0, data.Length);

                    stream.Seek(0, SeekOrigin.Begin);
                    var entity = BinaryDeserializeEntity<T>(stream);
                    stream.Close();

                    return entity;
                }
            }

            public static T BinaryDeserializeEntity<T>(string fileLocation)
            {
                using (FileStream stream = new FileStream(fileLocation, FileMode.Open, FileAccess.Read))
                {
                    T entity = BinaryDeserializeEntity<T>(stream);
                    stream.Close();

                    return entity;
                }
            }

            /// <summary>
            /// Uses the runtime type, so a derived instance serializes as itself, and a null entity
            /// throws at GetType. The generic overload below uses typeof(T), so a derived instance
            /// there must be listed in extraTypes or XmlSerializer throws
            /// InvalidOperationException.
            /// </summary>
            public static string XmlSerialize(object entity, Type[] extraTypes = null)
            {
                using (var ms = new MemoryStream())
                {
                    var serializer = new XmlSerializer(entity.GetType(), extraTypes);
                    serializer.Serialize(ms, entity);
                    ms.Seek(0, SeekOrigin.Begin);

                    var buffer = new byte[ms.Length];
                    ms.Read(buffer, 0, (int)ms.Length);

                    // GetString keeps any byte order mark the writer emitted as a leading U+FEFF
                    // character; XmlDeserialize encodes it back to bytes, which the reader
                    // accepts.
                    var xml = Encoding.UTF8.GetString(buffer);

                    ms.Close();

                    return xml;
                }
            }

            public static string XmlSerialize<T>(T entity, Type[] extraTypes = null)
            {
                using (var ms = new MemoryStream())
                {
                    var serializer = new XmlSerializer(typeof(T), extraTypes);
                    serializer.Serialize(ms, entity);
                    ms.Seek(0, SeekOrigin.Begin);

                    var buffer = new byte[ms.Length];
                    ms.Read(buffer, 0, (int)ms.Length);

                    var xml = Encoding.UTF8.GetString(buffer);

                    ms.Close();

                    return xml;
                }
            }

            /// <summary>
            /// The file is created or truncated first and closed in finally, so a failed
            /// serialization leaves a partial file.
            /// </summary>
            public static void XmlSerialize<T>(string fileName, T entity, Type[] extraTypes = null)
            {
                var storage = new FileStream(fileName, FileMode.Create, FileAccess.Write);

                try
                {
                    var serializer = new XmlSerializer(typeof(T), extraTypes);
                    serializer.Serialize(storage, entity);
                }
                finally
                {
                    storage.Close();
                }
            }

            public static T XmlDeserialize<T>(string xml, Type[] extraTypes)
            {
                return (T)XmlDeserialize(typeof(T), xml, extraTypes);
            }

            public static T XmlDeserialize<T>(Stream stream, Type[] extraTypes)
            {
                return (T)XmlDeserialize(typeof(T), stream, extraTypes);
            }

            /// <summary>
            /// Re-encodes the string as UTF-8 bytes and reads them from the start.
            /// </summary>
            public static object XmlDeserialize(Type type, string xml, Type[] extraTypes)
            {
                using (var ms = new MemoryStream())
                {
                    var buffer = Encoding.UTF8.GetBytes(xml);
                    var serializer = new XmlSerializer(type, extraTypes);

                    ms.Write(buffer, 0, buffer.Length);
                    ms.Seek(0, SeekOrigin.Begin);

                    var obj = serializer.Deserialize(ms);

                    ms.Close();

                    return obj;
                }
            }

            /// <summary>
            /// Reads from the current position and leaves the stream open.
            /// </summary>
            public static object XmlDeserialize(Type type, Stream stream, Type[] extraTypes)
            {
                var serializer = new XmlSerializer(type, extraTypes);

                return serializer.Deserialize(stream);
            }

            /// <summary>
            /// TypeNameHandling.Objects writes a $type property for each object and honours it when
            /// reading, so text serialized with the flag needs it on deserialization to restore
            /// concrete types.
            /// </summary>
            public static class JSON
            {
                public static string Serialize(object objToSerialize, bool typeNameHandling = false)
                {
                    var settings = new Newtonsoft.Json.JsonSerializerSettings();

                    if (typeNameHandling)
                    {
                        settings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects;
                    }

                    settings.Converters = new List<Newtonsoft.Json.JsonConverter>() { new ClassTypeConverter() };

                    return Newtonsoft.Json.JsonConvert.SerializeObject(objToSerialize,settings);
                }

                public static T Deserialize<T>(string streamedObj, bool typeNameHandling = false)
                {
                    var settings = new Newtonsoft.Json.JsonSerializerSettings();

                    if (typeNameHandling)
                    {
                        settings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects;
                    }

                    settings.Converters = new List<Newtonsoft.Json.JsonConverter>() { new ClassTypeConverter() };

                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(streamedObj, settings);
                }

                public static object Deserialize(string streamedObj, bool typeNameHandling = false)
                {
                    var settings = new Newtonsoft.Json.JsonSerializerSettings();

                    if (typeNameHandling)
                    {
                        settings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects;
                    }

                    settings.Converters = new List<Newtonsoft.Json.JsonConverter>() { new ClassTypeConverter() };

                    // Without a target type, objects come back as Json.NET JObject, JArray or
                    // primitive values unless type names are read.
                    return Newtonsoft.Json.JsonConvert.DeserializeObject(streamedObj, settings);
                }
            }
        }
    }
}
