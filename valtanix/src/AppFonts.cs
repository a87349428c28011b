/*
 * Installs two variable font files for the current user so the program can use them without an
 * administrator install. InstallFonts first asks AreFontsInstalled whether both files are in the
 * per-user font folder and whether the current user's font registry key lists those same paths. If
 * both hold, it stops there. Otherwise it copies the files from the Fonts folder beside the
 * executable through CopyFontIfRequired, writes the registry entries, broadcasts WM_FONTCHANGE and
 * runs the same check again. Failures are shown to the user in a message box and returned as false
 * rather than thrown to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace valtanix
{
    public static class AppFonts
    {
        /// <summary>
        /// Win32 values for SendMessageTimeout: the font-change message, the broadcast handle that
        /// addresses all top-level windows, and the flag that returns early instead of waiting on a
        /// hung window.
        /// </summary>
        private const int WM_FONTCHANGE = 0x001D;
        private const int HWND_BROADCAST = 0xffff;
        private const int SMTO_ABORTIFHUNG = 0x0002;

        /// <summary>
        /// Registry key under HKEY_CURRENT_USER where each value name maps a font face to the full
        /// path of its file; AreFontsInstalled reads the same key to recognise an earlier install.
        /// </summary>
        private const string FontRegistryPath =
            @"Software\Microsoft\Windows NT\CurrentVersion\Fonts";

        /// <summary>
        /// The same file name is used for the source and the destination, so the copy keeps its
        /// name in the per-user font folder.
        /// </summary>
        private const string RegularFile =
            "Inter-VariableFont_opsz,wght.ttf";

        private const string ItalicFile =
            "Inter-Italic-VariableFont_opsz,wght.ttf";

        /// <summary>
        /// Registry value names that InstallFonts writes and AreFontsInstalled reads back; both
        /// methods must use the same names for the early-exit check to succeed.
        /// </summary>
        private const string RegularRegistryName =
            "Inter (TrueType)";

        private const string ItalicRegistryName =
            "Inter Italic (TrueType)";

        [DllImport("user32.dll",
            SetLastError = true)]
        private static extern IntPtr SendMessageTimeout(
            IntPtr hWnd,
            int Msg,
            IntPtr wParam,
            IntPtr lParam,
            int fuFlags,
            int uTimeout,
            out IntPtr lpdwResult);

        /// <summary>
        /// Returns true when the fonts were already installed, or when they are installed now and
        /// pass verification. In every other case it shows a message box and returns false.
        /// </summary>
        public static bool InstallFonts()
        {
            try
            {
                string sourceFolder = Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory,
                    "Fonts");

                // The per-user font folder under LocalApplicationData can be written without
                // elevation, unlike the machine-wide Windows font folder.
                string installFolder = Path.Combine(
                    Environment.GetFolderPath(
                        Environment.SpecialFolder.LocalApplicationData),
                    "Microsoft",
                    "Windows",
                    "Fonts");

                string regularDestination = Path.Combine(
                    installFolder,
                    RegularFile);

                string italicDestination = Path.Combine(
                    installFolder,
                    ItalicFile);

                // This early exit means that once both files and both registry paths match, later
                // launches neither copy files nor rewrite the registry.
                if (AreFontsInstalled(
                    regularDestination,
                    italicDestination))
                {
                    return true;
                }

                // A missing source folder returns false with a warning. Missing files, checked
                // below, instead throw and reach the catch, which shows an error message.
                if (!Directory.Exists(sourceFolder))
                {
                    MessageBox.Show(
                        "Fenrarex POS Fonts folder was not found!\n\n"
                        + sourceFolder,
                        "Fenrarex POS - Font Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return false;
                }

                string regularSource = Path.Combine(
                    sourceFolder,
                    RegularFile);

                string italicSource = Path.Combine(
                    sourceFolder,
                    ItalicFile);

                if (!File.Exists(regularSource))
                {
                    throw new FileNotFoundException(
                        "Inter Regular font file is missing.",
                        regularSource);
                }

                if (!File.Exists(italicSource))
                {
                    throw new FileNotFoundException(
                        "Inter Italic font file is missing.",
                        italicSource);
                }

                // CreateDirectory does nothing if the folder already exists, so it is safe to call
                // on every install attempt.
                Directory.CreateDirectory(installFolder);

                CopyFontIfRequired(
                    regularSource,
                    regularDestination);

                CopyFontIfRequired(
                    italicSource,
                    italicDestination);

                // CreateSubKey opens the key, or creates it if it is absent. The values hold full
                // destination paths, which AreFontsInstalled later compares using PathsEqual.
                using (RegistryKey key =
                    Registry.CurrentUser.CreateSubKey(
                        FontRegistryPath))
                {
                    if (key == null)
                    {
                        throw new Exception(
                            "Unable to access Windows font registry.");
                    }

                    key.SetValue(
                        RegularRegistryName,
                        regularDestination,
                        RegistryValueKind.String);

                    key.SetValue(
                        ItalicRegistryName,
                        italicDestination,
                        RegistryValueKind.String);
                }

                IntPtr result;

                // Tells running windows that the font list changed. SMTO_ABORTIFHUNG and the 5000
                // ms timeout keep one unresponsive window from blocking this call for long.
                SendMessageTimeout(
                    new IntPtr(HWND_BROADCAST),
                    WM_FONTCHANGE,
                    IntPtr.Zero,
                    IntPtr.Zero,
                    SMTO_ABORTIFHUNG,
                    5000,
                    out result);

                // Repeats the early-exit check, so a copy or registry write that did not take
                // effect is reported as a failure instead of a success.
                if (!AreFontsInstalled(
                    regularDestination,
                    italicDestination))
                {
                    throw new Exception(
                        "Font installation verification failed.");
                }

                return true;
            }
            catch (Exception ex)
            {
                // Every exception from the steps above lands here, including the
                // FileNotFoundException for a missing font file and the registry errors.
                MessageBox.Show(
                    "Unable to install Inter fonts.\n\n"
                    + ex.Message,
                    "Fenrarex POS - Font Installation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// True only when both files exist and both registry values name those same paths. A
        /// missing key, a value that is not a string, or any exception gives false.
        /// </summary>
        private static bool AreFontsInstalled(
            string regularPath,
            string italicPath)
        {
            try
            {
                if (!File.Exists(regularPath)
                    || !File.Exists(italicPath))
                {
                    return false;
                }

                using (RegistryKey key =
                    Registry.CurrentUser.OpenSubKey(
                        FontRegistryPath))
                {
                    if (key == null)
                    {
                        return false;
                    }

                    string registeredRegular =
                        key.GetValue(RegularRegistryName)
                        as string;

                    string registeredItalic =
                        key.GetValue(ItalicRegistryName)
                        as string;

                    return PathsEqual(
                               registeredRegular,
                               regularPath)
                           &&
                           PathsEqual(
                               registeredItalic,
                               italicPath);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Blank or null input never matches. Otherwise both paths are normalised to full form and
        /// compared without regard to case, so C:\X\..\Fonts\f.ttf equals c:\fonts\F.TTF.
        /// </summary>
        private static bool PathsEqual(
            string path1,
            string path2)
        {
            if (string.IsNullOrWhiteSpace(path1)
                || string.IsNullOrWhiteSpace(path2))
            {
                return false;
            }

            return string.Equals(
                Path.GetFullPath(path1),
                Path.GetFullPath(path2),
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies the file when the destination is missing or its byte length differs from the
        /// source, overwriting any existing file. A destination of the same length is left as it
        /// is, even if its contents differ. For example, an 800000-byte source and a 790000-byte
        /// destination trigger a copy.
        /// </summary>
        private static void CopyFontIfRequired(
            string source,
            string destination)
        {
            bool copyRequired =
                !File.Exists(destination);

            if (!copyRequired)
            {
                FileInfo sourceInfo =
                    new FileInfo(source);

                FileInfo destinationInfo =
                    new FileInfo(destination);

                copyRequired =
                    sourceInfo.Length
                    !=
                    destinationInfo.Length;
            }

            if (copyRequired)
            {
                File.Copy(
                    source,
                    destination,
                    true);
            }
        }
    }
}
