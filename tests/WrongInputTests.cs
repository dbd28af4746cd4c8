/*
 * Checks refusals: paths whose parent is absent, folders that cannot be created and a program file
 * that is held open, each reported in a message box.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using setup;
using Xunit;

public class WrongInputTests
{
    [Fact]
    public void PathsWithoutAnExistingParentAreRefused()
    {
        string folder = Ui.NewFolder();
        MainForm form = Ui.Open(true);
        List<string> texts = Ui.Answer(delegate
        {
            // A bare name has no parent folder, and the other path's parent does not exist. Both
            // give phrase 226, keep the window open and create nothing.
            foreach (string path in new[] { Helper.getBaseApplicationName(), Path.Combine(folder, "missing", "TC") })
            {
                form.textBoxInstallPath.Text = path;
                form.buttonOK.PerformClick();
            }
        }, DialogResult.OK);

        Assert.Equal(new[] { Ui.Phrase(226), Ui.Phrase(226) }, texts);
        Assert.False(form.IsDisposed);
        Assert.False(Directory.Exists(Path.Combine(folder, "missing")));
        form.textBoxInstallPath.Text = "";
        // An empty path disables OK.
        Assert.False(form.buttonOK.Enabled);
        form.Close();
    }

    [Fact]
    public void FoldersThatCannotBeCreatedStopTheInstall()
    {
        string file = Path.Combine(Ui.NewFolder(), "file");
        // A file stands where a folder is needed, so creating a folder beneath it fails and the
        // message names the file. The second path is reported with phrases 224 and 222 and the
        // application name.
        File.WriteAllText(file, "");
        MainForm form = Ui.Open(true);
        form.textBoxInstallPath.Text = file;
        List<string> texts = Ui.Answer(delegate
        {
            form.Install(Path.Combine(file, "TC"), false);
            form.Install("/sys/" + Helper.getBaseApplicationName(), false);
        }, DialogResult.OK);
        form.Close();

        Assert.Equal(new[] { Ui.Phrase(222) + " " + file, Ui.Phrase(224) + " " + Ui.Phrase(222) + " " + Helper.getBaseApplicationName() }, texts);
    }

    [Fact]
    public void AProgramThatCannotBeReplacedOffersRetryAndCancel()
    {
        string folder = Ui.NewFolder();
        string exe = Path.Combine(folder, Helper.getBaseExeName());
        File.WriteAllText(exe, "");
        MainForm form = Ui.Open(true);
        List<string> texts;
        // Opened with FileShare.None so TC.exe cannot be replaced. The box is answered Cancel, and
        // afterwards no setup archive is left in the folder.
        using (new FileStream(exe, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            texts = Ui.Answer(() => form.Install(folder, false), DialogResult.Cancel);
        form.Close();

        Assert.Equal(new[] { Ui.Phrase(223) + " " + Helper.getBaseApplicationName() }, texts);
        Assert.False(File.Exists(Path.Combine(folder, Helper.getSetupExeName())));
    }
}
