using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Spotter
{
    static class FileHelpers
    {
        /// <summary>
        /// Opens a web address, file or folder with the system's opener. Mono on Linux no longer
        /// hands them to xdg-open by itself, as it hands them to open on macOS.
        /// </summary>
        public static void OpenWithSystem(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix && !Directory.Exists("/Applications"))
                System.Diagnostics.Process.Start("xdg-open", "\"" + target + "\"");
            else
                System.Diagnostics.Process.Start(target);
        }

        /// <summary>
        /// Returns files of one type only: .jpg if any exist, else .jpeg, else .png; an empty array
        /// when none match.
        /// </summary>
        public static FileInfo[] GetImageFilesFromDirInfo(DirectoryInfo dirInfo)
        {
            var jpgExtenstion = ".jpg";
            var jpegExtenstion = ".jpeg";
            var pngExtenstion = ".png";

            // jpg
            var imageFiles = dirInfo.GetFiles().Where(f => f.Extension.ToLower().Contains(jpgExtenstion)).ToArray();
            // jpeg
            if (imageFiles.Length == 0)
                imageFiles = dirInfo.GetFiles().Where(f => f.Extension.ToLower().Contains(jpegExtenstion)).ToArray();
            // png
            if (imageFiles.Length == 0)
                imageFiles = dirInfo.GetFiles().Where(f => f.Extension.ToLower().Contains(pngExtenstion)).ToArray();

            return imageFiles;
        }

        /// <summary>
        /// Copies only the top-level files; subfolders are not copied.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            // If the source directory does not exist, throw an exception.
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory does not exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                // Create the path to the new copy of the file.
                string temppath = Path.Combine(destDirName, file.Name);

                // Copy the file.
                file.CopyTo(temppath, false);
            }
        }

        /// <summary>
        /// Returns the destination path, or null when the callback declines the overwrite; a null
        /// callback overwrites without asking.
        /// </summary>
        public static String CopyFileToProjectFolder(Project project, String srcFilePath, string folderName, Func<string, bool> confirmOverwriteCallback)
        {
            var srcFi = new FileInfo(srcFilePath);
            var lowResDstDir = project.ProjectPath + Path.DirectorySeparatorChar + folderName;
            var lowResDstDirInfo = new DirectoryInfo(lowResDstDir);
            if (!Directory.Exists(lowResDstDir))
                lowResDstDirInfo.Create();
            var imageDstPath = lowResDstDirInfo.FullName + Path.DirectorySeparatorChar + srcFi.Name;
            var imageDstFi = new FileInfo(imageDstPath);
            // A source already in the project folder is not copied onto itself, even when its path
            // is given with other letter case, which names the same file on macOS.
            if (!string.Equals(imageDstFi.FullName, srcFi.FullName, StringComparison.OrdinalIgnoreCase))
            {
                if (imageDstFi.Exists)
                {
                    if (confirmOverwriteCallback != null)
                        if (!confirmOverwriteCallback(imageDstFi.Name)) return null;
                    imageDstFi.Delete();
                }
                File.Copy(srcFilePath, imageDstPath, true);
            }

            return imageDstPath;
        }

        public static string GetFileNameFromPath(string path)
        {
            // Slash is tried only when there is no backslash; with neither, -1 returns the whole
            // string. "dir/x.png" gives "x.png".
            var idx = path.LastIndexOf('\\');
            if (idx < 0)
                idx = path.LastIndexOf('/');
            return path.Substring(idx + 1);
        }
    }
}
