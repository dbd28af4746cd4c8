/*
 * Checks the window itself. A start from Main shows the setup title, icon and system-language
 * phrases. The help buttons show their texts, Cancel closes without creating the folder, and a
 * browsed folder gets the application name appended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using setup;
using Xunit;

public class WindowTests
{
    [Fact]
    public void StartOpensTheWindowInTheSystemLanguage()
    {
        MainForm shown = null;
        string title = null;
        // Main blocks in Application.Run, so a timer on the same thread waits for the window,
        // reads its title and closes it, letting Main return. The timer stops first so it does not
        // fire again.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            shown = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            if (shown == null)
                return;
            timer.Stop();
            title = shown.Text;
            shown.Close();
        };
        timer.Start();
        Program.Main(new string[0]);
        timer.Dispose();

        Assert.StartsWith(Helper.getSetupApplicationName() + " 1.0", title);
        Assert.NotNull(shown.Icon);
        Assert.Equal(Ui.Phrase(201), shown.groupBox1.Text);
        Assert.Equal(Ui.Phrase(206), shown.labelInstallPath.Text);
        Assert.Equal(Ui.Phrase(1), shown.buttonCancel.Text);
    }

    [Fact]
    public void HelpButtonsShowTheirTexts()
    {
        MainForm form = Ui.Open(true);
        List<string> texts = Ui.Answer(delegate
        {
            foreach (string name in new[] { "buttonInfoInstallPath", "buttonInfoOrdinaryInstall", "buttonInfoPortableInstall" })
                Ui.Find<Button>(form, name).PerformClick();
        }, DialogResult.OK);
        form.Close();

        // One box per button, in click order. The second and third texts join phrases with a
        // newline, and the third's last two phrases are run together.
        Assert.Equal(new[] { Ui.Phrase(228), Ui.Phrase(207) + "\n" + Ui.Phrase(208), Ui.Phrase(209) + "\n" + Ui.Phrase(210) + Ui.Phrase(211) }, texts);
    }

    [Fact]
    public void CancelClosesWithoutInstalling()
    {
        // Cleared so the default path comes from no earlier install; Cancel must dispose the
        // window without creating that folder.
        Ui.ClearRegistry();
        MainForm form = Ui.Open(true);
        string folder = form.textBoxInstallPath.Text;
        form.buttonCancel.PerformClick();

        Assert.True(form.IsDisposed);
        Assert.False(Directory.Exists(folder));
    }

    [Fact]
    public void ChosenFolderGetsTheApplicationName()
    {
        string folder = Ui.NewFolder();
        MainForm form = Ui.Open(true);
        form.radioButtonPortableInstall.Checked = true;
        Assert.False(form.buttonOK.Enabled);

        Ui.Answer(() => form.buttonSelectPath.PerformClick(), DialogResult.OK, delegate (Form dialog)
        {
            // The browser shows up as a form without msgbox_text. Its private owner field holds
            // the FolderBrowserDialog, whose path is set before accepting.
            FolderBrowserDialog browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
            browser.SelectedPath = folder;
            dialog.AcceptButton.PerformClick();
        });
        form.Close();

        // The application name and a separator are appended to the chosen folder, and having a
        // path re-enables OK.
        Assert.Equal(folder + Path.DirectorySeparatorChar + Helper.getBaseApplicationName() + Path.DirectorySeparatorChar, form.textBoxInstallPath.Text);
        Assert.True(form.buttonOK.Enabled);
    }
}
