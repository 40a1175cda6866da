using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using Newtonsoft.Json;

namespace Dorlevel.Framework.Utils.Serialization
{
    /// <summary>
    /// A static JSON serialization helper
    /// </summary>
    [Obsolete("Not used anymore. Use NSerializer.JSON instead if possible", false)]
    public static class NJsonSerializer
    {
        /// <summary>
        /// Serializes member fields of Objects in a list
        /// </summary>
        /// <typeparam name="T">The class type of the object that list contains</typeparam>
        /// <param name="list">The List to serialize</param>
        /// <param name="fieldsToSerialize">Names of public fields which must be serialized</param>
        /// <returns>A string including serialized object</returns>
        public static string Serialize<T>(ICollection<T> list, IList<string> fieldsToSerialize)
        {
            var sb = new System.Text.StringBuilder();
            using (Newtonsoft.Json.JsonWriter writer = new Newtonsoft.Json.JsonTextWriter(new StringWriter(sb)))
            {
                writer.WriteStartArray();
                foreach (var item in list)
                {
                    writer.WriteStartObject();
                    foreach (var fieldToSerialize in fieldsToSerialize)
                    {
                        writer.WritePropertyName(fieldToSerialize);
                        writer.WriteValue(DataBinder.Eval(item, fieldToSerialize));
                    }
                    writer.WriteEndObject();
                }
                writer.WriteEnd();
                return sb.ToString();
            }
        }
    }
}
