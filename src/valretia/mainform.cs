using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Microsoft.Win32;

namespace valretia
{
    public class mainform : Form
    {
        public bool allownoinstall;
        public bool directtoinstall;
        public bool uninstall;
        static string installdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "valretia");
        static string installexe = Path.Combine(installdir, "valretia.exe");
        static string shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "valretia.lnk");
        const string uninstallkey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\valretia";
        ResourceManager rm = new ResourceManager("valretia.Strings.en-US", Assembly.GetExecutingAssembly());
        Label status = new Label { AutoSize = true };
        Button noinstall = new Button { AutoSize = true };

        public mainform()
        {
            Text = rm.GetString("title");
            Button install = new Button { AutoSize = true, Text = rm.GetString("install") };
            Button remove = new Button { AutoSize = true, Text = rm.GetString("uninstall") };
            noinstall.Text = rm.GetString("noinstall");
            install.Click += (s, e) => doinstall();
            remove.Click += (s, e) => douninstall();
            noinstall.Click += (s, e) => Close();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { status, install, remove, noinstall });
            Controls.Add(panel);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            noinstall.Visible = allownoinstall;
            showstatus();
            if (uninstall) douninstall();
            else if (directtoinstall) doinstall();
        }

        void showstatus()
        {
            status.Text = rm.GetString(File.Exists(installexe) ? "installed" : "notinstalled");
        }

        void doinstall()
        {
            Directory.CreateDirectory(installdir);
            File.Copy(Assembly.GetExecutingAssembly().Location, installexe, true);
            IWshShortcut link = (IWshShortcut)new WshShell().CreateShortcut(shortcut);
            link.TargetPath = installexe;
            link.WorkingDirectory = installdir;
            link.Save();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(uninstallkey))
            {
                key.SetValue("DisplayName", "valretia");
                key.SetValue("UninstallString", "\"" + installexe + "\" uninstall");
            }
            showstatus();
        }

        void douninstall()
        {
            if (File.Exists(shortcut)) File.Delete(shortcut);
            if (Directory.Exists(installdir)) Directory.Delete(installdir, true);
            Registry.CurrentUser.DeleteSubKey(uninstallkey, false);
            showstatus();
        }
    }
}
