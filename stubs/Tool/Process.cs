/*
 * Stand-in for the game's process, which these machines cannot have; it replaces the process
 * calls of the missing Tool library. No process is opened: the "process" is a memory image, the
 * file <name>.mem in the current directory, made of blocks of a little-endian Int32 address, an
 * Int32 length and that many bytes. The image is loaded into Debug's store once, and reads and
 * writes go to that store.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Tool
{
    public static class Process
    {
        public enum OpenMode
        {
            ReadWriteQueryInformation,
        }

        private const uint StillActive = 0x103;
        private static readonly HashSet<IntPtr> OpenHandles = new HashSet<IntPtr>();
        private static int lastHandle = 0;

        /// <summary>
        /// Loads the image when the store is empty, then returns a new handle while the store
        /// holds memory, IntPtr.Zero otherwise.
        /// </summary>
        public static IntPtr OpenProcessByName(OpenMode mode, string name)
        {
            if (Debug.HighestEnd == 0 && File.Exists(GetProcessFullpath(name)))
            {
                LoadImage(GetProcessFullpath(name));
            }
            if (Debug.HighestEnd == 0)
            {
                return IntPtr.Zero;
            }
            lock (OpenHandles)
            {
                var handle = new IntPtr(++lastHandle);
                OpenHandles.Add(handle);
                return handle;
            }
        }

        private static void LoadImage(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    int address = reader.ReadInt32();
                    int length = reader.ReadInt32();
                    Debug.WriteProcessMemory(IntPtr.Zero, address, reader.ReadBytes(length));
                }
            }
        }

        public static bool CloseProcess(IntPtr handle)
        {
            lock (OpenHandles)
            {
                return OpenHandles.Remove(handle);
            }
        }

        /// <summary>
        /// True with STILL_ACTIVE while the handle is open; false for a zero or closed handle.
        /// </summary>
        public static bool GetExitCodeProcess(IntPtr handle, out uint code)
        {
            lock (OpenHandles)
            {
                code = OpenHandles.Contains(handle) ? StillActive : 0;
                return code == StillActive;
            }
        }

        public static string GetProcessFullpath(string name)
        {
            return Path.GetFullPath(name + ".mem");
        }

        /// <summary>
        /// The version information of the image file, which carries none.
        /// </summary>
        public static string GetProcessFileVersion(string name)
        {
            return FileVersionInfo.GetVersionInfo(GetProcessFullpath(name)).FileVersion ?? string.Empty;
        }

        public static int GetProcessFileVersionInt(string name)
        {
            var info = FileVersionInfo.GetVersionInfo(GetProcessFullpath(name));
            return info.FileMajorPart * 1000 + info.FileMinorPart * 100 + info.FileBuildPart * 10 + info.FilePrivatePart;
        }

        public static int GetProcessId(string name)
        {
            return System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// The lowest address the store holds.
        /// </summary>
        public static IntPtr GetProcessEntryPointAddress(string name)
        {
            return new IntPtr(Debug.LowestAddress);
        }

        /// <summary>
        /// The end of the highest block the store holds.
        /// </summary>
        public static int GetProcessPrivateMemorySize(string name)
        {
            return Debug.HighestEnd;
        }
    }
}
