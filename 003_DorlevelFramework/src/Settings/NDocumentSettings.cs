/*
 * Holds the document settings, a file-type list and a maximum file size, each marked with an
 * NSetting attribute that gives its category, description and serialization key. The constructor
 * sets FileMaxSize to 10, which matches the attribute's DefaultValue, while FileType stays null
 * until it is assigned.
 */
using Dorlevel.Framework.Utils.Helpers;

namespace Dorlevel.Framework.Settings
{
    public class NDocumentSettings : NSettingsBase
    {
        private string _FileType;
        [NSetting(NSettingType.Default, Category = "İzleme", Description = "Desteklenen Dosya Tipleri", SerializeName = "ndocument.fileType", DisplayName = "Desteklenen Dosya Tipleri")]
        public string FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }

        private int _FileMaxSize;
        [NSetting(NSettingType.Default, Category = "İzleme", Description = "Maksimum dosya boyutu", SerializeName = "ndocument.filemaxsize", DisplayName = "Maks. Dosya Boyutu", DefaultValue="10")]
        public int FileMaxSize
        {
            get { return _FileMaxSize; }
            set { _FileMaxSize = value; }
        }

        public NDocumentSettings()
            : base()
        {
            FileMaxSize = 10;
        }
    }
}
