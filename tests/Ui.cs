/*
 * Drives the installer window in the tests: opens it as the start does and answers the dialogs
 * that a step opens, recording each message box's text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using setup;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    public static readonly string KEY = "SOFTWARE\\" + Helper.getBaseApplicationName();
    public static readonly string UNINSTALL_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Helper.getBaseApplicationName();

    public static MainForm Open(bool hasAdministrativeRight)
    {
        MainForm form = new MainForm();
        form._lang = new Lang(true);
        form._hasAdministrativeRight = hasAdministrativeRight;
        form.Show();
        return form;
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    // Runs act while a timer answers every other open form: message boxes with answer, any other
    // dialog through onDialog. Returns the texts of the message boxes in the order they opened.
    public static List<string> Answer(Action act, DialogResult answer, Action<Form> onDialog = null)
    {
        List<string> texts = new List<string>();
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog is MainForm || !dialog.Visible)
                    continue;
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    texts.Add((string)text.GetValue(dialog));
                    dialog.DialogResult = answer;
                }
                else
                    onDialog(dialog);
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Dispose(); }
        return texts;
    }

    public static string Phrase(int code)
    {
        return new Lang(true).getPhrase(code);
    }

    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "setup-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    // Removes the entries an ordinary install writes, from both hives.
    public static void ClearRegistry()
    {
        foreach (RegistryKey hive in new[] { Registry.LocalMachine, Registry.CurrentUser })
        {
            hive.DeleteSubKeyTree(KEY, false);
            hive.DeleteSubKeyTree(UNINSTALL_KEY, false);
        }
    }

    // The lines the program stand-in has logged, once count of them are there.
    public static string[] WaitForStarts(string folder, int count)
    {
        string log = Path.Combine(folder, Path.ChangeExtension(Helper.getBaseExeName(), ".log"));
        for (int i = 0; i < 100; i++)
        {
            if (File.Exists(log) && File.ReadAllLines(log).Length >= count)
                break;
            System.Threading.Thread.Sleep(100);
        }
        return File.Exists(log) ? File.ReadAllLines(log).Select(line => line.Substring(line.IndexOf('['))).ToArray() : new string[0];
    }
}
