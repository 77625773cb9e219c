/*
 * Drives the main window through ProgramHarness as a user would: it clicks buttons, pops up menus,
 * commits combo boxes and answers file and message dialogs in advance. Settings land in app.cfg
 * beside the program. The constructor and Dispose delete that file, drop any bus link and set
 * Chinese, so each test starts alike. Several tests start the window twice to check what a setting
 * or a saved file gives at the next start. The exit test reruns itself in child test processes
 * because two of its answers end the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.Language;
using Xunit;
using H = IXRANEX.Tests.ProgramHarness;

namespace IXRANEX.Tests
{
    /// <summary>The main window's jobs, driven as a user would from H.Start(); app.cfg is removed around each.</summary>
    public class MainWindowTests : IDisposable
    {
        static string T(string key) => LanguageManager.GetUIText(key);
        static void Click(Control root, string name) => H.Find<Button>(root, name).PerformClick();
        static Control Shown(Control root, string panel) => H.Find<Panel>(root, panel).Controls[0];
        /// <summary>
        /// Appending "" turns a null label text into an empty string, so Contains checks on it
        /// still work.
        /// </summary>
        static string Status(MainForm f) => H.Find<ToolStrip>(f, "mf_StatusStrip").Items["mf_ToolStripStatusLabel_Info"].Text + "";
        /// <summary>
        /// Reads app.cfg from the program's folder, not the working folder, and returns the value
        /// of the first element with that name.
        /// </summary>
        static string Config(string name) => System.Xml.Linq.XElement.Load(Path.Combine(Application.StartupPath, "app.cfg")).Descendants(name).First().Value;
        /// <summary>
        /// A random name in the temp folder with the .ebox extension, so no two tests share a
        /// project file.
        /// </summary>
        static string NewFile() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ebox");

        /// <summary>An item of the File menu (UiFileForm) that the toolbar's File button pops up.</summary>
        static ToolStripItem FileMenu(MainForm f, string item)
        {
            Click(f, "button_File");
            H.Pump();
            // Takes the newest open form named UiFileForm and the named item of the first tool
            // strip among its controls.
            return H.Controls(Application.OpenForms.Cast<Form>().Last(m => m.Name == "UiFileForm")).OfType<ToolStrip>().First().Items[item];
        }

        static void SaveAs(MainForm f, string file)
        {
            // The answer for the save dialog is queued before the click that opens it.
            H.AnswerFile(file);
            FileMenu(f, "uff_ToolStripMenuItem_SaveFileAs").PerformClick();
            H.Pump(() => Status(f).Contains(T("mf_SaveResultSuccess")));
        }

        /// <summary>The master page scans the simulated bus (three slaves): the project is changed.</summary>
        static TreeView Scan(MainForm f)
        {
            // The scan button sits on the master page's second tab, so that tab is brought forward
            // first.
            H.Find<TabControl>(f, "emf_TabControl_Main").SelectedIndex = 1;
            Click(f, "emf_Button_ScanSlave");
            TreeView tree = H.Find<TreeView>(f, "enf_TreeView_EcatNetwork");
            // Ready once the master node, the root's first child, shows three slave nodes and the
            // bus worker has stopped.
            H.Pump(() => tree.Nodes[0].Nodes[0].Nodes.Count == 3 && !WorkManager.commWorker.IsRunning);
            return tree;
        }

        /// <summary>The user commits an item of a combo box on the options page.</summary>
        static void Choose(MainForm f, string combo, int index)
        {
            Click(f, "Option");
            ComboBox box = H.Find<ComboBox>(f, combo);
            box.SelectedIndex = index;
            // SelectionChangeCommitted follows only user input, not a SelectedIndex set in code,
            // so its protected raiser is invoked through reflection.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            H.Pump();
        }

        /// <summary>Puts on PATH an explorer that writes the folder it is given into the file returned.</summary>
        static string Explorer()
        {
            string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The script writes its first argument into the folder file beside it.
            File.WriteAllText(bin + "/explorer", "#!/bin/sh\necho \"$1\" > " + bin + "/folder\n");
            Process.Start("chmod", "+x " + bin + "/explorer").WaitForExit();
            // Put first on PATH, so a process started by the name explorer finds this script.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return bin + "/folder";
        }

        /// <summary>
        /// The constructor does the same cleanup as Dispose, so a test starts with no bus link, no
        /// app.cfg and Chinese texts even after a failed run.
        /// </summary>
        public MainWindowTests() => Dispose();

        public void Dispose()
        {
            WorkManager.DisConnectAllCommWorker();
            File.Delete(Path.Combine(Application.StartupPath, "app.cfg"));
            LanguageManager.SetLanguage("zh-cn");
        }

        [Fact]
        public void OpensWithTheDefaultProjectTheToolbarAndTheNetworkPage()
        {
            using (MainForm f = H.Start())
            {
                // A fresh start holds the default project, whose master has no slaves.
                Assert.Equal(0, ProjectManager.GetEcatNetworkProject().GetEcatNetwork().GetMaster().GetSlaveCount());
                Assert.Equal("UCMainMenuDefault", Shown(f, "mf_Panel_MainToolbar").GetType().Name);
                Assert.Equal(T("EcatNetwork"), H.Find<Button>(f, "EcatNetwork").Text);
                Assert.Equal("EcatNetworkForm", Shown(f, "mf_Panel_Client").GetType().Name);
                // The network page fills the client panel and shows the master page in its
                // workspace.
                Assert.Equal("EcatMasterForm", Shown(f, "enf_Panel_Workspace").GetType().Name);
            }
        }

        [Fact]
        public void SaveAsThenSaveFromTheFileMenu()
        {
            string file = NewFile();
            using (MainForm f = H.Start())
            {
                string cwd = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(Path.GetTempPath()); // started from another folder: the settings stay beside the program
                // The finally block puts the working folder back even if the save fails.
                try { SaveAs(f, file); } finally { Directory.SetCurrentDirectory(cwd); }
                Assert.Contains(Path.GetFileName(file), Status(f));
                // Saving moves the default folder in app.cfg to the saved file's folder.
                Assert.Equal(Path.GetDirectoryName(file), Config("DefaultFilePath"));
                FileMenu(f, "uff_ToolStripMenuItem_SaveFile").PerformClick();
                // Two success tips in all: the first from Save As, the second from this plain Save
                // to the same file.
                H.Pump(() => H.Tips.Count(t => t == T("mf_SaveResultSuccess")) == 2);
                // Saving over the existing file leaves a copy of it with .bak appended.
                Assert.True(File.Exists(file + ".bak"));
            }
        }

        [Fact]
        public void SavingIsRefusedWhileABusJobRuns()
        {
            using (MainForm f = H.Start())
            {
                // The item is taken before the scan, so the menu is already open when it is
                // clicked during the job.
                ToolStripItem save = FileMenu(f, "uff_ToolStripMenuItem_SaveFile");
                H.Find<TabControl>(f, "emf_TabControl_Main").SelectedIndex = 1;
                Click(f, "emf_Button_ScanSlave");
                // Waits for up to five seconds, without pumping, until the scan's worker runs, so
                // the save click lands inside the job.
                Assert.True(SpinWait.SpinUntil(() => WorkManager.commWorker.IsRunning, 5000));
                save.PerformClick();
                H.Pump(() => !WorkManager.commWorker.IsRunning);
                Assert.Contains(T("mf_OnComming"), H.Tips);
                // The refused save leaves the project not saved to any file.
                Assert.False(ProjectManager.GetEcatNetworkProject().HasBeenSavedToFile);
            }
        }

        [Fact]
        public void OpenFromTheFileMenuLoadsTheSavedNetwork()
        {
            string file = NewFile();
            using (MainForm f = H.Start())
            {
                // The first window scans three slaves and saves them. The second starts from the
                // default project and opens that file.
                Scan(f);
                SaveAs(f, file);
            }
            using (MainForm f = H.Start())
            {
                H.AnswerFile(file);
                FileMenu(f, "uff_ToolStripMenuItem_OpenFile").PerformClick();
                H.Pump(() => Status(f).Contains(T("mf_OpenResultSuccess")));
                TreeNode master = H.Find<TreeView>(f, "enf_TreeView_EcatNetwork").Nodes[0].Nodes[0];
                Assert.Equal(new[] { "Axis1 (GSD400)", "Axis2 (GSD400)", "Axis3 (GSD700)" }, master.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        /// <summary>
        /// Cancel keeps the window. Yes (save, then exit) and No end in Environment.Exit: each runs in a child
        /// test run of this method with MAINWINDOW_EXIT set to the answer.
        /// </summary>
        [Fact]
        public void ExitThroughTheTitleBarAsksToSaveTheChangedProject()
        {
            // Null in the parent run, which answers Cancel; Yes or No in the child runs started
            // below.
            string answer = Environment.GetEnvironmentVariable("MAINWINDOW_EXIT");
            using (MainForm f = H.Start())
            {
                Scan(f);
                Assert.True(ProjectManager.GetEcatNetworkProject().HasBeenChanged); // else the close would exit this run
                // Answers the save question. On Yes it also answers the file dialog of the save
                // that follows, with the child's file.
                H.Answer(dialog =>
                {
                    // For example, MAINWINDOW_EXIT=No parses to DialogResult.No.
                    dialog.DialogResult = answer == null ? DialogResult.Cancel : (DialogResult)Enum.Parse(typeof(DialogResult), answer);
                    if (answer == "Yes")
                        H.AnswerFile(Environment.GetEnvironmentVariable("MAINWINDOW_EXIT_FILE"));
                });
                Click(f, "uct_Button_Close");
                Assert.Null(answer); // a child run has exited before this line
                H.Pump();
                // After Cancel the window stays shown and undisposed.
                Assert.True(f.Visible && !f.IsDisposed);
            }
            foreach (string exit in new[] { "Yes", "No" })
            {
                string file = NewFile();
                // Runs only this test in a new mono process with xunit's console runner, from the
                // test assembly's folder.
                ProcessStartInfo child = new ProcessStartInfo("mono", "xunit.console.exe IXRANEX.Tests.dll -noshadow -method " + GetType().FullName + ".ExitThroughTheTitleBarAsksToSaveTheChangedProject")
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
                child.EnvironmentVariables["MAINWINDOW_EXIT"] = exit;
                child.EnvironmentVariables["MAINWINDOW_EXIT_FILE"] = file;
                using (Process run = Process.Start(child))
                {
                    // The child ends through Environment.Exit before the runner prints its
                    // summary, so Total: must not appear in its output.
                    Assert.DoesNotContain("Total:", run.StandardOutput.ReadToEnd());
                    Assert.True(run.WaitForExit(60000) && run.ExitCode == 0);
                }
                // Only the Yes run saved the project, so only its file exists.
                Assert.Equal(exit == "Yes", File.Exists(file));
            }
        }

        [Fact]
        public void TheStatusBarOpensTheProjectFolderOnceThereIsOne()
        {
            string folder = Explorer(), file = NewFile();
            using (MainForm f = H.Start())
            {
                ToolStripItem info = H.Find<ToolStrip>(f, "mf_StatusStrip").Items["mf_ToolStripStatusLabel_Info"];
                // Before any save the project has no folder, so the click starts no explorer.
                info.PerformClick();
                H.Pump();
                Assert.False(File.Exists(folder));
                SaveAs(f, file);
                info.PerformClick();
                // After Save As the click starts the explorer script with the project's folder.
                H.Pump(() => File.Exists(folder));
                Assert.Equal(Path.GetDirectoryName(file), File.ReadAllText(folder).Trim());
                // The tip joins the opening text and the folder with no separator.
                Assert.Contains(T("mf_OnOpeningFilePath") + Path.GetDirectoryName(file), H.Tips);
            }
        }

        [Fact]
        public void TheLanguageChosenIsSavedAndAppliedAtTheNextStart()
        {
            string[] tips;
            using (MainForm f = H.Start())
            {
                // Item 1 of the language box is English, which app.cfg then records.
                Choose(f, "of_ComBox_Lan", 1);
                Assert.Equal("en-us", Config("LanguageCategory"));
                // The running program keeps Chinese; the new language waits for the next start.
                Assert.Equal("zh-cn", LanguageManager.GetLanguage());
                tips = H.Tips.ToArray();
            }
            using (MainForm f = H.Start())
            {
                Assert.Contains(T("Msg_RestartClient"), tips);
                // At the next start the file button shows its English text.
                Assert.Equal("Manual", H.Find<Button>(f, "button_File").Text);
            }
        }

        [Fact]
        public void TheToolbarStyleChosenSwitchesAtOnceAndAtTheNextStart()
        {
            using (MainForm f = H.Start())
            {
                // Item 1 of the toolbar style box swaps the toolbar at once, without a restart.
                Choose(f, "of_ComBox_MainMenuStyle", 1);
                Assert.Equal("UCMainMenuSimplicity", Shown(f, "mf_Panel_MainToolbar").GetType().Name);
                Assert.Equal("Simple", Config("MainToolbarStyle"));
            }
            using (MainForm f = H.Start())
                Assert.Equal("UCMainMenuSimplicity", Shown(f, "mf_Panel_MainToolbar").GetType().Name);
        }

        [Fact]
        public void TheDefaultFolderIsChosenShownAndOpened()
        {
            string folder = Explorer();
            using (MainForm f = H.Start())
            {
                Click(f, "Option");
                TextBox path = H.Find<TextBox>(f, "of_TextBox_FilePath");
                string before = path.Text;
                H.Answer(dialog => // the folder dialog opens at the folder shown: the user takes the one above
                {
                    TreeView tree = H.Controls(dialog).OfType<TreeView>().First();
                    tree.SelectedNode = tree.SelectedNode.Parent;
                    dialog.AcceptButton.PerformClick();
                });
                Click(f, "of_Button_ChangeFilePath");
                // The parent folder that was taken replaces the shown path and is written to
                // app.cfg.
                Assert.NotEqual(before, path.Text);
                Assert.Equal(path.Text, Config("DefaultFilePath"));
                Click(f, "of_Button_OpenFile");
                H.Pump(() => File.Exists(folder));
                Assert.Equal(path.Text, File.ReadAllText(folder).Trim());
                // With the path cleared, opening gives both the opening tip and the empty path
                // tip.
                path.Text = "";
                Click(f, "of_Button_OpenFile");
                H.Pump();
                Assert.Contains(T("of_Opening"), H.Tips);
                Assert.Contains(T("of_CurrentPathIsEmpty"), H.Tips);
            }
        }

        [Fact]
        public void TheSkinChosenFromTheTitleBarIsSavedAndAppliedAtTheNextStart()
        {
            using (MainForm f = H.Start())
            {
                Click(f, "uct_Button_Skin");
                Form skin = null;
                // Waits until the skin dialog is open and visible; the condition also stores the
                // dialog in skin.
                H.Pump(() => (skin = Application.OpenForms["UiSkinForm"]) != null && skin.Visible);
                skin.BeginInvoke(new Action(() => // on the dialog's own UI thread
                {
                    Click(skin, "usf_Button_SeaBlueSkin");
                    Click(skin, "usf_Button_OK");
                }));
                // The OK click closes or hides the dialog.
                H.Pump(() => skin.IsDisposed || !skin.Visible);
                Assert.Equal("SeaBlue", Config("FormSkinStyle"));
            }
            using (MainForm f = H.Start())
                Assert.Equal(System.Drawing.Color.FromArgb(18, 109, 179), f.BackColor);
        }

        [Fact]
        public void SelectingInTheNetworkTreeOpensTheMasterOrTheSlavePage()
        {
            using (MainForm f = H.Start())
            {
                TreeView tree = Scan(f);
                // The third slave node under the master node.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[2];
                H.Pump();
                Assert.Equal("EcatSlaveForm", Shown(f, "enf_Panel_Workspace").GetType().Name);
                // The slave page shows a label ending in the selected slave's name and model.
                Assert.Contains(H.Controls(f).OfType<Label>(), l => l.Text.EndsWith("Axis3 (GSD700)"));
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                H.Pump();
                Assert.Equal("EcatMasterForm", Shown(f, "enf_Panel_Workspace").GetType().Name);
            }
        }
    }
}
