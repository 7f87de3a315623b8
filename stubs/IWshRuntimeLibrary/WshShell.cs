// Stand-in for the IWshRuntimeLibrary (Windows Script Host) library: CreateShortcut returns a
// shortcut whose Save() writes a small text shortcut file holding the settings it was given.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        /// <summary>
        /// Unlike Windows Script Host, which loads the settings of a shortcut already saved at
        /// pathLink, this stub always starts from empty settings.
        /// </summary>
        public object CreateShortcut(string pathLink) => new WshShortcut(pathLink);
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
        }

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllLines(path, new[]
            {
                "[Shortcut]",
                "TargetPath=" + TargetPath,
                "WorkingDirectory=" + WorkingDirectory,
                "WindowStyle=" + WindowStyle,
                "Description=" + Description,
                "IconLocation=" + IconLocation
            });
        }
    }
}
