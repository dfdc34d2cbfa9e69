/*
 * Keeps one open read/write/query handle to the game process, found by executable name, and reuses
 * it while that process still runs. A fresh open records the process ID, file version, entry point
 * and private memory size, copies the version string to Reference.Version, then checks the version
 * number and the executable's CRC32. Close zeroes the handle so the next Open starts over.
 */
using System;
using System.Windows;
using System.IO;
using Tool;

namespace N14PK
{
    static class Process
    {
        const string _Name = "NOBU14PK";
        const uint _STILL_ACTIVE = 0x00000104;
        public static IntPtr Handle{ get; private set; }
        public static int ID { get; private set; }
        public static int VersionInt { get; set; }
        private static string Version { get; set; }
        public static int EntryPointAddress { get; private set; }
        public static int PrivateMemorySize { get; private set; }
        
        public static IntPtr Open()
        {
            uint code;
            // An exit code of 0x103 means the cached handle is still live and is returned at once;
            // any other code closes it, zeroing Handle so the block below reopens. If the query
            // itself fails, a non-zero Handle is returned as it is.
            if (Tool.Process.GetExitCodeProcess (Handle, out code)) {
                if (code == 0x00000103) {
                    return Handle;
                } else {
                    Close ();
                }
            }
            if (Handle == System.IntPtr.Zero) {
                Handle = Tool.Process.OpenProcessByName (Tool.Process.OpenMode.ReadWriteQueryInformation, _Name);
                if (Handle == System.IntPtr.Zero) {
                    return System.IntPtr.Zero;
                }
                ID = Tool.Process.GetProcessId (_Name);
                VersionInt = Tool.Process.GetProcessFileVersionInt (_Name);
                Version = Tool.Process.GetProcessFileVersion (_Name);
                Reference.Version = Version;
                EntryPointAddress = (int)Tool.Process.GetProcessEntryPointAddress (_Name);
                PrivateMemorySize = Tool.Process.GetProcessPrivateMemorySize (_Name);
                // Check Nobunaga14 Version
                if (!CheckN14Version () && Reference.IsVersionWarning) {
                    // The flag is cleared before the message, so the warning appears at most once
                    // per run; clearing it also keeps the checksum test below from ending the
                    // program after an unknown version was accepted.
                    Reference.IsVersionWarning = false;
                    MessageBox.Show ("バージョン:" + Version + " では動作確認していません。\n" +  "データの表示や編集が正しく機能しない可能性があります。", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                // Check Nobunaga14 file size
                if (!CheckFile () && Reference.IsVersionWarning) {
                    // Reached only for version 1001 or 1010 with a checksum mismatch while the
                    // warning flag is still set; the handle is closed and the whole program exits
                    // with code 0.
                    MessageBox.Show ("Unknown Error", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                    Close ();
                    Environment.Exit (0);
                    return System.IntPtr.Zero;
                }
            }
            return Handle;
        }

        /// <summary>
        /// Returns true when there was no handle or CloseProcess reported failure, and false after
        /// a successful close; a non-zero Handle is reset to zero in both cases.
        /// </summary>
        public static bool Close()
        {
            bool f = false;
            if (Handle == System.IntPtr.Zero) {
                f = true;
            } else {
                if (Tool.Process.CloseProcess (Handle)) {
                    f = false;
                } else {
                    f = true;
                }
                Handle = System.IntPtr.Zero;
            }
            return f;
        }

        /// <summary>
        /// Accepts exactly the version numbers 1001 and 1010 and rejects every other value.
        /// </summary>
        static bool CheckN14Version()
        {
            bool r = false;
            switch (VersionInt)
            {
            case 1001:
                r = true;
                break;
            case 1010:
                r = true;
                break;
            default:
                r = false;
                break;
            }
            return r;
        }

        /// <summary>
        /// Reads the whole executable into memory and compares its CRC32 with the constant for the
        /// detected version. A version with no case falls through and counts as passing, so only
        /// 1001 and 1010 are ever checked.
        /// </summary>
        static bool CheckFile()
        {

            string path = Tool.Process.GetProcessFullpath(_Name);
            var fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            int length = (int)fs.Length;
            byte[] bin = new byte[length];
            int offset = 0;
            fs.Read(bin, offset, length);
            fs.Dispose();
            uint crc = CRC32.Compute(bin);
            switch (VersionInt)
            {
            case 1001:
                if (0x4723D588 != crc) {
                                   return false;
                }
                break;
            case 1010:
                if (0x52853BB7 != crc) {
                                       return false;
                }
                break;
            }
            return true;
        }

    }
}
