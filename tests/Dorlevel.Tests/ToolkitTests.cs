/*
 * Exercises the helper groups reached through NToolkit (security, encoding, formatting,
 * validation, zip and file system), plus the localization and document-type helpers, by calling
 * each helper with fixed input and comparing the result with a known value. Tests that touch the
 * disk work inside a TempFolder that is disposed at the end of its using block. Culture-dependent
 * checks run inside a CultureScope, so number formatting sees a chosen culture.
 */
using System;
using System.IO;
using Dorlevel.Framework.Utils;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.Utils.Helpers;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Dorlevel.Tests
{
    public class ToolkitTests
    {
        [Fact]
        public void DesRoundTripAndEmptyInput()
        {
            // The encrypted text must differ from the input and decrypt back to it; both
            // directions reject null and empty input with ArgumentNullException instead of
            // returning an empty string.
            var encrypted = NToolkit.Security.DESEncrypt("Gizli metin 123");

            Assert.NotEqual("Gizli metin 123", encrypted);
            Assert.Equal("Gizli metin 123", NToolkit.Security.DESDecrypt(encrypted));
            Assert.Throws<ArgumentNullException>(() => NToolkit.Security.DESEncrypt(null));
            Assert.Throws<ArgumentNullException>(() => NToolkit.Security.DESEncrypt(string.Empty));
            Assert.Throws<ArgumentNullException>(() => NToolkit.Security.DESDecrypt(null));
            Assert.Throws<ArgumentNullException>(() => NToolkit.Security.DESDecrypt(string.Empty));
        }

        [Fact]
        public void Md5CheckSumOfFileAndStream()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("abc.txt", "abc");

                // The expected value is the well-known MD5 digest of the three bytes "abc",
                // written as hyphen-separated upper-case hex pairs; the file overload and the
                // stream overload must agree.
                Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", NToolkit.Security.MD5CheckSum(file));
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", NToolkit.Security.MD5CheckSum(stream));
            }
        }

        [Fact]
        public void DorlevelEncryptShiftsUpperCaseTextAndDecryptRestoresIt()
        {
            // "AB": 23 % (0+1+2+10) = 10 and 23 % (1+1+2+10) = 9 are taken from 'A' and 'B'
            Assert.Equal("79", NToolkit.Security.DorlevelEncrypt("ab"));
            Assert.Equal("AB", NToolkit.Security.DorlevelDecrypt("79"));
            // GetDorlevelHash gives the same output as DorlevelEncrypt for this input.
            Assert.Equal("79", NToolkit.Security.GetDorlevelHash("ab"));

            var text = "KULLANICI ADI";
            // A longer text with a space round-trips unchanged because it is already upper case.
            Assert.Equal(text, NToolkit.Security.DorlevelDecrypt(NToolkit.Security.DorlevelEncrypt(text)));
            // Null input yields an empty string here, whereas the DES methods throw.
            Assert.Equal(string.Empty, NToolkit.Security.DorlevelEncrypt(null));
        }

        [Fact]
        public void Base64EncoderRoundTrip()
        {
            // "abc" encodes to "YWJj", and non-ASCII Turkish letters survive a full round trip.
            Assert.Equal("YWJj", NToolkit.Encoder.EncodeToBase64("abc"));
            Assert.Equal("abc", NToolkit.Encoder.DecodeFromBase64("YWJj"));
            Assert.Equal("Çiçek ğ", NToolkit.Encoder.DecodeFromBase64(NToolkit.Encoder.EncodeToBase64("Çiçek ğ")));
        }

        [Fact]
        public void NumberToWordReadsTurkishDecimalComma()
        {
            using (new CultureScope("tr-TR"))
            {
                // Only a TL amount reads the fraction as KURUŞ after the currency; other
                // currencies put the fraction after a comma, with the currency name last. The .5
                // of 1234.5 counts as 50 hundredths, ELLİ.
                Assert.Equal("BİNİKİYÜZOTUZDÖRT TL ELLİ KURUŞ", NToolkit.Formatter.NumberToWord(1234.5, "TL"));
                Assert.Equal("BİNİKİYÜZOTUZDÖRT , ELLİ USD", NToolkit.Formatter.NumberToWord(1234.5, "USD"));
                // Words in the integer part are joined without spaces, and "BİR" is dropped before
                // YÜZ and before a lone BİN (2100000 gives ...YÜZBİN, and 1234 starts with BİN).
                // It is kept inside a larger thousands group, as 21900 gives YİRMİBİRBİN. Whole
                // amounts get no fraction words.
                Assert.Equal("İKİMİLYONYÜZBİN EUR", NToolkit.Formatter.NumberToWord(2100000, "EUR"));
                Assert.Equal("YİRMİBİRBİNDOKUZYÜZ TL", NToolkit.Formatter.NumberToWord(21900, "TL"));
            }
            // A culture with a decimal point, and kuruş from the first two decimals only.
            using (new CultureScope("en-US"))
            {
                // Under en-US the same value yields the same words, so the current culture's
                // decimal separator is handled.
                Assert.Equal("BİNİKİYÜZOTUZDÖRT TL ELLİ KURUŞ", NToolkit.Formatter.NumberToWord(1234.5, "TL"));
                // 10.251 keeps only "25" from its decimals, read as YİRMİBEŞ; the third decimal
                // adds nothing.
                Assert.Equal("ON TL YİRMİBEŞ KURUŞ", NToolkit.Formatter.NumberToWord(10.251, "TL"));
            }
        }

        [Fact]
        public void TurkishCharactersConvert()
        {
            // Each Turkish-only letter maps to the Latin-1 character at the same single-byte
            // position it has in ISO-8859-9, and Latin1ToTurkish reverses the mapping.
            Assert.Equal("ÐÞÝðþý", NToolkit.Formatter.TurkishToLatin1("ĞŞİğşı"));
            Assert.Equal("ĞŞİğşı", NToolkit.Formatter.Latin1ToTurkish("ÐÞÝðþý"));
            Assert.Equal('Þ', TurkishConvertor.ConvertFromTurkish('Ş'));
            // Null passes through as null instead of throwing.
            Assert.Null(NToolkit.Formatter.TurkishToLatin1(null));
            Assert.Equal("Isci Olcu Cicek", NToolkit.Formatter.ReplaceTurkishCharactersWithEnglish("İşçi Ölçü Çiçek"));
            Assert.Equal("Dag Gol", NToolkit.Formatter.ReplaceTurkishCharactersWithEnglish("Dağ Ğöl"));
        }

        [Fact]
        public void IbanValidation()
        {
            // A well-formed 26-character Turkish IBAN is accepted. Each following case changes one
            // thing: the last digit, the length (25), the country code's case, or the country
            // code's position.
            Assert.True(NToolkit.Validator.ValidateIban("TR330006100519786457841326"));
            Assert.False(NToolkit.Validator.ValidateIban("TR330006100519786457841327"));
            Assert.False(NToolkit.Validator.ValidateIban("TR33000610051978645784132"));
            Assert.False(NToolkit.Validator.ValidateIban("tr330006100519786457841326"));
            Assert.False(NToolkit.Validator.ValidateIban("3300TR06100519786457841326"));
            // Null and empty input return false rather than throwing.
            Assert.False(NToolkit.Validator.ValidateIban(null));
            Assert.False(NToolkit.Validator.ValidateIban(string.Empty));
        }

        [Fact]
        public void EmailAndWebAddressValidation()
        {
            Assert.True(NToolkit.Validator.ValidateEmail("ad.soyad@ornek.com.tr"));
            Assert.False(NToolkit.Validator.ValidateEmail("ad@ornek"));
            Assert.False(NToolkit.Validator.ValidateEmail("ad soyad@ornek.com"));
            Assert.True(NToolkit.Validator.ValidateWebAddress("https://www.ornek.com/sayfa?id=1"));
            Assert.False(NToolkit.Validator.ValidateWebAddress("adres değil"));
            Assert.False(NToolkit.Validator.ValidateWebAddress("bu bir cümle. ornek.com değil"));
        }

        [Fact]
        public void TaxNumberValidation()
        {
            // "1234567890" passes while the same digits ending in 1 fail, so the last digit is
            // checked against the others; nine digits, a letter, or null also fail.
            Assert.True(NToolkit.Validator.ValidateTaxNumber("1234567890"));
            Assert.False(NToolkit.Validator.ValidateTaxNumber("1234567891"));
            Assert.False(NToolkit.Validator.ValidateTaxNumber("123456789"));
            Assert.False(NToolkit.Validator.ValidateTaxNumber("12345678a0"));
            Assert.False(NToolkit.Validator.ValidateTaxNumber(null));
        }

        [Fact]
        public void TcIdentityValidation()
        {
            // Changing only the last digit (147) or only the tenth digit (136) must be rejected;
            // ten digits or an empty string fail too.
            Assert.True(NToolkit.Validator.ValidateTCIdentity("10000000146"));
            Assert.False(NToolkit.Validator.ValidateTCIdentity("10000000147"));
            Assert.False(NToolkit.Validator.ValidateTCIdentity("10000000136"));
            Assert.False(NToolkit.Validator.ValidateTCIdentity("1000000014"));
            Assert.False(NToolkit.Validator.ValidateTCIdentity(string.Empty));
        }

        [Fact]
        public void ZipFolderAndUnzipWithPassword()
        {
            using (var folder = new TempFolder())
            {
                var source = Path.Combine(folder.Path, "kaynak");
                folder.File("kaynak/a.txt", "A");
                folder.File("kaynak/alt/b.txt", "B");
                folder.File("kaynak/c.log", "C");
                var zip = Path.Combine(folder.Path, "arsiv.zip");
                var output = Path.Combine(folder.Path, "cikti");

                // The arguments are source folder, archive, file pattern, recursive flag and
                // password. Only *.txt files go in, including those in subfolders with their
                // relative paths, so c.log is left out and b.txt keeps its alt folder.
                NToolkit.Zip.ZipFolder(source, zip, "*.txt", true, "parola");
                NToolkit.Zip.UnzipFolder(zip, output, "parola");

                Assert.Equal("A", File.ReadAllText(Path.Combine(output, "a.txt")));
                Assert.Equal("B", File.ReadAllText(Path.Combine(output, "alt", "b.txt")));
                Assert.False(File.Exists(Path.Combine(output, "c.log")));
                // Opening the archive with a different password must fail with some exception.
                Assert.ThrowsAny<Exception>(() => NToolkit.Zip.UnzipFolder(zip, Path.Combine(folder.Path, "yanlis"), "baska"));
            }
        }

        [Fact]
        public void ZipFolderTopDirectoryOnlyAndMissingFolder()
        {
            using (var folder = new TempFolder())
            {
                folder.File("kaynak/a.txt", "A");
                folder.File("kaynak/alt/b.txt", "B");
                var zip = Path.Combine(folder.Path, "arsiv.zip");

                // With recursive false only top-level files are packed, so no alt folder is
                // extracted; a null password reads the unprotected archive.
                NToolkit.Zip.ZipFolder(Path.Combine(folder.Path, "kaynak"), zip, recursive: false);
                NToolkit.Zip.UnzipFolder(zip, Path.Combine(folder.Path, "cikti"), null);

                Assert.True(File.Exists(Path.Combine(folder.Path, "cikti", "a.txt")));
                Assert.False(Directory.Exists(Path.Combine(folder.Path, "cikti", "alt")));
                // A missing source folder raises a plain Exception whose message is exactly
                // "Directory not found".
                var error = Assert.Throws<Exception>(() => NToolkit.Zip.ZipFolder(Path.Combine(folder.Path, "yok"), zip));
                Assert.Equal("Directory not found", error.Message);
            }
        }

        [Fact]
        public void UnzipSkipsEntriesOutsideTheOutputFolder()
        {
            using (var folder = new TempFolder())
            {
                var zip = Path.Combine(folder.Path, "kotu.zip");
                // The archive is built directly with SharpZipLib because it must hold an entry
                // whose name, "../disari.txt", climbs out of the extraction folder; each entry
                // holds the single byte 65.
                using (var stream = new ZipOutputStream(File.Create(zip)))
                {
                    foreach (var name in new[] { "../disari.txt", "icerde.txt" })
                    {
                        stream.PutNextEntry(new ZipEntry(name));
                        var data = new byte[] { 65 };
                        stream.Write(data, 0, data.Length);
                        stream.CloseEntry();
                    }
                }
                var output = Path.Combine(folder.Path, "cikti");

                // Extraction must not throw: the entry that resolves inside the output folder is
                // written, and the one that would land beside it is skipped.
                NToolkit.Zip.UnzipFolder(zip, output, null);

                Assert.True(File.Exists(Path.Combine(output, "icerde.txt")));
                Assert.False(File.Exists(Path.Combine(folder.Path, "disari.txt")));
            }
        }

        [Fact]
        public void CopyRelativePathAndDeleteDirectories()
        {
            using (var folder = new TempFolder())
            {
                var source = Path.Combine(folder.Path, "kaynak");
                folder.File("kaynak/a.txt", "A");
                var nested = folder.File("kaynak/alt/ic/b.txt", "B");
                var target = Path.Combine(folder.Path, "hedef");

                NToolkit.FileSystem.CopyDirectory(source, target);
                Assert.Equal("B", File.ReadAllText(Path.Combine(target, "alt", "ic", "b.txt")));
                // The relative path is taken from the source folder and uses backslashes as
                // separators.
                Assert.Equal("alt\\ic\\b.txt", NToolkit.FileSystem.GetRelativePath(nested, source));

                // With the third argument false, the target folder itself is kept and only its
                // contents are removed.
                NToolkit.FileSystem.DeleteDirectory(target, true, false);
                Assert.True(Directory.Exists(target));
                Assert.Empty(Directory.GetFileSystemEntries(target));

                // With the second argument false, a folder that still holds files is not deleted
                // and IOException is raised; the call with defaults then removes the folder with
                // everything in it.
                Assert.Throws<IOException>(() => NToolkit.FileSystem.DeleteDirectory(source, false));
                NToolkit.FileSystem.DeleteDirectory(source);
                Assert.False(Directory.Exists(source));
            }
        }

        [Fact]
        public void LocalizedDayAndMonthNames()
        {
            var tr = new System.Globalization.CultureInfo("tr-TR");
            // Day names are indexed by the DayOfWeek value, and month names from zero for January.
            Assert.Equal("Pazartesi", LocalizationExtensions.GetLocalizedDayOfWeeks(tr)[(int)DayOfWeek.Monday]);
            Assert.Equal("Ocak", LocalizationExtensions.GetLocalizedMonthNames(tr)[0]);

            using (new CultureScope("en-US"))
            {
                // The overloads without a culture use the current one; month 11 gives December,
                // which confirms the zero-based index.
                Assert.Equal("Monday", LocalizationExtensions.GetLocalizedDayOfWeek(DayOfWeek.Monday));
                Assert.Equal("December", LocalizationExtensions.GetLocalizedMonthName(11));
            }
        }

        [Fact]
        public void DocumentTypeLists()
        {
            // IDs 1 to 19 come back as one comma-separated string with no trailing comma.
            Assert.Equal("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19", DocumentTypes.GetAllDocumentTypeID());
            // Descriptions of the selected IDs each get a semicolon after them, the last included;
            // here ID 1 is doc and ID 17 is pdf.
            Assert.Equal("doc;pdf;", DocumentTypes.GetSelectedDocumentTypeDescription("1,17"));
            Assert.Equal("pdf", new DocumentTypes { NDocumentTypes = NDocumentTypes.pdf, DisplayName = "pdf" }.ToString());
        }

        [Fact]
        public void DocumentTypeCheckOfFileExtension()
        {
            // The extension is compared without regard to case, and the folder part of a full path
            // is ignored; the file passes only when its type's ID is in the list.
            Assert.True(DocumentTypes.CheckIsFileTypeinParamList(@"c:\belgeler\rapor.PDF", "1,17"));
            Assert.False(DocumentTypes.CheckIsFileTypeinParamList("rapor.pdf", "1,2"));
            // A null ID list, or a file name without an extension, gives false rather than an
            // error.
            Assert.False(DocumentTypes.CheckIsFileTypeinParamList("rapor.pdf", null));
            Assert.False(DocumentTypes.CheckIsFileTypeinParamList("rapor", "1,17"));
        }
    }
}
