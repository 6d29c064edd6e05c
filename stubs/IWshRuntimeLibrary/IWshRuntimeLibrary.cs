// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), a COM server only
// Windows has. A shortcut is kept as a plain file of three strings, not as a Windows .lnk.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        /// <summary>
        /// Any path is accepted here; Windows Script Host requires the link path to end in .lnk or
        /// .url.
        /// </summary>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        /// <summary>
        /// Read-only here, unlike Windows Script Host, whose shortcut Arguments can be set.
        /// </summary>
        string Arguments { get; }
        void Save();
    }

    public class WshShortcut : IWshShortcut
    {
        private readonly string sFullName;

        public string Description { get; set; } = string.Empty;
        public string TargetPath { get; set; } = string.Empty;
        public string Arguments { get; private set; } = string.Empty;

        public WshShortcut(string PathLink)
        {
            sFullName = PathLink;
            if (File.Exists(sFullName))
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(sFullName)))
                {
                    TargetPath = reader.ReadString();
                    Arguments = reader.ReadString();
                    Description = reader.ReadString();
                    if (reader.BaseStream.Position != reader.BaseStream.Length)
                    {
                        throw new InvalidDataException("Not a shortcut file: " + sFullName);
                    }
                }
            }
        }

        public void Save()
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(sFullName)))
            {
                writer.Write(TargetPath);
                writer.Write(Arguments);
                writer.Write(Description);
            }
        }
    }
}
