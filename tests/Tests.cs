using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using valretia;

public class Tests
{
    static string home = Environment.GetEnvironmentVariable("HOME");
    static string exe = home + "/.local/share/valretia/valretia.exe";
    static string link = home + "/Desktop/valretia.lnk";
    const string key = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\valretia";

    // The window as Program opens it; its parts: 0 status, 1 Install, 2 Uninstall, 3 Continue without installing.
    static Control[] Open(mainform frm)
    {
        frm.Show();
        Control[] parts = new Control[4];
        frm.Controls[0].Controls.CopyTo(parts, 0);
        return parts;
    }

    [Test]
    public void StartHandsDirecttoinstallToItsTempCopy()
    {
        string fresh = Path.GetTempPath() + Guid.NewGuid();
        Directory.CreateDirectory(fresh + "/Desktop");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(mainform).Assembly.Location + "\" directtoinstall") { UseShellExecute = false };
        start.EnvironmentVariables["HOME"] = fresh;
        Process.Start(start);
        for (int i = 0; i < 600 && !File.Exists(fresh + "/Desktop/valretia.lnk"); i++) Thread.Sleep(100);
        Assert.IsTrue(File.Exists(fresh + "/.local/share/valretia/valretia.exe"));
    }

    [Test]
    public void ContinueWithoutInstallingOnlyWithAllownoinstall()
    {
        foreach (bool allow in new[] { false, true })
        {
            mainform frm = new mainform { allownoinstall = allow };
            Control button = Open(frm)[3];
            Assert.AreEqual(allow, button.Visible);
            ((Button)button).PerformClick();
            Assert.AreEqual(allow, frm.IsDisposed);
        }
        Assert.IsFalse(File.Exists(exe));
    }

    [Test]
    public void InstallButtonThenUninstallOption()
    {
        Control[] parts = Open(new mainform());
        ((Button)parts[1]).PerformClick();
        Assert.AreEqual("valretia is installed.", parts[0].Text);
        CollectionAssert.AreEqual(new[] { exe, Path.GetDirectoryName(exe) }, File.ReadAllLines(link));
        Assert.AreEqual("\"" + exe + "\" uninstall", Registry.CurrentUser.OpenSubKey(key).GetValue("UninstallString"));
        Assert.AreEqual("valretia is not installed.", Open(new mainform { uninstall = true })[0].Text);
        Assert.IsFalse(File.Exists(exe) || File.Exists(link) || Registry.CurrentUser.OpenSubKey(key) != null);
    }

    [Test]
    public void UninstallButtonWithNothingInstalled()
    {
        Control[] parts = Open(new mainform());
        ((Button)parts[2]).PerformClick();
        Assert.AreEqual("valretia is not installed.", parts[0].Text);
    }
}
