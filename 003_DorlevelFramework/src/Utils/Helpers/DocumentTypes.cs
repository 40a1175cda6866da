/*
 * Converts between the NDocumentTypes enum and comma-separated strings of its numeric IDs. With no
 * selection, DocumentTypeListtoString returns every ID joined by commas. With a selection, it
 * returns the names of the selected types, each followed by a semicolon.
 * CheckIsFileTypeinParamList checks a file's extension against a selected ID list in the same
 * comma format.
 */
using System;
using System.Linq;
using System.IO;

namespace Dorlevel.Framework.Utils.Helpers
{
    public class DocumentTypes
    {
        public static char FILETYPE_PARSER = ',';
        public static char FILEDESC_PARSER = ';';

        private NDocumentTypes _NDocumentTypes;
        public NDocumentTypes NDocumentTypes
        {
            get { return _NDocumentTypes; }
            set { _NDocumentTypes = value; }
        }

        private String _DisplayName;
        public String DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Passing null makes DocumentTypeListtoString take its all-IDs branch.
        /// </summary>
        static public String GetAllDocumentTypeID()
        {
            return DocumentTypeListtoString(null);
        }

        static public String GetSelectedDocumentTypeDescription(String val)
        {
            return DocumentTypeListtoString(val);
        }

        /// <summary>
        /// Returns true only when the extension, stripped of its dot and uppercased, equals the
        /// uppercased name of an enum member whose numeric ID is in the list; e.g. "report.PDF"
        /// with "1,17" matches pdf (17). A null or empty ID list always gives false.
        /// </summary>
        static public bool CheckIsFileTypeinParamList(string fileName, string fSelectedFileIDs)
        {
            string[] lstSelectedFTypes = null;

            // Varsa Seçilmiş filtre lstesini parse et
            if (fSelectedFileIDs != null && fSelectedFileIDs.Length > 0)
            {
                lstSelectedFTypes = fSelectedFileIDs.Split(FILETYPE_PARSER);
            }

            // For a name with no extension, Path.GetExtension gives "", which matches no enum
            // name.
            String fileEX = Path.GetExtension(fileName).Replace(".", "").ToUpper();

            bool searchResult = false;
            var doctypes = Enum.GetValues(typeof(NDocumentTypes)) as NDocumentTypes[];
            if (doctypes != null)
            {
                foreach (var dt in doctypes)
                {
                    // Contains compares whole strings, so an entry with padding such as " 17"
                    // never matches ID 17.
                    if (lstSelectedFTypes != null && lstSelectedFTypes.Contains(Convert.ToString((int)dt)))
                    {
                        if (dt.ToString().ToUpper().CompareTo(fileEX) == 0)
                        {
                            searchResult = true;
                            break;
                        }
                    }
                }
            }

            return searchResult;
        }

        static private String DocumentTypeListtoString(String val)
        {
            string[] lstSelectedFTypes = null;

            // Varsa Seçilmiş filtre lstesini parse et
            if (val != null && val.Length > 0)
            {
                lstSelectedFTypes = val.Split(FILETYPE_PARSER);
            }

            String result = "";

            var doctypes = Enum.GetValues(typeof(NDocumentTypes)) as NDocumentTypes[];
            if (doctypes != null)
            {
                foreach (var dt in doctypes)
                {
                    if (lstSelectedFTypes != null && lstSelectedFTypes.Contains(Convert.ToString((int)dt)))
                    {
                        // Names follow enum order, not input order; e.g. "9,2" gives "docx;txt;",
                        // ending with a trailing semicolon.
                        result += dt.ToString() + FILEDESC_PARSER;
                    }
                    else if (lstSelectedFTypes == null) // acceptedFileTypes null ise tüm dosyalar seçili demektir.
                    {
                        // The comma goes only between IDs, so null input yields "1,2,...,19" with
                        // no leading separator.
                        if (result.CompareTo("") != 0)
                            result += FILETYPE_PARSER + Convert.ToString((int)dt);
                        else result += Convert.ToString((int)dt);
                    }
                }
            }

            return result;
        }

    }

    public enum NDocumentTypes
    {
        doc = 1,
        docx = 2,
        log = 3,
        msg = 4,
        odt = 5,
        pages = 6,
        rtf = 7,
        tex = 8,
        txt = 9,
        csv = 10,
        xlsx = 11,
        pps = 12,
        ppt = 13,
        pptx = 14,
        sdf = 15,
        xml = 16,
        pdf = 17,
        xlr = 18,
        xls = 19,
    }
}
