/*
 * Drives the installer window: it shows localized texts, suggests a target folder and, on OK, runs
 * Install, a fixed chain of steps where a false result ends the chain. Install creates the folder
 * and checks that the program's executable can be opened for writing. It then writes an embedded
 * executable into the folder, runs it with "e -y" and waits for its Exited event. After that it
 * writes registry entries, removes files, starts the program with flags, copies .tcl files and
 * writes an uninstall ini. The radio buttons are shared state read by most steps, and _lang and
 * _hasAdministrativeRight must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;

namespace setup
{
    public partial class MainForm : Form
    {
        private static readonly string LOCAL_SLASH = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Set by the caller; true adds the runas verb when the archiver starts and lets
        /// repaintForm enable the all-users choice.
        /// </summary>
        public Boolean _hasAdministrativeRight;
        public Lang _lang;
        
        private string NEW_LINE = "\n";


        public MainForm()
        {
            InitializeComponent();
        }
        //---------------------------------------------------------------------------------------------
        private Boolean isCreateDirectory(string Path)
        {
            // Returns true if the folder exists or gets created; on failure it shows a message and
            // returns false, which stops Install. A denied access names the application, and any
            // other error names the text box path rather than the Path argument.
            if (!Directory.Exists(Path))
            {
                try 
                {
                    Directory.CreateDirectory(Path);
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show(_lang.getPhrase(224) + " " + _lang.getPhrase(222) + " " + Helper.getBaseApplicationName(), _lang.getPhrase(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;

                }
                catch
                {
                    MessageBox.Show(_lang.getPhrase(222) + " " + textBoxInstallPath.Text, _lang.getPhrase(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }

            return true;
        }

        private Boolean isDeleteFile(string fileName)
        {
            FileInfo fi= new FileInfo(fileName);
            // Nothing is deleted here: the file is opened for writing and closed at once, to see
            // whether it can be replaced. A missing file passes. A denied access returns false.
            // Any other error offers Retry, which loops back, or Cancel, which returns false.
            if (fi.Exists)
            {
                while (true) 
                {
                    try 
                    {
                        FileStream fs = File.OpenWrite(fileName);
                        fs.Close();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MessageBox.Show(_lang.getPhrase(224) + " " + _lang.getPhrase(223) + " " + Helper.getBaseApplicationName(), _lang.getPhrase(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;

                    }
                    catch
                    {
                        DialogResult res = MessageBox.Show(_lang.getPhrase(223) + " " + Helper.getBaseApplicationName(), _lang.getPhrase(2), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                        if (res == System.Windows.Forms.DialogResult.Retry)
                            continue;
                        else
                            return false;

                    }
                    break;
                }
            }

            return true;
        }


        /// <summary>
        /// Cleared just before the archiver starts and set by Proc7Z_Exited; the wait loop in
        /// isCopyAndExtractArchive sleeps until it turns true.
        /// </summary>
        private volatile Boolean _isExitFromArchivator;

        private Boolean isCopyAndExtractArchive(string Path) 
        {
            // Копируем архиватор
            byte[] data = Properties.Resources.setup_tc;
            // FileMode.Create overwrites an existing file of that name, so the file holds exactly
            // the embedded bytes.
            FileStream destination = new FileStream(Path + Helper.getSetupExeName(), FileMode.Create);
            destination.Write(data, 0, data.Length);
            destination.Close();

            // Распаковываем архиватор            
            Process proc7Z = new Process();
            proc7Z.StartInfo.FileName = Path + Helper.getSetupExeName();
            proc7Z.StartInfo.Arguments = "e -y";
            // With the default shell execute, the runas verb asks Windows to start the archiver
            // elevated.
            if (_hasAdministrativeRight)
                proc7Z.StartInfo.Verb = "runas";

            // Without EnableRaisingEvents set before Start, Exited never fires and the loop below
            // never ends.
            proc7Z.EnableRaisingEvents = true;
            _isExitFromArchivator = false;
            proc7Z.Exited += new EventHandler(this.Proc7Z_Exited);
            proc7Z.Start();
            // Waits on the UI thread; Exited is raised on a thread-pool thread because no
            // SynchronizingObject is set, which is what lets the flag change while this thread
            // sleeps.
            while (!_isExitFromArchivator)
            {
                Thread.Sleep(50);
            }

            // Returns true once the process has exited, whatever its exit code.
            return true;
        }

        private bool isWorkWithTemp(string path, bool isCommandLine)
        {

            if (!isCommandLine)
            {
                try
                {
                    // Errors here are swallowed; if TEMP is missing afterwards, the CopyTo below
                    // throws.
                    if (!Directory.Exists(path + "TEMP"))
                        Directory.CreateDirectory(path + "TEMP");
                }
                catch { }

                string[] files= Directory.GetFileSystemEntries(Application.StartupPath, "*.tcl");
                for (int i=0; i<files.Length; i++) 
                {
                    string fileName = files[i];
                    // Keeps the name after the last backslash, e.g. "C:\Setup\a.tcl" gives
                    // "a.tcl".
                    int k =fileName.LastIndexOf(LOCAL_SLASH);
                    if (k > 0)
                    {
                        string fileNameInBase = fileName.Substring(k + 1);
                        FileInfo fi = new FileInfo(fileName);
                        // A file of the same name left in TEMP by an earlier install is replaced.
                        fi.CopyTo(path + "TEMP" + LOCAL_SLASH + fileNameInBase, true);

                    }                    
                }

                // Only in the interactive path the user is asked whether to start the installed
                // program now.
                if (MessageBox.Show(_lang.getPhrase(213), _lang.getPhrase(212), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    System.Diagnostics.Process.Start(path + Helper.getBaseExeName());

            }


            return true;
        }

        private Boolean isAddIntoAutoStart(string path) 
        {
            // Builds the program's flags: ordinary with startup checked gives " -adddesktop
            // -addstartup", portable with startup checked gives " -addstartup", and portable
            // without it leaves the string empty, so the program is not started.
            string arguments="";
            if (radioButtonOrdinaryInstall.Checked)
                arguments = " -adddesktop";

            if (checkBoxAddToStartup.Checked)
                arguments = arguments + " -addstartup";

            if (arguments.Length > 0)
                System.Diagnostics.Process.Start(path + Helper.getBaseExeName(), arguments);
            
            return true;
        }
        private Boolean isRemoveExcessFile(string path)
        {
            try
            {
                // Removes the unpacked archiver; failures are ignored.
                File.Delete(path + Helper.getSetupExeName());
            }
            catch { }

            // File.Delete does not throw for a missing file, but other errors here leave Install.
            if (radioButtonPortableInstall.Checked)
            {
                File.Delete(path + Helper.getEraserExeName());
                File.Delete(path + Helper.getUninstallExeName());
            }

            return true;
        }
        private Boolean isRegistryEdit(string path)
        {
            // The hive follows radioButtonAllUsers through getOrSetBaseRegistryKey, and HKLM needs
            // the rights that repaintForm checks before enabling all users.
            if (radioButtonOrdinaryInstall.Checked)
            {
                using (RegistryKey key = getOrSetBaseRegistryKey("SOFTWARE\\" + Helper.getBaseApplicationName(), true))
                {
                    key.SetValue("Version", Application.ProductVersion);
                    key.SetValue("Path", path);
                }


                string regUninstPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Helper.getBaseApplicationName();
                using (RegistryKey key = getOrSetBaseRegistryKey(regUninstPath, true))
                {
                    key.SetValue("DisplayName", Helper.getBaseApplicationName() + " " + Application.ProductVersion + (radioButtonCurrentUser.Checked ? " cu" : ""));
                    // Points at the uninstall executable, which isRemoveExcessFile keeps in ordinary
                    // mode.
                    key.SetValue("UninstallString", path + Helper.getUninstallExeName());
                    key.SetValue("Publisher", Helper.getPublisherName());
                    key.SetValue("DisplayVersion", Application.ProductVersion);
                }

            }

            return true;
        }
        
        private Boolean isDirectoryNotEmpty(string path) 
        {
            // Only files directly in the folder count; a folder holding just subfolders is treated
            // as empty.
            if (!Directory.Exists(path))
                return false;
            else if (Directory.GetFiles(path).Length == 0)
                return false;

            MessageBox.Show(_lang.getPhrase(225), _lang.getPhrase(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        public void Install(string path, Boolean isCommandLine)
        {            
            // An empty path fails here, because CreateDirectory throws on it, so the substring
            // loop below never sees an empty string.
            if (!isCreateDirectory(path))
                return;

            // The folder is created first and every later step appends file names straight onto
            // path, so a trailing backslash is required: "C:\App" becomes "C:\App\".
            while (path.Substring(path.Length - 1, 1) != LOCAL_SLASH)
                path = path + LOCAL_SLASH;

            if (!isDeleteFile(path + Helper.getBaseExeName()))
                return;

            if (!isCopyAndExtractArchive(path))
                return;

            if (!isRegistryEdit(path))
                return;

            if (!isRemoveExcessFile(path))
                return;
            

            // The program is started with its flags before the .tcl files are copied and before
            // the ini is written.
            if (!isAddIntoAutoStart(path))
                return;

            if (!isWorkWithTemp(path, isCommandLine))
                return;

            createUninstallIni(path);

            if (isCommandLine)
            {
                // The command-line path waits one second and starts the program without asking.
                Thread.Sleep(1000);
                System.Diagnostics.Process.Start(path + Helper.getBaseExeName());
            }
            
            Close();
        }

        private void createUninstallIni(string path) 
        {
            // Records which hive the registry entries went to, matching the choice made in
            // getOrSetBaseRegistryKey.
            if (radioButtonOrdinaryInstall.Checked)
            {
                string patternToWrite = "registryPath=" + "CurrentUser";
                if (radioButtonAllUsers.Checked)
                    patternToWrite = "registryPath=" + "LocalMachine";

                Helper.writeToFile(path + Helper.getUninstallIniName(), patternToWrite, false);

            }
        }

        private bool checkPath() 
        {
            string pathToCheck = textBoxInstallPath.Text;
            if (pathToCheck.Substring(pathToCheck.Length - 1) != LOCAL_SLASH)
                pathToCheck = pathToCheck + LOCAL_SLASH;
            // For "D:\Apps\Prog" the text becomes "D:\Apps\Prog\", the search from index 11 finds
            // the backslash at 7, and "D:\Apps" must exist.
            int offset = pathToCheck.LastIndexOf(LOCAL_SLASH, pathToCheck.Length - 2);

            // A path with no earlier backslash, such as "Prog", gives -1 and is rejected.
            if (offset < 1)
            {
                MessageBox.Show(_lang.getPhrase(226), _lang.getPhrase(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string parentPath = pathToCheck.Substring(0, offset);
            if (!Directory.Exists(parentPath))
            {
                MessageBox.Show(_lang.getPhrase(226), _lang.getPhrase(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }

            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!checkPath())
                return;

            Install(textBoxInstallPath.Text, false);
        }

        private void Proc7Z_Exited(object sender, EventArgs e)
        {
            // Runs on a thread-pool thread and ends the wait loop in isCopyAndExtractArchive.
            _isExitFromArchivator = true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.MainIcon;

            repaintForm();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void selectPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            string path = dlg.SelectedPath;
            // Always installs into a subfolder named after the application, e.g. "D:\Tools"
            // becomes "D:\Tools\Name\".
            if (path.Substring(path.Length - 1, 1) != LOCAL_SLASH)
                path = path + LOCAL_SLASH;


            path = path + Helper.getBaseApplicationName() + LOCAL_SLASH;

            textBoxInstallPath.Text = path;
            buttonOK.Enabled = true;

            string programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // The match is a case-sensitive substring test; it only informs the user and does not
            // block the path.
            if (textBoxInstallPath.Text.Contains(programFilesPath))
            {
                MessageBox.Show(_lang.getPhrase(227), _lang.getPhrase(6), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void setPath()
        {
            // A path stored by an earlier install, read from the hive the radio buttons select,
            // takes priority over the defaults.
            if (radioButtonOrdinaryInstall.Checked && getOldPath() != null)
            {
                textBoxInstallPath.Text = getOldPath();
                checkBoxAddToStartup.Checked = true;
            }
            else if (radioButtonOrdinaryInstall.Checked)
            {
                checkBoxAddToStartup.Checked = true;
                if (this.radioButtonAllUsers.Checked)
                {
                    string driveName = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + LOCAL_SLASH);
                    // Uses the root of Program Files, so "C:\Program Files" gives "C:\Name\" and
                    // an empty Program Files folder gives the file-system root.
                    textBoxInstallPath.Text = driveName + Helper.getBaseApplicationName() + LOCAL_SLASH;
                }
                else
                    textBoxInstallPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + LOCAL_SLASH + Helper.getBaseApplicationName() + LOCAL_SLASH;
                
            }
            else
            {
                checkBoxAddToStartup.Checked = false;
                // Clearing the text fires TextChanged, which disables OK until a folder is chosen.
                textBoxInstallPath.Text = "";
            }
        }

        private void checkEmptyPath() 
        {
            if (textBoxInstallPath.Text.Length == 0)
                buttonOK.Enabled = false;
            else
                buttonOK.Enabled = true;
        }
        
        private void textBoxPath_TextChanged(object sender, EventArgs e)
        {
            checkEmptyPath();
        }

        private void radioButtonInstallType_CheckedChanged(object sender, EventArgs e)
        {
            repaintForm();
        }


        private void repaintForm() 
        {
            setLang();
            setPath();

            buttonSelectPath.Top = textBoxInstallPath.Top;
            buttonSelectPath.Height = textBoxInstallPath.Height;

            // Places each help button 5 pixels to the right of its control, since label widths
            // change with the language.
            buttonInfoOrdinaryInstall.Left = radioButtonOrdinaryInstall.Left + radioButtonOrdinaryInstall.Width + 5;
            buttonInfoPortableInstall.Left = radioButtonPortableInstall.Left + radioButtonPortableInstall.Width + 5;
            buttonInfoInstallPath.Left = labelInstallPath.Left + labelInstallPath.Width + 5;

            labelAdminRightsValue.Left = labelAdminRights.Left + labelAdminRights.Width + 5;
            if (radioButtonOrdinaryInstall.Checked)
            {
                if (_hasAdministrativeRight)
                {
                    radioButtonAllUsers.Enabled = true;
                    radioButtonCurrentUser.Enabled = true;
                }
                else
                {
                    // Checking current user unchecks all users, which fires
                    // radioButtonAllUsers_CheckedChanged and a nested repaintForm; that pass runs
                    // setPath again for the current-user folder, and it does not recurse because
                    // the value no longer changes.
                    radioButtonAllUsers.Enabled = false;
                    radioButtonCurrentUser.Enabled = true;
                    radioButtonCurrentUser.Checked = true;
                }
            }
            else
            {
                radioButtonAllUsers.Enabled = false;
                radioButtonCurrentUser.Enabled = false;
            }
        }


        private RegistryKey getOrSetBaseRegistryKey(string registryPath, bool isSet) 
        {
            if (radioButtonOrdinaryInstall.Checked)
            {
                // Setting uses CreateSubKey, which opens or creates a writable key; reading uses
                // OpenSubKey, which returns null when the key is missing.
                if (isSet)
                    return radioButtonAllUsers.Checked ? Registry.LocalMachine.CreateSubKey(registryPath) : Registry.CurrentUser.CreateSubKey(registryPath);
                else
                    return radioButtonAllUsers.Checked ? Registry.LocalMachine.OpenSubKey(registryPath) : Registry.CurrentUser.OpenSubKey(registryPath);
            }
            else
                return null;
        }

        private string getOldVersion() 
        {
            string oldVersion = null;
            using (RegistryKey key = getOrSetBaseRegistryKey("SOFTWARE\\" + Helper.getBaseApplicationName(), false))
                if (key != null)
                    oldVersion = key.GetValue("Version").ToString();

            return oldVersion;
        }
        private string getOldPath()
        {
            string oldPath=null;
            using (RegistryKey key = getOrSetBaseRegistryKey("SOFTWARE\\" + Helper.getBaseApplicationName(), false))
                if (key != null)
                    oldPath = key.GetValue("Path").ToString();

            return oldPath;
        }

        private void setLang()
        {
            this.Text = Helper.getSetupApplicationName() + " " + Application.ProductVersion;
            
            groupBox1.Text = _lang.getPhrase(201);
            radioButtonOrdinaryInstall.Text = _lang.getPhrase(202);
            radioButtonPortableInstall.Text = _lang.getPhrase(205);
            labelInstallPath.Text = _lang.getPhrase(206);
            buttonCancel.Text = _lang.getPhrase(1);

            labelAdminRights.Text = _lang.getPhrase(221);
            labelAdminRightsValue.Text = _hasAdministrativeRight ? _lang.getPhrase(3) : _lang.getPhrase(4); 

            radioButtonAllUsers.Text = _lang.getPhrase(219);
            radioButtonCurrentUser.Text = _lang.getPhrase(220);
            checkBoxAddToStartup.Text = _lang.getPhrase(216);

            string oldVersion = getOldVersion();
            if (oldVersion != null)
                radioButtonOrdinaryInstall.Text = radioButtonOrdinaryInstall.Text + " (" + _lang.getPhrase(204) + " " + oldVersion + ")";

        }

        private void radioButtonAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            repaintForm();

        }

        private void buttonInfoFolder_Click(object sender, EventArgs e)
        {
            MessageBox.Show(_lang.getPhrase(228), _lang.getPhrase(5), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonInfoOrdinaryInstall_Click(object sender, EventArgs e)
        {
            MessageBox.Show(_lang.getPhrase(207) + NEW_LINE + _lang.getPhrase(208), _lang.getPhrase(7), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonInfoPortableInstall_Click(object sender, EventArgs e)
        {
            MessageBox.Show(_lang.getPhrase(209) + NEW_LINE + _lang.getPhrase(210) + _lang.getPhrase(211), _lang.getPhrase(5), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }



    }
}
