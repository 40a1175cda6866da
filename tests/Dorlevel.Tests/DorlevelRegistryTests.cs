/*
 * Checks how the registry helper reads a product's database settings from the local machine hive.
 * The version key names a root folder, a product subkey under it holds the settings, and a key
 * file in that folder feeds the password. Each test writes its keys, then removes them in a
 * finally block through RemoveKeys, so a failed assertion leaves nothing behind for the next run.
 * Writing under the local machine hive needs the rights to do so.
 */
using System.IO;
using Dorlevel.Framework.Utils;
using Microsoft.Win32;
using Xunit;

namespace Dorlevel.Tests
{
    public class DorlevelRegistryTests
    {
        /// <summary>
        /// Both tests write this version key and then delete it.
        /// </summary>
        private const string VersionKey = @"Software\Dorlevel\5.0";

        /// <summary>
        /// Removes the version key the test made, and the product key when nothing else is left in it.
        /// </summary>
        private static void RemoveKeys()
        {
            // DeleteSubKeyTree also takes the product subkey with it. The next step relies on the
            // product root key still existing, so it can be opened and inspected.
            Registry.LocalMachine.DeleteSubKeyTree(VersionKey);
            bool empty;
            using (var root = Registry.LocalMachine.OpenSubKey(@"Software\Dorlevel"))
                empty = root.SubKeyCount == 0 && root.ValueCount == 0;
            if (empty)
                Registry.LocalMachine.DeleteSubKey(@"Software\Dorlevel");
        }

        [Fact]
        public void ReadsProductDatabaseSettings()
        {
            using (var folder = new TempFolder())
            {
                // Slot 0 belongs to Dorlevel3, slot 1 (characters 39 to 77) to Wings; '&' fills a slot.
                folder.File("VTGuvenlik/DBSecur.Key", new string('X', 39) + "WINGS&KEY&123".PadRight(39, '&'));
                // KokDizin points the helper at the temporary folder, so the key file is read from
                // there.
                using (var version = Registry.LocalMachine.CreateSubKey(VersionKey))
                    version.SetValue("KokDizin", folder.Path);
                using (var product = Registry.LocalMachine.CreateSubKey(VersionKey + @"\Wings"))
                {
                    product.SetValue("VeriTabaniSunucusu", "localhost");
                    product.SetValue("VeriTabaniAdi", "DORLEVEL");
                    product.SetValue("VeriTabaniKullanicisi", "sa");
                    product.SetValue("ProgramDizini", @"C:\Dorlevel\Wings");
                    product.SetValue("VeriTabaniSayiFormati", "0.00");
                    product.SetValue("VeriTabaniTarihFormati", "dd.MM.yyyy");
                    product.SetValue("VeriTabaniTipi", "MSSQL");
                }
                try
                {
                    var version = DorlevelPackageVersion.Dorlevel50;
                    Assert.Equal("localhost", NToolkit.DorlevelRegistry.GetDBServer(DorlevelPackage.Wings, version));
                    Assert.Equal("DORLEVEL", NToolkit.DorlevelRegistry.GetDBName(DorlevelPackage.Wings, version));
                    Assert.Equal("sa", NToolkit.DorlevelRegistry.GetDBUserName(DorlevelPackage.Wings, version));
                    Assert.Equal(@"C:\Dorlevel\Wings", NToolkit.DorlevelRegistry.GetProgramLocation(DorlevelPackage.Wings, version));
                    Assert.Equal("0.00", NToolkit.DorlevelRegistry.GetDbNumberFormat(DorlevelPackage.Wings, version));
                    Assert.Equal("dd.MM.yyyy", NToolkit.DorlevelRegistry.GetDbDateTimeFormat(DorlevelPackage.Wings, version));
                    Assert.Equal("MSSQL", NToolkit.DorlevelRegistry.GetDbType(DorlevelPackage.Wings, version));
                    // MD5 of "SA_DBLOGINSEC_WINGSKEY123", its leading digit made a letter, then folded
                    Assert.Equal("B84DBF611C7C631E", NToolkit.DorlevelRegistry.GetDBPassword(DorlevelPackage.Wings, "sa", version));

                    // A package with no subkey, and a version with no key written, both give an
                    // empty string rather than null or an exception.
                    Assert.Equal(string.Empty, NToolkit.DorlevelRegistry.GetDBServer(DorlevelPackage.Dorlevel3, version));
                    Assert.Equal(string.Empty, NToolkit.DorlevelRegistry.GetDBName(DorlevelPackage.Wings, DorlevelPackageVersion.Dorlevel70));
                }
                finally
                {
                    RemoveKeys();
                }
            }
        }

        [Fact]
        public void PasswordIsEmptyWhenTheKeyFileIsMissing()
        {
            using (var folder = new TempFolder())
            {
                using (var version = Registry.LocalMachine.CreateSubKey(VersionKey))
                    version.SetValue("KokDizin", folder.Path);
                // The product subkey exists but holds no values, so only the missing key file
                // affects the result.
                Registry.LocalMachine.CreateSubKey(VersionKey + @"\Wings").Close();
                try
                {
                    // Without the key file, the password comes back empty instead of raising an
                    // exception.
                    Assert.Equal(string.Empty, NToolkit.DorlevelRegistry.GetDBPassword(DorlevelPackage.Wings, "sa", DorlevelPackageVersion.Dorlevel50));
                }
                finally
                {
                    RemoveKeys();
                }
            }
        }
    }
}
