/*
 * Copies and deletes directory trees and builds relative paths. CopyDirectory creates the target
 * if it is missing, overwrites files that share a name and calls itself for each subfolder.
 * DeleteDirectory either removes one directory directly or empties it depth first, deleting files
 * before their folders, and removes the root only when asked.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorlevel.Framework.Utils
{
    public sealed partial class NToolkit
    {
        public static class FileSystem
        {
            public static void CopyDirectory(string source, string target)
            {
                var diSource = new DirectoryInfo(source);
                var diTarget = new DirectoryInfo(target);

                CopyDirectory(diSource, diTarget);
            }

            public static void CopyDirectory(DirectoryInfo source, DirectoryInfo target)
            {
                if (!Directory.Exists(target.FullName))
                {
                    Directory.CreateDirectory(target.FullName);
                }

                // Copy each file into it's new directory.
                foreach (var fi in source.GetFiles())
                {
                    // Overwrite is true, so a file already in the target is replaced instead of
                    // raising an error.
                    fi.CopyTo((Path.Combine(target.ToString(), fi.Name)), true);
                }

                foreach (var sourceSubDirectory in source.GetDirectories())
                {
                    // CreateSubdirectory also returns a folder that already exists, so copying
                    // into a partly filled target still works.
                    var targetSubDirectory = target.CreateSubdirectory(sourceSubDirectory.Name);
                    CopyDirectory(sourceSubDirectory, targetSubDirectory);
                }
            }

            public static string GetRelativePath(string fullPath, string basePath)
            {
                // Without a trailing backslash the Uri treats the last base segment as a file, and
                // the relative path would climb one level too high; base C:\a\b with full path
                // C:\a\b\c.txt gives c.txt.
                if (!basePath.EndsWith("\\")) basePath += "\\";

                var fullPathUri = new Uri(basePath);
                var relativePath = new Uri(fullPath);

                var relativeUri = fullPathUri.MakeRelativeUri(relativePath);
                // MakeRelativeUri yields forward slashes and writes spaces as %20, so both are
                // turned back into Windows path form.
                var finalPath = relativeUri.ToString()
                    .Replace("/", "\\")
                    .Replace("%20", " ");

                return finalPath;
            }

            public static void DeleteDirectory(string path, bool recursive, bool deleteRoot)
            {
                if (!recursive)
                {
                    Directory.Delete(path);
                }
                else
                {
                    DeleteDirectoryRecursive(path, deleteRoot);
                }
            }

            public static void DeleteDirectory(string path, bool recursive)
            {
                DeleteDirectory(path, recursive, true);
            }

            public static void DeleteDirectory(string path)
            {
                DeleteDirectory(path, true, true);
            }

            static void DeleteDirectoryRecursive(string path, bool deleteRoot)
            {
                var files = Directory.GetFiles(path);
                var directories = Directory.GetDirectories(path);

                foreach (string file in files)
                {
                    // Resetting attributes to Normal lets read-only files be deleted.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }

                foreach (string directory in directories)
                {
                    DeleteDirectoryRecursive(directory, true);
                }

                if (deleteRoot)
                {
                    // Every file and subfolder is gone by now, so a non-recursive delete is
                    // enough.
                    Directory.Delete(path, false);
                }
            }

        }
    }
}
