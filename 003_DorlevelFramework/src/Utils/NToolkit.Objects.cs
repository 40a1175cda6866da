/*
 * Makes deep copies by serializing an object graph into memory with BinaryFormatter and reading it
 * back. Clone only adds a cast, and every object in the graph must be serializable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public static class Objects
        {
            public static T Clone<T>(T entity) where T : class
            {
                return (T)CloneObject(entity);
            }

            public static object CloneObject(object entity)
            {
                var formatter = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream())
                {
                    formatter.Serialize(ms, entity);
                    // Rewinds to the start so Deserialize reads what was just written.
                    ms.Seek(0, SeekOrigin.Begin);

                    object cloned = formatter.Deserialize(ms);

                    ms.Close();

                    return cloned;
                }
            }
        }
    }
}
