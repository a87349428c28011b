/*
 * Sets where the SQLite database file lives and prepares it. Initialize creates the database
 * folder and copies a database from the older folder under CommonApplicationData when the new file
 * is absent. If there is still no file, it creates an empty database, then marks the folder and
 * file Hidden and System. ConnectionString and DatabasePath give that location to the rest of the
 * program. ShowDatabase clears the attributes again.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace valtanix
{
    public static class DatabaseConfig
    {
        private static readonly string oldFolder =
            Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                "Fenrarex_Resturant");

        private static readonly string oldDbPath =
            Path.Combine(
                oldFolder,
                "HotelDB.db");

        private static readonly string newFolder =
            Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                "SysCache",
                "Runtime");

        private static readonly string newDbPath =
            Path.Combine(
                newFolder,
                "8fd32a19.dat");

        /// <summary>
        /// Always points at the new path; Version=3 selects the SQLite 3 file format.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return
                    $"Data Source={newDbPath};Version=3;";
            }
        }

        /// <summary>
        /// Should run before any connection opens, because SQLite does not create missing folders
        /// and needs the folder to exist.
        /// </summary>
        public static void Initialize()
        {
            EnsureDatabase();
        }

        private static void EnsureDatabase()
        {
            if (!Directory.Exists(newFolder))
            {
                Directory.CreateDirectory(
                    newFolder);
            }

            try
            {
                DirectoryInfo folderInfo =
                    new DirectoryInfo(
                        newFolder);

                // Sets these attributes while keeping the folder's other attributes. Any failure
                // is ignored, so the database is still created.
                folderInfo.Attributes |=
                    FileAttributes.Hidden |
                    FileAttributes.System;
            }
            catch
            {
            }

            // This one-time migration runs only when the new file is absent. The old file is left
            // in place, and later changes go only to the new file.
            if (File.Exists(oldDbPath)
                && !File.Exists(newDbPath))
            {
                File.Copy(
                    oldDbPath,
                    newDbPath,
                    true);
            }

            if (!File.Exists(newDbPath))
            {
                // Creates an empty database file that the connection can open. Tables are created
                // later by callers such as BusinessDateManager.
                SQLiteConnection.CreateFile(
                    newDbPath);
            }

            try
            {
                File.SetAttributes(
                    newDbPath,
                    FileAttributes.Hidden |
                    FileAttributes.System);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Assigning FileAttributes.Directory replaces the whole attribute set, which clears
        /// Hidden, System and any other flags on both folders. All errors are ignored, so a partial
        /// reset is not reported.
        /// </summary>
        public static void ShowDatabase()
        {
            try
            {
                if (File.Exists(newDbPath))
                {
                    File.SetAttributes(
                        newDbPath,
                        FileAttributes.Normal);
                }

                if (Directory.Exists(newFolder))
                {
                    DirectoryInfo folderInfo =
                        new DirectoryInfo(
                            newFolder);

                    folderInfo.Attributes =
                        FileAttributes.Directory;
                }

                string parentFolder =
                Path.Combine(
                Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData),
                "SysCache");

                if (Directory.Exists(parentFolder))
                {
                    DirectoryInfo parent =
                    new DirectoryInfo(parentFolder);

                    parent.Attributes =
                    FileAttributes.Directory;
                }
            }


            catch (Exception)
            {
            }
        }

        public static string DatabasePath
        {
            get
            {
                return newDbPath;
            }
        }
    }
}
