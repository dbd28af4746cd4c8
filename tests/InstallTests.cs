/*
 * Runs installs through the window and checks what they leave behind: the files in the folder, the
 * uninstall .ini, the keys under one registry hive and the argument lines TC.exe logs on each
 * start. Both hives are cleared before and after every test, since a new window takes its defaults
 * from an earlier install's keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using setup;
using Xunit;

public class InstallTests : IDisposable
{
    static readonly string SLASH = Path.DirectorySeparatorChar.ToString();

    /// <summary>
    /// An uncreated folder inside a new temporary folder, so its parent exists and each test gets
    /// its own.
    /// </summary>
    readonly string folder = Path.Combine(Ui.NewFolder(), Helper.getBaseApplicationName());

    public InstallTests()
    {
        Ui.ClearRegistry();
    }

    public void Dispose()
    {
        Ui.ClearRegistry();
    }

    /// <summary>
    /// A successful install closes and disposes the window, which is asserted.
    /// </summary>
    List<string> Install(MainForm form, DialogResult answer)
    {
        form.textBoxInstallPath.Text = folder;
        List<string> texts = Ui.Answer(() => form.buttonOK.PerformClick(), answer);
        Assert.True(form.IsDisposed);
        return texts;
    }

    string Installed(string name)
    {
        return Path.Combine(folder, name);
    }

    // A .tcl file beside the installer, for isWorkWithTemp to copy.
    static string Tcl()
    {
        string tcl = Path.Combine(Application.StartupPath, Guid.NewGuid().ToString("N") + ".tcl");
        File.WriteAllText(tcl, "puts 1");
        return tcl;
    }

    [Fact]
    public void OrdinaryInstallForAllUsers()
    {
        // Deleted in finally so a failed install does not leave it for later tests to copy.
        string tcl = Tcl();
        List<string> texts;
        try { texts = Install(Ui.Open(true), DialogResult.Yes); }
        finally { File.Delete(tcl); }

        Assert.Equal(new[] { Ui.Phrase(213) }, texts);
        Assert.True(File.Exists(Installed(Helper.getUninstallExeName())));
        Assert.True(File.Exists(Installed(Helper.getEraserExeName())));
        // The setup archive is removed after its files are out, while the uninstaller and eraser
        // stay.
        Assert.False(File.Exists(Installed(Helper.getSetupExeName())));
        Assert.Equal("puts 1", File.ReadAllText(Path.Combine(Installed("TEMP"), Path.GetFileName(tcl))));
        Assert.Equal("registryPath=LocalMachine", File.ReadAllText(Installed(Helper.getUninstallIniName())));
        // The program is started twice: first with both flags, -addstartup because the startup box
        // starts checked, then with no arguments. WaitForStarts cuts off the timestamp before the
        // bracket.
        Assert.Equal(new[] { "[-adddesktop -addstartup]", "[]" }, Ui.WaitForStarts(folder, 2));

        RegistryKey key = Registry.LocalMachine.OpenSubKey(Ui.KEY);
        // Read back rather than fixed, so the uninstall entry is compared with whatever version
        // the install wrote.
        string version = (string)key.GetValue("Version");
        Assert.Equal(folder + SLASH, key.GetValue("Path"));
        RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(Ui.UNINSTALL_KEY);
        Assert.Equal(Helper.getBaseApplicationName() + " " + version, uninstall.GetValue("DisplayName"));
        Assert.Equal(Installed(Helper.getUninstallExeName()), uninstall.GetValue("UninstallString"));
        Assert.Equal(Helper.getPublisherName(), uninstall.GetValue("Publisher"));
        Assert.Equal(version, uninstall.GetValue("DisplayVersion"));
        Assert.Null(Registry.CurrentUser.OpenSubKey(Ui.KEY));
    }

    [Fact]
    public void ReinstallReplacesTheTclFilesInTemp()
    {
        string tcl = Tcl();
        // A copy with other contents already sits in TEMP, as after an earlier install; the
        // reinstall must replace it.
        string copy = Path.Combine(Directory.CreateDirectory(Installed("TEMP")).FullName, Path.GetFileName(tcl));
        File.WriteAllText(copy, "puts 0");
        try { Install(Ui.Open(true), DialogResult.No); }
        finally { File.Delete(tcl); }

        Assert.Equal("puts 1", File.ReadAllText(copy));
        Assert.True(File.Exists(Installed(Helper.getUninstallIniName())));
    }

    [Fact]
    public void OrdinaryInstallForTheCurrentUserWithoutStartup()
    {
        MainForm form = Ui.Open(true);
        // With the startup box cleared the program gets only -adddesktop, and a current-user
        // install ends its uninstall name with " cu".
        form.radioButtonCurrentUser.Checked = true;
        form.checkBoxAddToStartup.Checked = false;
        Install(form, DialogResult.No);

        Assert.Equal("registryPath=CurrentUser", File.ReadAllText(Installed(Helper.getUninstallIniName())));
        Assert.Equal(new[] { "[-adddesktop]" }, Ui.WaitForStarts(folder, 1));
        Assert.EndsWith(" cu", (string)Registry.CurrentUser.OpenSubKey(Ui.UNINSTALL_KEY).GetValue("DisplayName"));
        Assert.Equal(folder + SLASH, Registry.CurrentUser.OpenSubKey(Ui.KEY).GetValue("Path"));
        Assert.Null(Registry.LocalMachine.OpenSubKey(Ui.KEY));
    }

    [Fact]
    public void WithoutRightsOnlyTheCurrentUserIsOffered()
    {
        MainForm form = Ui.Open(false);
        form.Close();

        Assert.False(form.radioButtonAllUsers.Enabled);
        Assert.True(form.radioButtonCurrentUser.Checked);
        // Without rights the default path is the roaming application data folder plus the
        // application name and a separator.
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + SLASH + Helper.getBaseApplicationName() + SLASH, form.textBoxInstallPath.Text);
    }

    [Fact]
    public void PortableInstallLeavesNoTraces()
    {
        MainForm form = Ui.Open(true);
        form.radioButtonPortableInstall.Checked = true;
        Assert.Equal("", form.textBoxInstallPath.Text);
        Assert.False(form.buttonOK.Enabled);
        Assert.False(form.checkBoxAddToStartup.Checked);
        TimeSpan processor = Process.GetCurrentProcess().TotalProcessorTime;
        Stopwatch clock = Stopwatch.StartNew();
        Install(form, DialogResult.No);
        // Waiting for the archive must not keep a processor busy.
        Assert.True(Process.GetCurrentProcess().TotalProcessorTime - processor < TimeSpan.FromTicks(clock.Elapsed.Ticks / 2));

        Assert.True(File.Exists(Installed(Helper.getBaseExeName())));
        Assert.False(File.Exists(Installed(Helper.getEraserExeName())));
        Assert.False(File.Exists(Installed(Helper.getUninstallExeName())));
        Assert.False(File.Exists(Installed(Helper.getUninstallIniName())));
        Assert.Null(Registry.LocalMachine.OpenSubKey(Ui.KEY));
        Assert.Null(Registry.CurrentUser.OpenSubKey(Ui.KEY));
        // The program is never started here, so WaitForStarts runs all 100 polls of 100 ms, about
        // ten seconds, and returns an empty array.
        Assert.Empty(Ui.WaitForStarts(folder, 1));
    }

    [Fact]
    public void ReinstallReadsTheSelectedHive()
    {
        MainForm form = Ui.Open(true);
        form.radioButtonCurrentUser.Checked = true;
        Install(form, DialogResult.No);

        // A new window starts on all users, whose hive has no key, so its path differs; switching
        // to current user loads the path saved in that hive.
        form = Ui.Open(true);
        Assert.NotEqual(folder + SLASH, form.textBoxInstallPath.Text);
        form.radioButtonCurrentUser.Checked = true;
        form.Close();

        Assert.Equal(folder + SLASH, form.textBoxInstallPath.Text);
        string version = (string)Registry.CurrentUser.OpenSubKey(Ui.KEY).GetValue("Version");
        Assert.Equal(Ui.Phrase(202) + " (" + Ui.Phrase(204) + " " + version + ")", form.radioButtonOrdinaryInstall.Text);
    }

    [Fact]
    public void CommandLineInstallStartsTheProgramTwiceAndEnds()
    {
        // Main installs from the Shown handler and returns when Install closes the window. It
        // takes its rights from the real identity, so the LocalMachine check holds only when the
        // tests run as an administrator. No .tcl file is placed, and TEMP is not created.
        Program.Main(new[] { folder });

        Assert.True(File.Exists(Installed(Helper.getUninstallIniName())));
        Assert.False(Directory.Exists(Installed("TEMP")));
        Assert.NotNull(Registry.LocalMachine.OpenSubKey(Ui.KEY));
        Assert.Equal(new[] { "[-adddesktop -addstartup]", "[]" }, Ui.WaitForStarts(folder, 2));
    }
}
