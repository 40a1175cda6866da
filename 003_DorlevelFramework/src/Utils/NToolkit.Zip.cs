/*
 * Builds and extracts zip archives with SharpZipLib. ZipFolder stores files matching a pattern
 * under a directory, optionally recursive and password protected, naming each entry by its path
 * relative to that directory. UnzipFolder writes each file entry below the output directory,
 * creating folders as needed, and uses IsInsideDirectory to skip entries whose resolved path would
 * land elsewhere.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public static class Zip
        {
            public static void ZipFolder(string directoryPath, string outputFile, string filesPattern = "*.*", bool recursive = true, string password= null)
            {
                // The output file is created, or overwritten, before the directory check, so a
                // missing source directory still leaves it behind.
                using (var outputStream = new ZipOutputStream(File.Create(outputFile)))
                {
                    // A null password writes unencrypted entries.
                    outputStream.Password = password;
                    outputStream.SetLevel(9);  // for best compression
                    // Disposing the zip stream also closes the underlying file stream.
                    outputStream.IsStreamOwner = true;

                    var directoryInfo = new DirectoryInfo(directoryPath);
                    if (directoryInfo.Exists == false)
                    {
                        throw new Exception("Directory not found");
                    }

                    foreach (var fileInfo in directoryInfo.GetFiles(filesPattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                    {
                        // Linux-Windows compatibility
                        var fileRelativePath = NToolkit.FileSystem.GetRelativePath(fileInfo.FullName, directoryInfo.FullName);
                        // CleanName drops a drive or leading slash and turns backslashes into
                        // forward slashes; IsUnicodeText marks the name as UTF-8.
                        var entry = new ZipEntry(ZipEntry.CleanName(fileRelativePath))
                        {
                            DateTime = fileInfo.LastWriteTime,
                            Size = fileInfo.Length,
                            IsUnicodeText = true
                        };

                        outputStream.PutNextEntry(entry);
                        byte[] data = new byte[4096];

                        using (var fileInputStream = File.OpenRead(fileInfo.FullName))
                        {
                            StreamUtils.Copy(fileInputStream, outputStream, data);
                        }

                        outputStream.CloseEntry();
                    }
                }
            }

            public static void UnzipFolder(string zipFileUri, string outputDirectory, string password)
            {
                using (var zipFile = new ZipFile(File.OpenRead(zipFileUri)))
                {
                    zipFile.IsStreamOwner = true;

                    // A null or empty password leaves entries read without one.
                    if (!string.IsNullOrEmpty(password))
                    {
                        zipFile.Password = password;
                    }

                    foreach (ZipEntry zipEntry in zipFile)
                    {
                        if (!zipEntry.IsFile)
                        {
                            continue;          // Ignore directories
                        }

                        String entryFileName = zipEntry.Name;                        

                        // An absolute or ../ entry name resolves outside outputDirectory, e.g.
                        // ../a.txt under out lands beside it, and the check below skips it.
                        string fullZipToPath = Path.Combine(outputDirectory, entryFileName);

                        if (!IsInsideDirectory(fullZipToPath, outputDirectory))
                        {
                            continue;          // Ignore entries outside the output directory
                        }

                        byte[] buffer = new byte[4096];     // 4K is optimum
                        Stream zipStream = zipFile.GetInputStream(zipEntry);

                        string directoryName = Path.GetDirectoryName(fullZipToPath);

                        if (directoryName.Length > 0) 
                        {
                            Directory.CreateDirectory(directoryName);
                        }

                        // Unzip file in buffered chunks. This is just as fast as unpacking
                        // to a buffer the full size of the file, but does not waste memory. The "using"
                        // will close the stream even if an exception occurs.
                        using (zipStream)
                        using (FileStream streamWriter = File.Create(fullZipToPath))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }
                    }
                }
            }

            private static bool IsInsideDirectory(string path, string baseDirectory)
            {
                // An empty base means the current directory; the separator appended below keeps
                // out from matching a file under output. Paths compare ordinally, ignoring case.
                var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }

                return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
