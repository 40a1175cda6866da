using System.Runtime.Serialization;

namespace Dorlevel.Framework.Utils.Serialization
{
    /// <summary>
    /// Common surface of the serializers that NSerializer hands out
    /// </summary>
    public interface INSerialization
    {
        string Serialize<TObjectType>(TObjectType objToSerialize);
        string Serialize(object objToSerialize);
        ReturnType Deserialize<ReturnType>(string streamedObj);
        object Deserialize(string streamedObj);
        SerializationBinder DefaultBinder { get; set; }
    }
}
