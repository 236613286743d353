// Stand-in for the Windows Script Host's WScript.Shell COM object, which Linux lacks: a shortcut
// is saved as a text file that holds its TargetPath and WorkingDirectory, one a line.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut { PathLink = PathLink };
        }

        class WshShortcut : IWshShortcut
        {
            public string PathLink;
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllLines(PathLink, new[] { TargetPath, WorkingDirectory });
            }
        }
    }
}
