using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using static Dorlevel.Framework.Utils.NToolkit;

namespace Dorlevel.Framework.Utils.Serialization
{
    /// <summary>
    /// Binary Serialization Helper Class.
    /// </summary>
    [Obsolete("Not used anymore. Use NSerializer.Binary instead if possible", false)]
    public class NBinarySerializer : SerializationBinder
    {
        BinaryFormatter formatter;

        /// <summary>
        /// Creates a new instance of the Binary Serializer class.
        /// </summary>
        public NBinarySerializer()
        {
            formatter = new BinaryFormatter
            {
                Binder = this
            };
        }

        /// <summary>
        /// Deserializes an object from a stream.
        /// </summary>
        /// <param name="serializationStream">Stream of serialization.</param>
        /// <returns>Serialized data.</returns>
        public object Deserialize(Stream serializationStream)
        {
            try
            {
                return formatter.Deserialize(serializationStream);
            }
            catch (Exception ex)
            {
                throw new Exception("Object could not be deserialized with default binary formatter", ex);
            }
        }

        /// <summary>
        /// Deserializes an object from the provided buffer.
        /// </summary>
        /// <param name="data">Serialized data</param>
        /// <returns>Deserialized object</returns>
        public object DeserializeObject(byte[] data)
        {

            using (var stream = new MemoryStream(data))
            {
                try
                {
                    return formatter.Deserialize(stream);
                }
                catch (Exception ex)
                {
                    throw new Exception("Object could not be deserialized with default binary formatter", ex);
                }
            }
        }

        /// <summary>
        /// Serializes an object to a stream.
        /// </summary>
        /// <param name="serializationStream">Stream to serialize to.</param>
        /// <param name="entity">Object to serialize.</param>
        public void Serialize(Stream serializationStream, object entity)
        {
            try
            {
                formatter.Serialize(serializationStream, entity);
            }
            catch (Exception ex)
            {
                throw new Exception("Object could not be serialized with default binary formatter", ex);
            }
        }

        /// <summary>
        /// Serializes an object and returns the serialized data.
        /// </summary>
        /// <param name="entity">Object to serialize.</param>
        /// <returns>Serialized object.</returns>
        public byte[] SerializeObject(object entity)
        {
            using (var stream = new MemoryStream())
            {
                try
                {
                    formatter.Serialize(stream, entity);
                    return stream.ToArray();
                }
                catch (Exception ex)
                {
                    throw new Exception("Object could not be serialized with default binary formatter", ex);
                }
            }
        }

        /// <summary>
        /// BindToName override
        /// </summary>
        /// <param name="serializedType"></param>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = null;
            typeName = null;

            if (serializedType == null)
                return;

            if (serializedType.BaseType != null)
                foreach (var item in Serializer.BaseSerilizableTypes)
                {
                    if (item.IsAssignableFrom(serializedType))
                    {
                        assemblyName = serializedType.BaseType.Assembly.FullName;
                        typeName = serializedType.BaseType.FullName;
                        return;
                    }
                }

            base.BindToName(serializedType, out assemblyName, out typeName);
        }

        /// <summary>
        /// BindToType override
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override Type BindToType(string assemblyName, string typeName)
        {
            return Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
        }
    }
}
