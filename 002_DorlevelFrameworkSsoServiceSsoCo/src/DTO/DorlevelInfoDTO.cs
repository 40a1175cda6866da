using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// Anahtar Degeri Tasimak icin DTO
    /// </summary>
    [DataContract]
    public class DorlevelInfoDTO
    {
        /// <summary>
        /// Generic key and value pair; neither member is checked for null or duplicates here.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
