namespace ILS
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Elric.Engine;

    /// <summary>
    /// Finds the media folders beside the program or above it, for the device to load from.
    /// </summary>
    public static class FileManager
    {
        internal static List<string> FileSystem;

        public static void AddDirectory(string directory)
        {
            for (DirectoryInfo folder = new DirectoryInfo(AppContext.BaseDirectory); folder != null; folder = folder.Parent)
            {
                string path = Path.Combine(folder.FullName, directory);
                if (Directory.Exists(path))
                {
                    FileSystem.Add(path);
                    return;
                }
            }

            Logger.Log(Logger.Level.Warning, "media folder not found: " + directory);
        }
    }
}
