using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace valretia
{
    static class Program
    {

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ResourceManager rm = new ResourceManager("valretia.Strings.en-US", Assembly.GetExecutingAssembly());
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            String tempdir = Path.GetTempPath();
            if (!tempdir.EndsWith(Path.DirectorySeparatorChar.ToString())) tempdir = tempdir + Path.DirectorySeparatorChar;            
            string exedirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (!exedirectory.EndsWith(Path.DirectorySeparatorChar.ToString())) exedirectory = exedirectory + Path.DirectorySeparatorChar;
            exedirectory = exedirectory.ToLower();
            tempdir = tempdir.ToLower();
            // Both paths end in a separator and are lowercased above, so differences in case or a
            // trailing separator do not count as different folders. The copy started from the temp
            // folder compares equal, so its run opens the window instead of copying again.
            if (!args.Contains("nocopy") && exedirectory != tempdir)
            {
                // GetTempFileName creates an empty .tmp file, so the copy must allow overwriting
                // it.
                string tempfilename = System.IO.Path.GetTempFileName();
                // Changing the extension to .exe lets Process.Start run the renamed copy as a
                // program.
                string tempfilenameexe = tempfilename.Replace(".tmp", ".exe");
                try
                {
                    File.Copy(Assembly.GetExecutingAssembly().Location, tempfilename, true);
                    File.Move(tempfilename, tempfilenameexe);
                    // The options given to this run are passed on to the copy.
                    Process.Start(tempfilenameexe, string.Join(" ", args));
                } catch (Exception)
                {
                    MessageBox.Show(rm.GetString("copy_error"), rm.GetString("copy_error_title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else
            {
                mainform frm = new mainform();
                // Options are matched only as whole, exact arguments.
                if (args.Length > 0)
                {
                    if (args.Contains("allownoinstall")) frm.allownoinstall = true;
                    if (args.Contains("directtoinstall")) frm.directtoinstall = true;
                    if (args.Contains("uninstall")) frm.uninstall = true;
                }
                Application.Run(frm);
            }
        }
    }
}
