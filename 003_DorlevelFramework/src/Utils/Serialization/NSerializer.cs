using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Dorlevel.Framework.Utils.Serialization
{
    /// <summary>
    /// Serializer class shortcuts
    /// </summary>
    public class NSerializer
    {
        /// <summary>
        /// Binary serializer instance
        /// </summary>
        public static INSerialization Binary { get { return NSingleton<NBinSerialization>.Instance(); } }
        /// <summary>
        /// JSON serializer instance
        /// </summary>
        public static INSerialization JSON { get { return NSingleton<NJSONSerialization>.Instance(); } }
        /// <summary>
        /// JSON Light serializer instance
        /// </summary>
        public static INSerialization JSONLight { get { return NSingleton<NJSONSerializationLight>.Instance(); } }
        /// <summary>
        /// JSON Simple serializer instance
        /// </summary>
        public static INSerialization JSONSimple { get { return NSingleton<NJSONSerializationSimple>.Instance(); } }
        /// <summary>
        /// BSON serializer instance
        /// </summary>
        public static INSerialization BSON { get { return NSingleton<NBSONSerialization>.Instance(); } }
        /// <summary>
        /// DataContract serializer
        /// </summary>
        public static INSerialization DC { get { return NSingleton<NDataContractSerialization>.Instance(); } }
    }
}
