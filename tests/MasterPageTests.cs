/*
 * Exercises the master page of the running program against the simulated bus. Each test starts the
 * program in the constructor. It then scans, edits or runs bus jobs through the page's buttons,
 * grids and menus, and checks the project, the grids, the tree and the page's logs. Dialogs are
 * answered through ProgramHarness.Answer, and conditions inside modal loops are awaited with When,
 * whose timer keeps ticking there. Input that only a user can give is simulated by invoking
 * protected event raisers through reflection. Dispose waits for any running job, ends the bus link
 * and disposes the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.EservoX.UI.Forms.Forms.SubForms;
using IXRANEX.Language;
using Xunit;

namespace IXRANEX.Tests
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    /// <summary>
    /// The master page's jobs (map/jobs.md J14-J32) from the program's start, on the simulated bus
    /// (bus.txt: 0x1001 GSD400, 0x1002 GSD400, 0x1003 GSD700 alias 3), through the page's controls.
    /// </summary>
    public class MasterPageTests : IDisposable
    {
        /// <summary>
        /// Flags for the protected instance members reached through reflection: event raisers, the
        /// page's grid handler and WndProc.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly MainForm main;
        private readonly EcatMasterForm page;

        /// <summary>Starts the program: the network page opens the master page by selecting the master node.</summary>
        public MasterPageTests()
        {
            main = ProgramHarness.Start();
            // The single visible master page inside the main window, opened at start by the
            // network page.
            page = ProgramHarness.Controls(main).OfType<EcatMasterForm>().Single(f => f.Visible);
        }

        public void Dispose()
        {
            // Waits up to a minute for a running job to end; with no worker yet, the null check
            // gives true at once.
            ProgramHarness.Pump(() => !WorkManager.commWorker?.IsRunning ?? true, 60000);
            Disconnect();
            // The link is ended only after the job, and then the window is disposed, so the next
            // test's start builds a new one.
            main.Dispose();
        }

        /// <summary>Ends the bus link (as closing the page or changing the slave list does) and waits for the link watcher.</summary>
        private static void Disconnect()
        {
            WorkManager.DisConnectAllCommWorker();
            // The link watcher is done once the comm server no longer reports its status loop as
            // running.
            ProgramHarness.Pump(() => !EcMasterCommService.GetCommServer().CheckStatusIsRun);
        }

        private static EcatMaster Master => ProjectManager.GetEcatNetworkProject().GetEcatNetwork().GetMaster();
        private static EcatSlave Slave(int index) => Master.GetEcatSlaveByListIndex(index);
        /// <summary>
        /// The slave texts joined by commas in list order, for example Axis1,Axis2,Axis3 after a
        /// scan.
        /// </summary>
        private static string Texts => string.Join(",", Enumerable.Range(0, Master.GetSlaveCount()).Select(i => Slave(i).Text));
        /// <summary>
        /// Parameter 200 of the slave's drive data: NowBuffer is checked after reads, and BakBuffer
        /// is set to change the value a write sends.
        /// </summary>
        private static DriveParamData Pn200(int slave) => ((EcatSlaveDrive)Slave(slave)).GetDrive().GetDriveData().GetParam(200);

        private static string Text(string key)
        {
            string text = LanguageManager.GetUIText(key);
            // An empty text would let Contains checks match too much, so it fails here with the
            // key as the message.
            Assert.False(string.IsNullOrEmpty(text), key);
            return text;
        }

        private T Find<T>(string name) where T : Control => ProgramHarness.Find<T>(page, name);
        private string Log(string name) => string.Join("\n", Find<ListBox>(name).Items.Cast<object>());
        /// <summary>
        /// Counts log lines that hold the key's text, for example three ResetSuccess lines after
        /// resetting three slaves.
        /// </summary>
        private int Lines(string list, string key) => Log(list).Split('\n').Count(l => l.Contains(Text(key)));
        /// <summary>
        /// Both grids are fetched through Show, so their tab is in front whenever they are read or
        /// clicked.
        /// </summary>
        private DataGridView Slaves => Show<DataGridView>("emf_Dgv_EcatSlaveItems");
        private DataGridView Data => Show<DataGridView>("emf_Dgv_DataManager");
        /// <summary>
        /// One data grid column's cells as strings: column 6 carries the read result and column 8
        /// the write result.
        /// </summary>
        private string[] Column(int column) => Data.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToArray();
        /// <summary>
        /// The slave nodes under the master node, which is the first child of the tree's root.
        /// </summary>
        private TreeNodeCollection TreeSlaves => ProgramHarness.Find<TreeView>(main, "enf_TreeView_EcatNetwork").Nodes[0].Nodes[0].Nodes;
        /// <summary>
        /// Each row as its cell values joined by |, such as 1003h|Axis3|... in the verification
        /// dialog.
        /// </summary>
        private static string[] Rows(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

        /// <summary>Shows the tab page holding the control, as the user does before using it.</summary>
        private T Show<T>(string name) where T : Control
        {
            T control = Find<T>(name);
            // Climbs from the control to its form, so with nested tab controls every enclosing tab
            // is brought forward.
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage tab)
                    ((TabControl)tab.Parent).SelectedTab = tab;
            return control;
        }

        private void Click(string name) => Show<Button>(name).PerformClick();

        /// <summary>Pumps until a floating tip with the key's text has shown.</summary>
        private static void Tip(string key) => ProgramHarness.Pump(() => ProgramHarness.Tips.Any(t => t.Contains(Text(key))));

        /// <summary>The tip is showing now (over a modal dialog, where the harness does not pump).</summary>
        private static bool TipShows(string key) =>
            Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "TipForm" && f.Controls[0].Text.Contains(Text(key)));

        /// <summary>Raises a control's protected event method, as the control does on the user's input.</summary>
        private static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, Hidden, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        /// <summary>Acts once the condition holds, checked on the UI's timer (so also inside a modal dialog's loop).</summary>
        private static void When(Func<bool> condition, Action act)
        {
            // A Windows Forms timer ticks on the UI thread in any message loop, including the loop
            // that ShowDialog runs for a modal dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (condition())
                {
                    // The timer is disposed before act runs, so the action runs only once even if
                    // act opens a modal loop of its own.
                    timer.Dispose();
                    act();
                }
            };
            timer.Start();
        }

        /// <summary>Scans the bus and waits for the success line (emf_ScanSuccessCount with the count in its place).</summary>
        private void Scan()
        {
            // Matches only the text before the format placeholder's brace, so the count in the
            // line does not matter. The count taken before the click keeps an older success line
            // from passing for this scan.
            Func<int> lines = () => Log("emf_ListBox_SlaveInfo").Split('\n').Count(l => l.Contains(Text("emf_ScanSuccessCount").Split('{')[0]));
            int before = lines();
            Click("emf_Button_ScanSlave");
            ProgramHarness.Pump(() => lines() > before);
        }

        private void ReadAll()
        {
            Click("emf_Button_ReadParameters");
            // Waits until every row's read result reads successful.
            ProgramHarness.Pump(() => Column(6).All(v => v == Text("emf_ReadResultSuccessful")));
        }

        /// <summary>Edits the bus file before the first scan.</summary>
        private static void Bus(Func<string, string> edit)
        {
            string bus = Environment.GetEnvironmentVariable("SOEMCLR_BUS_FILE");
            // The bus file named by SOEMCLR_BUS_FILE is rewritten in place, so the edit affects
            // only the scans that follow it.
            File.WriteAllText(bus, edit(File.ReadAllText(bus)));
        }

        /// <summary>The third drive becomes one the catalogue does not know (series code 99).</summary>
        private static void UnknownThirdDrive() => Bus(text => text.Replace("0x2008:31 = 72", "0x2008:31 = 99"));

        /// <summary>
        /// A left click on a cell through the grid's mouse handling. Row -1 is the column header: Mono's grid raises no
        /// CellMouseDown for it (.NET does), so the page's handler of that event gets the header click.
        /// </summary>
        private void ClickCell(DataGridView grid, int column, int row)
        {
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // Clicks at the cell's centre: a cell at X 40 with Width 100 gives X 90.
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            if (row < 0)
            {
                // The page's handler is named after the grid, such as
                // emf_Dgv_DataManager_CellMouseDown, and receives the header click with row -1.
                typeof(EcatMasterForm).GetMethod(grid.Name + "_CellMouseDown", Hidden)
                    .Invoke(page, new object[] { grid, new DataGridViewCellMouseEventArgs(column, row, mouse.X, mouse.Y, mouse) });
                return;
            }
            // Mouse down and then up at the same point make one left click on the cell.
            Raise(grid, "OnMouseDown", mouse);
            Raise(grid, "OnMouseUp", mouse);
        }

        private void Select(int row)
        {
            // A negative row clears the current cell, so no slave is selected.
            if (row >= 0)
                ClickCell(Slaves, 2, row);
            else
                Slaves.CurrentCell = null;
        }

        /// <summary>
        /// Right-clicks the slave grid below its rows and clicks an item of the menu it opens. The menu is in no form:
        /// it is found in Mono's list of tool strips.
        /// </summary>
        private void MenuBelowRows(string item)
        {
            Raise(Slaves, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 20, Slaves.Height - 5, 0));
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Dead weak references give null targets, which OfType drops; the last visible menu is
            // the one just opened.
            ContextMenuStrip menu = strips.Select(w => w.Target).OfType<ContextMenuStrip>().Last(m => m.Visible);
            Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[item]));
        }

        /// <summary>Types a value into a cell of the slave grid and leaves the cell.</summary>
        private void Edit(int row, int column, string value)
        {
            Select(row);
            // The cell becomes current after its row is clicked; BeginEdit(true) selects its text
            // for typing.
            Slaves.CurrentCell = Slaves[column, row];
            Assert.True(Slaves.BeginEdit(true));
            Slaves.EditingControl.Text = value;
            // Moving to column 2 of the same row ends the edit and commits the typed value.
            Slaves.CurrentCell = Slaves[2, row];
            ProgramHarness.Pump();
        }

        /// <summary>Holds the running job's worker in its next TaskStart or TaskEnd until the returned action.</summary>
        private static Action HoldWorker(bool atStart)
        {
            var held = new ManualResetEventSlim();
            var go = new ManualResetEventSlim();
            // Runs on the worker's thread: it signals held and then blocks for up to ten seconds
            // until go is set.
            EventHandler<IXRANEX.EservoX.Comm.EcMasterCommWorkerEventArgs> hold = (s, e) => { held.Set(); go.Wait(10000); };
            if (atStart)
                WorkManager.commWorker.TaskStart += hold;
            else
                WorkManager.commWorker.TaskEnd += hold;
            // The UI keeps pumping until the worker has entered the handler, so the job is held at
            // a known point.
            ProgramHarness.Pump(() => held.IsSet);
            // The returned go.Set lets the held worker continue.
            return go.Set;
        }

        [Fact]
        public void ScanAdaptersAndChooseOneButNotWhileAJobRuns()
        {
            ComboBox nics = Find<ComboBox>("emf_ComboBox_NicList");
            int last = nics.Items.Count - 1;
            Assert.True(last > 0);
            // At start the master is attached to the first adapter found.
            Assert.Equal(NicManager.GetNicInfo(0).Id, Master.GetAttachedNic().Id);
            // Opens the list as the user does before choosing.
            Raise(nics, "OnDropDown", EventArgs.Empty);
            nics.SelectedIndex = last;
            Raise(nics, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(NicManager.GetNicInfo(last).Id, Master.GetAttachedNic().Id);
            Assert.Contains(Text("emf_SelectedNIC") + nics.Items[last], Log("emf_ListBox_NicInfo"));

            Click("emf_Button_ScanSlave");
            // The scan job is held at its end, so it is still running for the next two actions.
            Action release = HoldWorker(false);
            Click("emf_Button_ScanNic");
            Raise(nics, "OnDropDown", EventArgs.Empty);
            nics.SelectedIndex = 0;
            Raise(nics, "OnSelectionChangeCommitted", EventArgs.Empty);
            // Both the adapter scan and the choice are refused while the job runs, with one tip
            // each.
            ProgramHarness.Pump(() => ProgramHarness.Tips.Count(t => t.Contains(Text("OperationCannot"))) == 2);
            release();
            // The refused choice leaves the last adapter selected.
            Assert.Equal(last, nics.SelectedIndex);
            // The log holds a single adapter scan success line, since the refused scan added none.
            Assert.Equal(1, Lines("emf_ListBox_NicInfo", "emf_ScanNicSuccess"));
        }

        /// <summary>Mono reads the registry (MONO_REGISTRY_PATH) once a process: the test reruns itself in a child process with an empty one.</summary>
        [Fact]
        public void ScanAdaptersFindsNoneWithoutARegisteredAdapter()
        {
            // Set only in the child run, which checks for an empty adapter list and the not-found
            // line.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") != null)
            {
                Assert.Empty(Find<ComboBox>("emf_ComboBox_NicList").Items);
                Assert.Contains(Text("emf_NICNotFound"), Log("emf_ListBox_NicInfo"));
                return;
            }
            string test = GetType().FullName + "." + nameof(ScanAdaptersFindsNoneWithoutARegisteredAdapter);
            // The parent reruns just this test in a new mono process from the test folder and
            // reads its output back.
            var run = new ProcessStartInfo("mono", "xunit.console.exe IXRANEX.Tests.dll -noshadow -method " + test)
            { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
            // An empty temp folder serves as the child's registry.
            string registry = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            run.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (Process child = Process.Start(run))
            {
                string output = child.StandardOutput.ReadToEnd();
                child.WaitForExit();
                Directory.Delete(registry, true);
                // The child must exit with 0 and report no failed test; its output becomes the
                // message if the check fails.
                Assert.True(child.ExitCode == 0 && output.Contains("Failed: 0"), output);
            }
        }

        [Fact]
        public void ScanTheBusFillsTheGridsAndTheTreeAndAsksBeforeOverwriting()
        {
            Scan();
            // Formatting the success text with 3 gives the line expected in the slave log.
            Assert.Contains(string.Format(Text("emf_ScanSuccessCount"), 3), Log("emf_ListBox_SlaveInfo"));
            Assert.True(Find<ListBox>("emf_ListBox_SlaveInfo").Parent.Height >= 100, "the scan log is out of view");
            // Column 1 holds the alias in hex with an h suffix; only the third drive has alias 3.
            Assert.Equal(new object[] { "0000h", "0000h", "0003h" }, Slaves.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            Assert.Equal(3, Data.RowCount);
            Assert.Equal(3, TreeSlaves.Count);

            // A name changed in the project shows whether the next scan overwrites it.
            Slave(0).Text = "Kept";
            ProgramHarness.Answer(DialogResult.Cancel);
            Click("emf_Button_ScanSlave");
            Assert.Equal("Kept", Slave(0).Text);
            ProgramHarness.Answer(DialogResult.OK);
            // OK lets the scan overwrite, so the names are back to the scanned ones.
            Scan();
            Assert.Equal("Axis1,Axis2,Axis3", Texts);

            // the adapter is gone
            ((System.Collections.IList)typeof(NicManager).GetField("theNicInfoList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            // With the adapter list emptied through reflection, a scan stops with the NoNic tip.
            Click("emf_Button_ScanSlave");
            Tip("NoNic");
        }

        [Fact]
        public void AddDeleteAndChangeModelOfSlaves()
        {
            Scan();
            // Column 4 of the slave grid holds the model, so rows 0 and 2 give the GSD400 and
            // GSD700 texts.
            string gsd400 = (string)Slaves[4, 0].Value, gsd700 = (string)Slaves[4, 2].Value;
            TreeView catalogue = Find<TreeView>("emf_NavMenu_DeviceItems");
            // Finds a model by its text among the second-level nodes of the catalogue tree and
            // selects it.
            Action<string> choose = model =>
                catalogue.SelectedNode = catalogue.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == model);
            // Until a model is chosen, the add button is disabled and the menu item only asks for
            // one.
            Assert.False(Find<Button>("emf_Button_AddSlave").Enabled);
            MenuBelowRows("emf_Button_AddSlave");
            Tip("emf_ChooseAddDrv");
            choose(gsd700);
            Click("emf_Button_AddSlave");
            // The added slave is named Axis4, goes last and also shows in the tree.
            Assert.Equal("Axis1,Axis2,Axis3,Axis4", Texts);
            Assert.Equal(gsd700, Slaves[4, 3].Value);
            Assert.Equal(4, TreeSlaves.Count);

            // With no row selected, delete removes nothing, as the list after the next delete
            // shows.
            Select(-1);
            Click("emf_Button_DeleteSlave");
            Select(1);
            Click("emf_Button_DeleteSlave");
            Assert.Equal("Axis1,Axis3,Axis4", Texts);

            // Row 1 is now Axis3, a GSD700 drive and the same model as the catalogue choice, so
            // the change is refused.
            Select(1);
            Click("emf_Button_ModifySlave");
            Tip("emf_SameModel");
            choose(gsd400);
            // Row 2, Axis4, takes the chosen GSD400 model, and the project is marked changed.
            Select(2);
            Click("emf_Button_ModifySlave");
            Assert.Equal(gsd400, Slaves[4, 2].Value);
            Assert.True(ProjectManager.GetEcatNetworkProject().HasBeenChanged);
        }

        /// <summary>Delivers WM_HOTKEY with a hotkey id to the page, as Windows does on the registered keys.</summary>
        private void Hotkey(int id) =>
            typeof(Control).GetMethod("WndProc", Hidden).Invoke(page, new object[] { Message.Create(page.Handle, 0x0312, (IntPtr)id, IntPtr.Zero) });

        [Fact]
        public void CopySlavesByTheDialogAndByCtrlCAndCtrlVButNotAnUnknownDrive()
        {
            UnknownThirdDrive();
            Scan();
            // The copy infix and the name shown for a drive the catalogue does not know.
            string copy = Text("emf_CopyMiddleName"), unknown = Text("EcMasterSacn_SalveModelError");
            Select(0);
            ProgramHarness.Answer(dialog =>
            {
                // Two copies are asked for; the expected list has them after Axis1, numbered 2 and
                // then 1.
                ProgramHarness.Controls(dialog).OfType<NumericUpDown>().Single().Value = 2;
                dialog.AcceptButton.PerformClick();
            });
            Click("emf_Button_CopySlave");
            Assert.Equal($"Axis1,Axis1{copy}2,Axis1{copy}1,Axis2,{unknown}", Texts);

            Select(3);
            // The pointer enters the grid before the hotkeys. As the expected list shows, 103
            // copies the selected Axis2 and 104 pastes it below row 0.
            Raise(Slaves, "OnMouseEnter", EventArgs.Empty);
            Hotkey(103);
            Select(0);
            Hotkey(104);
            Assert.Equal($"Axis1,Axis2{copy}1,Axis1{copy}2,Axis1{copy}1,Axis2,{unknown}", Texts);

            // Row 5 is the unknown drive: both the button and the hotkey refuse to copy it, with
            // one tip each, and the count stays 6.
            Select(5);
            Click("emf_Button_CopySlave");
            Hotkey(103);
            ProgramHarness.Pump(() => ProgramHarness.Tips.Count(t => t.Contains(Text("emf_SlaveUnrecognizedCannotCopy"))) == 2);
            Assert.Equal(6, Master.GetSlaveCount());
        }

        [Fact]
        public void MoveSlavesUpAndDownButNotPastTheEnds()
        {
            Scan();
            Select(0);
            // Moving the first slave up is refused; moving it down swaps it with Axis2.
            Click("emf_Button_MoveUpSlave");
            Tip("emf_SlaveIsTop");
            Click("emf_Button_MoveDownSlave");
            Assert.Equal("Axis2,Axis1,Axis3", Texts);
            Select(2);
            Click("emf_Button_MoveDownSlave");
            Tip("emf_SlaveIsBottom");
            Click("emf_Button_MoveUpSlave");
            Assert.Equal("Axis2,Axis3,Axis1", Texts);
            // The selection follows the moved slave, now in row 1.
            Assert.Equal(1, Slaves.CurrentCell.RowIndex);
        }

        [Fact]
        public void RemoveAllSlavesAfterTheConfirmation()
        {
            // Before a scan there are no slaves to remove.
            MenuBelowRows("emf_Button_EmptySlave");
            Tip("emf_NoSlave");
            Scan();
            ProgramHarness.Answer(DialogResult.Cancel);
            MenuBelowRows("emf_Button_EmptySlave");
            Assert.Equal(3, Master.GetSlaveCount());
            ProgramHarness.Answer(DialogResult.OK);
            MenuBelowRows("emf_Button_EmptySlave");
            // After OK both the grid and the tree are empty, and the log records it.
            Assert.Equal(0, Slaves.RowCount);
            Assert.Empty(TreeSlaves);
            Assert.Contains(Text("emf_SlaveHasEmptied"), Log("emf_ListBox_SlaveInfo"));
        }

        [Fact]
        public void EditAliasNameAndNoteOfSlavesAndWriteTheAliasToTheDrive()
        {
            Scan();
            Edit(0, 1, " ");
            Tip("emf_SlaveAliasCannotEmpty");
            // A non-hex alias and one that is too large are both refused, with one tip each, and
            // the alias stays unchanged.
            Edit(0, 1, "12G4");
            Edit(0, 1, "10000");
            ProgramHarness.Pump(() => ProgramHarness.Tips.Count(t => t == Text("emf_SlaveAliasError")) == 2);
            Assert.Equal("0000h", Slaves[1, 0].Value);
            // 1Ah is accepted while the link is up and is written to the drive.
            Edit(0, 1, "1Ah");
            ProgramHarness.Pump(() => Lines("emf_ListBox_SlaveInfo", "emf_WriteSlaveAliasSuccessful") == 1);
            Disconnect(); // without the link the drive is searched for and checked first
            // With the link ended, this alias write searches for and checks the drive first, and
            // still succeeds.
            Edit(2, 1, "7");
            ProgramHarness.Pump(() => Lines("emf_ListBox_SlaveInfo", "emf_WriteSlaveAliasSuccessful") == 2);
            ProgramHarness.Answer(DialogResult.OK);
            Scan();
            // The rescan shows the aliases read back from the drives in lower-case hex.
            Assert.Equal(new object[] { "001ah", "0000h", "0007h" }, Slaves.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));

            // A blank name, one too short and one already in use are refused; Feeder is taken and
            // also renames the tree node.
            Edit(1, 3, " ");
            Tip("emf_SlaveNameCannotEmpty");
            Edit(1, 3, "A");
            Tip("emf_SlaveNameLength");
            Edit(1, 3, "Axis3");
            Tip("emf_HaveSlave");
            Edit(1, 3, "Feeder");
            Assert.Equal("Axis1,Feeder,Axis3", Texts);
            Assert.Contains(TreeSlaves.Cast<TreeNode>(), n => n.Text.StartsWith("Feeder"));

            // A 41-character note is refused as too long; a short one is stored on the slave.
            Edit(2, 5, new string('n', 41));
            Tip("emf_SlaveNoteLength");
            Edit(2, 5, "left side");
            Assert.Equal("left side", Slave(2).Note);
        }

        [Fact]
        public void MarkSlavesEnabledForReadingAndForWriting()
        {
            UnknownThirdDrive();
            Scan();
            // Column 0 holds the enabled mark: clicking row 0 disables the slave and makes its
            // read and write mark cells read-only.
            ClickCell(Slaves, 0, 0);
            Assert.False(Slave(0).Enabled);
            Assert.True(Data[5, 0].ReadOnly && Data[7, 0].ReadOnly);
            // The unknown third drive cannot be enabled.
            ClickCell(Slaves, 0, 2);
            Tip("emf_UnrecognizedCannotEnable");
            // The header click enables the slaves it can and leaves the unknown one off.
            ClickCell(Slaves, 0, -1);
            Assert.True(Slave(0).Enabled && Slave(1).Enabled && !Slave(2).Enabled);

            // Data columns 5 and 7 hold the read and write marks; the expected index lists follow
            // from these two clicks.
            ClickCell(Data, 5, 1);
            ClickCell(Data, 7, 0);
            Assert.Equal(new[] { 1 }, Master.GetReadSlaveIndexList());
            Assert.Equal(new[] { 2 }, Master.GetWriteSlaveIndexList());
            ClickCell(Data, 5, -1);
            Assert.Equal(new[] { 1, 2 }, Master.GetReadSlaveIndexList());
            // Two header clicks on the write column end with no slave marked for writing.
            ClickCell(Data, 7, -1);
            ClickCell(Data, 7, -1);
            Assert.Empty(Master.GetWriteSlaveIndexList());
        }

        [Fact]
        public void ReadAllAndWriteAllParametersOfTheMarkedSlaves()
        {
            Scan();
            // Header clicks clear the marks, so read and write each refuse with their tip; the two
            // clicks after them set the marks again.
            ClickCell(Data, 5, -1);
            Click("emf_Button_ReadParameters");
            Tip("emf_NoReadSlave");
            ClickCell(Data, 7, -1);
            Click("emf_Button_WriteParameters");
            Tip("emf_NoWriteSlave");
            ClickCell(Data, 5, -1);
            ClickCell(Data, 7, -1);
            ReadAll();
            Assert.Equal(420, BitConverter.ToInt16(Pn200(0).NowBuffer, 0));

            // the set value 421 goes to the drive; without the link the project is first verified against the bus
            Pn200(0).BakBuffer[0] = 421 - 256;
            Disconnect();
            var verified = new List<string>();
            // Once the verification task ends, the dialog's grid is captured and the dialog
            // confirmed, all from the timer inside its modal loop.
            ProgramHarness.Answer(dialog => When(() => ((EcatMasterMessageForm)dialog).isTaskEnd, () =>
            {
                verified.AddRange(Rows(ProgramHarness.Controls(dialog).OfType<DataGridView>().Single()));
                ProgramHarness.Find<Button>(dialog, "emmf_Button_Confirm").PerformClick();
            }));
            Click("emf_Button_WriteParameters");
            ProgramHarness.Pump(() => Column(8).All(v => v == Text("emf_WriteResultSuccessful")));
            // The third row of the verification shows the third drive's address, name and model
            // before the other columns.
            Assert.StartsWith("1003h|Axis3|" + Slaves[4, 2].Value + "|55|220|", verified[2]);
            ReadAll();
            Assert.Equal(421, BitConverter.ToInt16(Pn200(0).NowBuffer, 0));
        }

        [Fact]
        public void ADriveTheCatalogueDoesNotKnowFailsTheVerificationOfAWrite()
        {
            UnknownThirdDrive();
            Scan();
            // without the link the project is verified against the bus: no link is made and nothing is written
            Disconnect();
            // The dialog is confirmed once verification ends; the unknown drive stops the write,
            // and the master stays unlinked.
            ProgramHarness.Answer(dialog => When(() => ((EcatMasterMessageForm)dialog).isTaskEnd,
                () => ProgramHarness.Find<Button>(dialog, "emmf_Button_Confirm").PerformClick()));
            Click("emf_Button_WriteParameters");
            ProgramHarness.Pump(() => !WorkManager.commWorker.IsRunning);
            Assert.False(Master.IsEcMasterConnect);
        }

        [Fact]
        public void StopAReadOfAllParameters()
        {
            // 12 drives (copies of the second at 0x1004-0x100c): the read is still going on when the user stops it
            Bus(text =>
            {
                // The text from the second slave's entry up to the third's, which is the block
                // that gets copied.
                string second = text.Substring(text.IndexOf("slave 0x1002"), text.IndexOf("slave 0x1003") - text.IndexOf("slave 0x1002"));
                // Range(4, 9) gives 4 to 12, in hex 4 to c: for example, a = 10 gives slave
                // 0x100a.
                return text + string.Concat(Enumerable.Range(4, 9).Select(a => "\n" + second.Replace("0x1002", "0x100" + a.ToString("x"))));
            });
            Scan();
            // Stop with no job running gives the not-reading-or-writing tip.
            Click("emf_Button_Stop");
            Tip("emf_NotReadOrWrite");
            Click("emf_Button_ReadParameters");
            // The read is held at the start of its next task, so the stop click falls inside the
            // job.
            Action release = HoldWorker(true);
            Click("emf_Button_Stop");
            release();
            Tip("emf_StoppingRead");
            ProgramHarness.Pump(() => Log("emf_ListBox_DataManagerInfo").Contains(Text("emf_StopRead")));
            // Stopped before all rows were read, at least one row reports no read result.
            Assert.Contains(Text("emf_ReadResultNone"), Column(6));
        }

        [Fact]
        public void RestoreFactoryParametersOnAllSlavesAfterTheWarning()
        {
            Click("emf_Button_ResetAllSlave");
            Tip("emf_NoSlave");
            Scan();
            ProgramHarness.Answer(DialogResult.Cancel);
            Click("emf_Button_ResetAllSlave");
            // Cancel on the warning starts no job.
            Assert.False(WorkManager.commWorker.IsRunning);
            ProgramHarness.Answer(DialogResult.OK);
            Click("emf_Button_ResetAllSlave");
            // OK resets each of the three slaves, with one success line each.
            ProgramHarness.Pump(() => Lines("emf_ListBox_DataManagerInfo", "emf_ResetSuccess") == 3);
        }

        [Fact]
        public void WriteOneParameterValueToTheSlavesMarkedForWriting()
        {
            Scan();
            ProgramHarness.Answer(dialog =>
            {
                TextBox pn = ProgramHarness.Find<TextBox>(dialog, "opvf_TextBox_PnAddr"), value = ProgramHarness.Find<TextBox>(dialog, "opvf_TextBox_WriteValue");
                // Fills in the dialog and confirms. With a key, the tip must show and the dialog
                // stay open; with null, the values are accepted.
                Action<string, string, string> refused = (pnText, valueText, key) =>
                {
                    pn.Text = pnText;
                    value.Text = valueText;
                    ProgramHarness.Find<Button>(dialog, "opvf_Button_Confirm").PerformClick();
                    Assert.True(key == null || TipShows(key) && dialog.Visible, key);
                };
                // A five-digit address, the address 1600 and the value 70000 are each refused with
                // their own tip.
                refused("12345", "1", "escpf_PnIsNotNumberOrTooLong");
                refused("1600", "1", "escpf_PnNoIndex");
                refused("200", "70000", "opvf_WriteValueTypeError");
                refused("200", "123", null);
            });
            Click("emf_Button_OneParamToMulSlave");
            // The value goes to the three slaves marked for writing, with one success line each.
            ProgramHarness.Pump(() => Lines("emf_ListBox_DataManagerInfo", "emf_OneParamToMulSlaveSuccess") == 3);
            ReadAll();
            Assert.Equal(123, BitConverter.ToInt16(Pn200(2).NowBuffer, 0));
        }

        [Fact]
        public void WriteOneParameterValueWithoutTheLinkLeavesTheUnmarkedSlaves()
        {
            Scan();
            // Clears the second slave's write mark.
            ClickCell(Data, 7, 1);
            Disconnect();
            ProgramHarness.Answer(dialog =>
            {
                ProgramHarness.Find<TextBox>(dialog, "opvf_TextBox_PnAddr").Text = "200";
                ProgramHarness.Find<TextBox>(dialog, "opvf_TextBox_WriteValue").Text = "333";
                ProgramHarness.Find<Button>(dialog, "opvf_Button_Confirm").PerformClick();
            });
            Click("emf_Button_OneParamToMulSlave");
            ProgramHarness.Pump(() => !WorkManager.commWorker.IsRunning);
            // Without the link the value still reaches the first slave, but not the unmarked
            // second.
            Assert.Equal(333, BitConverter.ToInt16(Pn200(0).NowBuffer, 0));
            Assert.NotEqual(333, BitConverter.ToInt16(Pn200(1).NowBuffer, 0));
        }

        [Fact]
        public void CopyParametersFromOneSlaveToOthersOfTheSameModel()
        {
            Click("emf_Button_CopyParameters");
            Tip("emf_CompareNoSlave");
            Scan();
            ReadAll();
            ProgramHarness.Answer(dialog =>
            {
                DataGridView targets = ProgramHarness.Controls(dialog).OfType<DataGridView>().Single();
                Button confirm = ProgramHarness.Find<Button>(dialog, "cpf_Button_Confirm");
                // The target list offers only Axis2, unchecked, with the source's model.
                Assert.Equal(new[] { "False|Axis2|" + Slaves[4, 1].Value }, Rows(targets));
                confirm.PerformClick();
                // Confirming with no target chosen leaves the dialog open with its tip.
                Assert.True(TipShows("cpf_PleaseChooseSlave") && dialog.Visible);
                ClickCell(targets, 0, 0);
                confirm.PerformClick();
            });
            Click("emf_Button_CopyParameters");
            // Axis2 takes 420 as both its read value and its set value.
            Assert.Equal(420, BitConverter.ToInt16(Pn200(1).NowBuffer, 0));
            Assert.Equal(420, BitConverter.ToInt16(Pn200(1).BakBuffer, 0));
            Assert.Contains(Text("emf_CopySlaveDataSuccessfully"), Log("emf_ListBox_DataManagerInfo"));
        }

        [Fact]
        public void CompareTheProjectsSlavesAndASlavesParametersWithTheBus()
        {
            Click("emf_Button_SlaveCompare");
            Tip("emf_CompareNoSlave");
            Scan();
            ReadAll();
            // The project's read value for the first slave becomes 421 (low byte 165, high byte
            // 1), while the bus keeps 420.
            Pn200(0).NowBuffer[0] = 421 - 256;
            string[] devices = null, parameters = null;
            bool[] differs = null;
            bool keptOpen = false;
            ProgramHarness.Answer(dialog =>
            {
                DataGridView left = ProgramHarness.Find<DataGridView>(dialog, "escf_Dgv_DirveInfoLeft");
                DataGridView right = ProgramHarness.Find<DataGridView>(dialog, "escf_Dgv_DirveInfoRight");
                ProgramHarness.Find<Button>(dialog, "escf_Button_Read").PerformClick();
                // The right grid is taken as read once every row has a Tag.
                When(() => right.Rows.Cast<DataGridViewRow>().All(r => r.Tag != null), () =>
                {
                    devices = Rows(right);
                    // Cyan rows mark slaves whose data differ; only the first slave should.
                    differs = right.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor == System.Drawing.Color.Cyan).ToArray();
                    left.CurrentCell = left[1, 0];
                    // Double-clicking the first row on the left opens that slave's parameter tab
                    // as the second tab.
                    Raise(left, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
                    TabPage slaveTab = ProgramHarness.Find<TabControl>(dialog, "escf_TabControl_Main").TabPages[1];
                    parameters = ProgramHarness.Controls(slaveTab).OfType<DataGridView>().SelectMany(Rows).ToArray();
                    // a new read from the main tab drops the slave's tab, and the dialog stays
                    ((TabControl)slaveTab.Parent).SelectedIndex = 0;
                    // A new read from the main tab disposes the slave's tab, and the dialog stays
                    // open.
                    ProgramHarness.Find<Button>(dialog, "escf_Button_Read").PerformClick();
                    keptOpen = dialog.Visible && slaveTab.IsDisposed;
                    // Closes the dialog when the second read is done or the dialog is gone.
                    When(() => right.Rows.Cast<DataGridViewRow>().All(r => r.Tag != null) || !dialog.Visible,
                        () => ProgramHarness.Find<Button>(dialog, "escf_Button_Close").PerformClick());
                });
            });
            Click("emf_Button_SlaveCompare");
            Assert.Equal("1003h|Axis3|" + Slaves[4, 2].Value + "|55|220", devices[2]);
            Assert.Equal(new[] { true, false, false }, differs);
            // The slave tab lists both the project value 421 and the bus value 420.
            Assert.Contains(parameters, r => r.Contains("421"));
            Assert.Contains(parameters, r => r.Contains("420"));
            Assert.True(keptOpen);
        }
    }
}
