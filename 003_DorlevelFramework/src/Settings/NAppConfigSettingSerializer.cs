/*
 * Stores a settings object as an appSettings-shaped XML file and reads it back. Serialize flattens
 * the object through the base class's GetValues into key/value pairs, wraps them in
 * AppConfig/AppConfigItem and writes them with XmlSerializer. Deserialize reads the same file,
 * creates a fresh instance of the settings type and hands the string pairs to SetValues, which
 * converts each one back to its property type. The file holds an appSettings root with one add
 * element per key.
 */
namespace Dorlevel.Framework.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Configuration;
    using System.IO;
    using Dorlevel.Framework.Utils.Extensions;

    /// <summary>
    /// App.config için gerekli serializasyon işlerini yapan class.
    /// System.Configuration.ConfigurationManager kullanılmayarak
    /// .Net uyumluluk sıkıntıları ortadan kalktı.
    /// </summary>
    public class NAppConfigSettingSerializer : NSettingsSerializer
    {
        /// <summary>
        /// Path that Serialize writes and Deserialize reads; it is fixed at construction, so both
        /// directions always use the same file.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        public NAppConfigSettingSerializer(Type type, string fileName)
            : base(type)
        {
            this._fileName = fileName;
        }

        /// <summary>
        /// Setting nesnesini verilen yere serialize eder
        /// </summary>
        /// <param name="settings"></param>
        public override void Serialize(NSettingsBase settings)
        {
            //
            List<KeyValuePair<string, object>> values = this.GetValues(settings);

            // Dotnet uyumsuzluk sıkıntısı için 
            AppConfig conf = new AppConfig();
            //
            foreach (var item in values)
            {
                // Every value is stored as text: an enum becomes its member name, and DateTime
                // values arrive already formatted as strings by GetValue.
                conf.Items.Add(
                    new AppConfigItem
                    {
                        Key = item.Key,
                        Value = item.Value.ToString()
                    }
                );
            }

            // Dizinin olmadığı durumları kontrol etmek gerekli.
            if (Path.GetDirectoryName(_fileName).Assigned() && !Directory.Exists(Path.GetDirectoryName(_fileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(_fileName));

            //
            using (XmlWriter xmlWriter = XmlWriter.Create(_fileName))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AppConfig));
                XmlSerializerNamespaces nameSpace = new XmlSerializerNamespaces();
                // Registering the empty prefix suppresses the xsi and xsd namespace declarations
                // XmlSerializer would otherwise put on the root element.
                nameSpace.Add(String.Empty, String.Empty);
                serializer.Serialize(xmlWriter, conf, nameSpace);

                xmlWriter.Flush();
                xmlWriter.Close();
            }
        }

        /// <summary>
        /// Serialize edilen app.config deki setting nesnesini geri dönderir.
        /// </summary>
        /// <returns></returns>
        public override NSettingsBase Deserialize()
        {
            AppConfig conf = null;
            using (XmlReader xmlReader = XmlReader.Create(_fileName))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AppConfig));
                conf = (AppConfig)serializer.Deserialize(xmlReader);
            }

            //Setting nesnesi
            NSettingsBase settings = (NSettingsBase)Activator.CreateInstance(this._settingType);
            //
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            // Values stay strings here; properties absent from the file keep whatever the settings
            // type's parameterless constructor assigned, because SetValues only touches keys it
            // receives.
            foreach (var item in conf.Items)
            {
                values.Add(new KeyValuePair<string, object>(item.Key, item.Value));
            }
            //
            this.SetValues(settings, values);
            return settings;
        }

        /// <summary>
        /// App.config dosyası içeriğini temsil edecek class 
        /// </summary>
        [XmlRoot("appSettings")]
        public class AppConfig
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public AppConfig()
            {
                // The list is created up front so Serialize can add items to it without a null
                // check.
                this.Items = new List<AppConfigItem>();
            }

            /// <summary>
            /// Dosyadaki app.config item'ı
            /// </summary>
            [XmlElement("add")]
            public List<AppConfigItem> Items { get; set; }
        }

        /// <summary>
        /// One add element of the file; Key and Value map to its key and value attributes, so any
        /// file of the same shape can be read back.
        /// </summary>
        public class AppConfigItem
        {
            [XmlAttribute("key")]
            public string Key { get; set; }

            [XmlAttribute("value")]
            public string Value { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            public AppConfigItem()
            {
            }
        }
    }
}
