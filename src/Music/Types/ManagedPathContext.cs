using System;
using System.IO;

namespace Zalnodor.Music.Types
{
    /// <summary>
    /// ファイルシステムのパスを IManagedFilePath として取り扱います。
    /// </summary>
    public class ManagedPathContext
    {
        public static ManagedPathContext Create()
        {
            return new ManagedPathContext();
        }

        public IManagedFilePath GetManagedPath(string path)
        {
            return new ManagedFilePath(path);
        }

        /// <summary>
        /// Every value is worked out from ManagedPath, so it stays right when the path is set.
        /// </summary>
        private class ManagedFilePath : IManagedFilePath
        {
            public ManagedFilePath(string path)
            {
                ManagedPath = path;
            }

            public string ManagedPath { get; set; }

            public override string ToString()
            {
                return ManagedPath;
            }

            public string UniqueID
            {
                get { return ManagedPath == "" ? "" : Path.GetFullPath(ManagedPath); }
            }

            public ManagedPathKind ManagedPathKind
            {
                get
                {
                    if (ManagedPath == "") return ManagedPathKind.Empty;
                    if (ManagedPath.StartsWith(@"\\")) return ManagedPathKind.UNC;
                    DriveInfo drive = new DriveInfo(Path.GetPathRoot(UniqueID));
                    return drive.DriveType == DriveType.Removable ? ManagedPathKind.Removable : ManagedPathKind.Local;
                }
            }

            /// <summary>The volume serial number is not read: always 0.</summary>
            public uint VolumeSerial
            {
                get { return 0; }
            }

            /// <summary>The server's name for a \\server\share path, else this machine's.</summary>
            public string ComputerName
            {
                get { return ManagedPathKind == ManagedPathKind.UNC ? ManagedPath.Substring(2).Split('\\')[0] : Environment.MachineName; }
            }
        }
    }
}
