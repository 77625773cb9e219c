/*
 * Drives the slave parameter page of the running program through ProgramHarness. Each test opens a
 * page in one of two ways: by scanning the copied sample bus, which finds three slaves and
 * connects, or by adding catalogue models with no bus connection. It then presses the page's
 * buttons, edits grid cells and answers dialogs as a user would. Every wait pumps messages until
 * the expected log line or tip appears and the shared comm worker is idle. Private handlers and
 * fields are reached by reflection, and Dispose undoes the marks the page leaves on the shared
 * catalogue.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
    /// <summary>The slave page (EcatSlaveForm), opened from the network tree after the master page found the slaves.</summary>
    public class SlavePageTests : IDisposable
    {
        /// <summary>The page marks the catalogue's PnInfo it shows as not enabled (EcatSlaveForm.cs:771, .4.cs:596); the
        /// catalogue is shared by the whole run, and the legacy parameter data reads that mark.</summary>
        public void Dispose()
        {
            // Walks every series, every internal ID under it and every Pn address of that drive,
            // and sets Enable back to true so the next test starts from an unmarked catalogue.
            var drives = IXRANEX.ProductInfo.ProductInfoService.GetProductInfoManager().DriveInfoMgr;
            foreach (string series in drives.GetDriveSeriesItems())
                foreach (uint id in drives.GetDriveSeriesInternalIDs(series))
                {
                    var pns = drives.GetDriveInfo(id).PnInfoMgr;
                    foreach (ushort pn in pns.GetPnAddressList())
                        pns.GetPnInfo(pn).Enable = true;
                }
        }

        /// <summary>
        /// Lets the reflection helpers below reach protected, private and static members alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Raises Click through the protected OnClick, so it works on any Control and needs no
        /// mouse input.
        /// </summary>
        static void Click(Control c) => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
        /// <summary>
        /// The page's buttons are all named esf_Button_ followed by a suffix, so tests pass only
        /// the suffix, e.g. "ReadParameters".
        /// </summary>
        static void Press(Form form, string button) => Click(Find<Button>(form, "esf_Button_" + button));
        /// <summary>
        /// The grid indexer takes column first, then row. Row(grid, 5, 2, 6) returns the values of
        /// columns 2 and 6 of row 5, in that order.
        /// </summary>
        static object[] Row(DataGridView grid, int row, params int[] columns) => columns.Select(c => grid[c, row].Value).ToArray();
        static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);
        /// <summary>
        /// The UI text depends on the active language, so assertions compare against the translated
        /// text and not a literal string.
        /// </summary>
        static string Text(string key) => LanguageManager.GetUIText(key);
        static T Find<T>(Control parent, string name) where T : Control => ProgramHarness.Find<T>(parent, name);
        static EcatSlaveForm Page(Form form) => ProgramHarness.Controls(form).OfType<EcatSlaveForm>().First();
        static TabControl Groups(Form form) => ProgramHarness.Controls(Find<Panel>(form, "esf_Panel_SetParParameters")).OfType<TabControl>().First();
        static DataGridView Grid(Form form) => Groups(form).SelectedTab.Controls.OfType<DataGridView>().First();
        static ListBox Log(Form form) => Find<Panel>(form, "esf_Panel_ListBox").Controls.OfType<ListBox>().First();
        /// <summary>
        /// Substring match, because a log item carries more text around the translated message.
        /// </summary>
        static bool Logged(Form form, string key) => Log(form).Items.Cast<object>().Any(i => i.ToString().Contains(Text(key)));
        /// <summary>
        /// Also waits for the comm worker to go idle, so the next step never starts while a read or
        /// write job is still running.
        /// </summary>
        static void WaitLog(Form form, string key) => ProgramHarness.Pump(() => Logged(form, key) && !WorkManager.commWorker.IsRunning);
        static void WaitTip(string key) => ProgramHarness.Pump(() => ProgramHarness.Tips.Any(t => t.Contains(Text(key))));
        static bool Connected => EcMasterCommService.GetCommServer().IsConnectWithDrive;

        /// <summary>
        /// The list index follows the master's slave order, i.e. the order of the network tree.
        /// </summary>
        static DriveData Drive(int index) => ((EcatSlaveDrive)ProjectManager.GetEcatNetworkProject().GetEcatNetwork().GetMaster().GetEcatSlaveByListIndex(index)).GetDrive().GetDriveData();

        static MainForm Start()
        {
            MainForm form = ProgramHarness.Start();
            // the comm server lives as long as the process: an earlier test may have left it connected to its own bus;
            // the scan's connection watcher then stops the server, which must happen before the next job starts it
            if (Connected)
                WorkManager.DisConnectAllCommWorker();
            // The next job may only start the comm server once it reports that it is not running.
            ProgramHarness.Pump(() => !EcMasterCommService.GetCommServer().CheckStatusIsRun);
            return form;
        }

        /// <summary>Scans the bus from the master page and opens the slave at that place of the network tree.</summary>
        static MainForm Scan(int slave)
        {
            MainForm form = Start();
            Click(Find<Button>(form, "emf_Button_ScanSlave"));
            // The sample bus holds three slaves. The wait ends only when all three are in the
            // project and the scan job has finished.
            ProgramHarness.Pump(() => ProjectManager.GetEcatNetworkProject().GetEcatNetwork().GetMaster().GetSlaveCount() == 3 && !WorkManager.commWorker.IsRunning);
            Select(form, slave);
            return form;
        }

        /// <summary>Adds catalogue models on the master page (no bus connection) and opens the first.</summary>
        static MainForm Add(params string[] models)
        {
            MainForm form = Start();
            TreeView catalogue = Find<TreeView>(form, "emf_NavMenu_DeviceItems");
            foreach (string model in models)
            {
                // The catalogue is two levels deep, with series nodes holding model nodes. The
                // model is found by its node text, and each Add click appends one slave.
                catalogue.SelectedNode = catalogue.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == model);
                Click(Find<Button>(form, "emf_Button_AddSlave"));
            }
            Select(form, 0);
            return form;
        }

        static void Select(Form form, int slave)
        {
            TreeView tree = Find<TreeView>(form, "enf_TreeView_EcatNetwork");
            // Tree path: root, then master, then the slave at its list index.
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[slave];
            ProgramHarness.Pump();
        }

        /// <summary>Types a set value into the row's set cell and leaves the cell.</summary>
        static void SetValue(Form form, int row, string text)
        {
            DataGridView grid = Grid(form);
            // Column 5 is the set-value cell. The edit is committed by moving the current cell to
            // column 3, which triggers the page's validation; Pump then lets any tip appear.
            grid.CurrentCell = grid[5, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.CurrentCell = grid[3, row];
            ProgramHarness.Pump();
        }

        [Fact]
        public void ShowsTheParametersGroupByGroupWithTheirLimitsMarksAndReadOnlyRows()
        {
            using (MainForm form = Scan(0))
            {
                // The scanned first slave shows seven parameter groups, each on its own tab.
                Assert.Equal(7, Groups(form).TabCount);
                DataGridView grid = Grid(form);
                // Columns 2, 4, 5, 6, 7, 8: Pn, current value, set value, default, min, max.
                // Pn0000 reads current 5, has no set value, and has limits 0 to 5.
                Assert.Equal(new object[] { "Pn0000", "5", "", "5", "0", "5" }, Row(grid, 0, 2, 4, 5, 6, 7, 8));
                Assert.Contains(grid[3, 0].Value, new[] { "控制模式", "Control mode" });
                Assert.Equal(new object[] { "Pn0010", "50", "0", "5000", "W" }, Row(grid, 5, 2, 6, 7, 8, 9));
                // Columns 12 to 14 are the P, S and T marks: Pn0000 carries S and T but not P.
                Assert.Equal(new[] { false, true, true }, new[] { 12, 13, 14 }.Select(c => grid[c, 0].Value != null));
                Assert.NotNull(grid[12, 3].Value);
                Assert.False(grid.Rows[0].ReadOnly);

                Groups(form).SelectedIndex = 1;
                // The second group shows values with decimals such as 31.8 and 0.15 in its value
                // columns.
                Assert.Equal(new object[] { "Pn0202", "31.8", "0.15", "512" }, Row(Grid(form), 2, 2, 6, 7, 8));

                Groups(form).SelectedIndex = 6;
                grid = Grid(form);
                Assert.Equal("Pn1309", grid[2, 0].Value);
                // Column 11 is the effective-time text. Every row of the last group is read-only,
                // which fits its read-only effective time.
                Assert.Equal(Text("esf_EffectiveReadOnly"), grid[11, 0].Value);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True(r.ReadOnly));
            }
        }

        [Fact]
        public void ASetValueMustBeANumberWithinTheLimitsAndABlankClearsIt()
        {
            using (MainForm form = Scan(0))
            {
                // The data object behind row 0; the asserts below read its SetIsValid and
                // SetBuffer directly.
                DriveParamData pn0 = Drive(0).GetParam(0);
                SetValue(form, 0, "abc");
                WaitTip("esf_NotRightType");
                SetValue(form, 0, "9");
                // 9 is above Pn0000's maximum of 5, so a range tip appears, the set value stays
                // invalid and the cell is blanked.
                WaitTip("esf_ValueBigOrSmall");
                Assert.False(pn0.SetIsValid);
                Assert.Equal("", Grid(form)[5, 0].Value);

                // 3 lies within 0 to 5. It is stored as a UInt16 in the first two bytes of
                // SetBuffer, and the row turns cyan to mark a pending set value.
                SetValue(form, 0, "3");
                Assert.True(pn0.SetIsValid);
                Assert.Equal(3, BitConverter.ToUInt16(pn0.SetBuffer, 0));
                Assert.Equal(System.Drawing.Color.Cyan, Grid(form).Rows[0].DefaultCellStyle.BackColor);

                // A blank entry drops the pending set value again.
                SetValue(form, 0, " ");
                Assert.False(pn0.SetIsValid);
            }
        }

        [Fact]
        public void ReadsAllParametersConnectedOrBySearchingTheSlaveFirst()
        {
            using (MainForm form = Scan(0))
            {
                Press(form, "ReadParameters");
                WaitLog(form, "esf_ReadResultAllSuccess");
                // Row 3's current value is filled in by the read; being connected afterwards shows
                // the scan path read over the live connection.
                Assert.Equal("4", Grid(form)[4, 3].Value);
                Assert.True(Connected);
            }
            // With added models the page searches the bus for the slave first and does not stay
            // connected.
            using (MainForm form = Add("GSD400", "GSD700"))
            {
                Press(form, "ReadParameters");
                WaitLog(form, "esf_ReadResultAllSuccess");
                Assert.Equal("4", Grid(form)[4, 3].Value);
                Assert.False(Connected);

                Select(form, 1);
                Press(form, "ReadParameters");
                // The second added model, GSD700, is searched for as well, and the page reports a
                // model mismatch.
                WaitLog(form, "esf_EtherCATDeviceModelNotMatch");

                FieldInfo nics = typeof(NicManager).GetField("theNicInfoList", Any);
                var saved = nics.GetValue(null);
                // Swaps NicManager's static adapter list for an empty one of the same type so that
                // no adapter is found. The finally block restores it, because the list is shared
                // by all later tests.
                nics.SetValue(null, Activator.CreateInstance(saved.GetType()));
                try
                {
                    Press(form, "ReadParameters");
                    WaitTip("NoNic");
                }
                finally
                {
                    nics.SetValue(null, saved);
                }
            }
        }

        /// <summary>Clicks Write and answers the confirmation dialog with its Write or Cancel button.</summary>
        static void Write(Form form, bool confirm)
        {
            // The answer must be queued before the press. The confirmation is modal and blocks the
            // click until closed, and the timer that answers it ticks inside that modal loop.
            ProgramHarness.Answer(d => Click(Find<Button>(d, confirm ? "esmf_Button_Write" : "esmf_Button_Cancel")));
            Press(form, "WriteParameters");
            ProgramHarness.Pump();
        }

        [Fact]
        public void WritesThePendingSetValuesAfterConfirmationConnectedOrBySearch()
        {
            foreach (bool scan in new[] { true, false })
            {
                using (MainForm form = scan ? Scan(0) : Add("GSD400"))
                {
                    Press(form, "WriteParameters");
                    // Nothing has been set yet, so Write only shows a tip.
                    WaitTip("esf_NoSetValue");

                    SetValue(form, 1, "1");
                    SetValue(form, 3, "7");
                    // Cancel writes nothing: no writing message appears, and Pn1's set value stays
                    // pending.
                    Write(form, false);
                    Assert.False(Logged(form, "esf_OnWriting"));
                    Assert.True(Drive(0).GetParam(1).SetIsValid);

                    Write(form, true);
                    // Two set values were written, so two success items are expected before the
                    // worker goes idle.
                    ProgramHarness.Pump(() => Log(form).Items.OfType<EcatSlaveForm.ListBoxItem>().Count(i => i.Text.Contains(Text("esf_WriteResultSuccess"))) == 2 && !WorkManager.commWorker.IsRunning);
                    // Pn1 takes effect after a reboot: the connected path's result handler says so (the search path's has no notice)
                    Assert.True(!scan || Logged(form, "esf_PleaseRebootDrive"));
                    // Columns 4 and 5 of rows 1 and 3: each written value becomes the current
                    // value, and the set cell empties.
                    Assert.Equal(new object[] { "1", "", "7", "" }, Row(Grid(form), 1, 4, 5).Concat(Row(Grid(form), 3, 4, 5)));
                    Assert.Equal(scan, Connected);
                }
            }
        }

        [Fact]
        public void ComparesCurrentValuesWithDefaultsOrSetValuesReadingFromTheDriveFirstWhenAsked()
        {
            using (MainForm form = Scan(0))
            {
                SetValue(form, 1, "1");
                Find<TabControl>(form, "esf_Tabcontrol_Main").SelectedIndex = 1;
                DataGridView compare = Find<DataGridView>(form, "esf_Dgv_Compare");
                CheckBox readFirst = Find<CheckBox>(form, "esf_CheckBox_ReadNow");
                // Reading before comparing is checked by default.
                Assert.True(readFirst.Checked);

                Press(form, "NowToDefault");
                WaitLog(form, "esf_CompareSuccess");
                // With defaults compared after a fresh read, Pn0005 is the first differing row,
                // with 4 and 1 in columns 2 and 4.
                Assert.Equal(new object[] { "Pn0005", "4", "1" }, Row(compare, 0, 0, 2, 4));

                readFirst.Checked = false;
                Press(form, "NowToSet");
                // Without reading first, only Pn0001 differs from a set value, the 1 typed above,
                // shown in column 3.
                ProgramHarness.Pump(() => compare.RowCount == 1 && (string)compare[0, 0].Value == "Pn0001");
                Assert.Equal("1", compare[3, 0].Value);

                // Clearing the only pending set value leaves nothing to compare against.
                Drive(0).GetParam(1).SetIsValid = false;
                Press(form, "NowToSet");
                WaitLog(form, "esf_NoSetValue");
            }
            // Comparing with defaults on an added model still succeeds and never connects.
            using (MainForm form = Add("GSD400"))
            {
                Find<TabControl>(form, "esf_Tabcontrol_Main").SelectedIndex = 1;
                Press(form, "NowToDefault");
                WaitLog(form, "esf_CompareSuccess");
                Assert.Equal("Pn0005", Find<DataGridView>(form, "esf_Dgv_Compare")[0, 0].Value);
                Assert.False(Connected);
            }
        }

        [Fact]
        public void ReadsTheDriveIdentificationOntoTheInformationPage()
        {
            foreach (bool scan in new[] { true, false })
            {
                // Slave index 2 on the bus is a GSD700; the added model is a GSD400. Each reports
                // its own identification, checked by the item endings below.
                using (MainForm form = scan ? Scan(2) : Add("GSD400"))
                {
                    Find<TabControl>(form, "esf_Tabcontrol_Main").SelectedIndex = 2;
                    ListBox info = Find<ListBox>(form, "esf_ListBox_InfoDriveInfo");
                    // Cleared first, so the wait below can only be met by items from this read.
                    info.Items.Clear();
                    Press(form, "ReadDrvInfo");
                    ProgramHarness.Pump(() => info.Items.Count > 0 && !WorkManager.commWorker.IsRunning);
                    Assert.Contains(info.Items.Cast<object>(), i => i.ToString().EndsWith(scan ? "1003h" : "1001h"));
                    Assert.Contains(info.Items.Cast<object>(), i => i.ToString().EndsWith(scan ? "GSD700" : "GSD400"));
                }
            }
        }

        /// <summary>Fills the custom parameter dialog (a valid entry changed at field/value pairs: 0 Pn, 1 name, 2 type,
        /// 3 default, 4 min, 5 max, 6 unit, 7 effective-time key, 8 P/S/T, 9 note), presses Confirm and waits for the tip.</summary>
        static void Fill(Form d, string tip, params object[] changes)
        {
            // Starts from a valid entry every time, so each call changes only the pairs it passes,
            // e.g. (0, "15000") replaces the Pn field.
            string[] v = { "1500", "Gain", "0", "1", "0", "9", "ms", "esf_EffectiveImmediate", "PST", "n" };
            for (int i = 0; i < changes.Length; i += 2)
                v[(int)changes[i]] = (string)changes[i + 1];
            // Null entries are the data type, effective time and P/S/T fields, which are set
            // through a combo box or check boxes below.
            string[] boxes = { "Pn", "PnName", null, "Default", "MinValue", "MaxValue", "Unit", null, null, "Note" };
            for (int i = 0; i < v.Length; i++)
                if (boxes[i] != null)
                    Find<TextBox>(d, "escpf_TextBox_" + boxes[i]).Text = v[i];
            Find<ComboBox>(d, "escpf_ComBox_DataType").SelectedIndex = int.Parse(v[2]);
            ComboBox effects = Find<ComboBox>(d, "escpf_ComBox_EffectiveTime");
            // The effective time is chosen by its translated text, because the combo box lists
            // display texts.
            effects.SelectedIndex = effects.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(Text(v[7]));
            foreach (string mode in new[] { "P", "S", "T" })
                Find<CheckBox>(d, "escpf_CheckBox_" + mode).Checked = v[8].Contains(mode);
            // Clearing the tips ensures the wait sees this press's tip and not an earlier one with
            // the same text.
            ProgramHarness.Tips.Clear();
            Click(Find<Button>(d, "escpf_Button_Confirm"));
            if (tip != null)
                WaitTip(tip);
        }

        /// <summary>Right-clicks the custom grid's row and picks the menu item.</summary>
        static void CustomMenu(Form form, string item)
        {
            DataGridView grid = Grid(form);
            // Raises a right-button mouse-up on cell (column 3, row 0) so the page prepares its
            // cell menu for that row.
            Call(grid, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(3, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
            // Calls the menu handler directly with an item that carries only the action's Name.
            Call(Page(form), "dgvCellMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Name = item }));
            ProgramHarness.Pump();
        }

        [Fact]
        public void AddsChangesAndDeletesACustomParameterOnTheModelThatHasThem()
        {
            using (MainForm form = Scan(0))
            {
                Button custom = Find<Button>(form, "esf_Button_CustomParameters");
                // The custom-parameter button is hidden for slave 0 and shown for slave 2.
                Assert.False(custom.Visible);
                Select(form, 2);
                Assert.True(custom.Visible);

                ProgramHarness.Answer(d =>
                {
                    // All these calls run inside one opening of the dialog. Each failing entry
                    // leaves the dialog open with a tip, and only the last, valid one closes it.
                    Fill(d, "escpf_PnIsNotNumberOrTooLong", 0, "15000");
                    Fill(d, "escpf_PnNoIndex", 0, "1600");
                    Fill(d, "escpf_HadPn", 0, "5");
                    Fill(d, "escpf_PnNameTooLong", 1, "");
                    Fill(d, "escpf_DefaultValueTypeError", 3, "40000");
                    Fill(d, "escpf_MinValueTypeError", 2, "1", 4, "-1");
                    Fill(d, "escpf_MaxValueTypeError", 2, "4", 5, "x");
                    // Type 2 with a minimum of 10 above the default maximum of 9.
                    Fill(d, "escpf_MaxLessMin", 2, "2", 4, "10");
                    // Type 3 with a default of 10, above the maximum of 9.
                    Fill(d, "escpf_DefaultTooMinOrMax", 2, "3", 3, "10");
                    Fill(d, "escpf_PnUnitTooLong", 6, "0123456789a");
                    Fill(d, "escpf_PSTNoOneChoose", 8, "");
                    Fill(d, "escpf_PnNoteTooLong", 9, "");
                    // The valid entry: default -1 and minimum -5 on type 0, a read-only effective
                    // time, and only the P and T marks.
                    Fill(d, null, 3, "-1", 4, "-5", 7, "esf_EffectiveReadOnly", 8, "PT");
                });
                Click(custom);
                ProgramHarness.Pump();

                TabControl groups = Groups(form);
                Assert.Equal("CustomizeParameters", groups.TabPages[groups.TabCount - 1].Name);
                groups.SelectedIndex = groups.TabCount - 1;
                DataGridView grid = Grid(form);
                // The new parameter takes the last tab. Its default -1 also shows as its current
                // value, and the unit, effective time and note follow.
                Assert.Equal(new object[] { "Pn1500", "Gain", "-1", "-1", "-5", "9", "ms", Text("esf_EffectiveReadOnly"), "n" },
                    Row(grid, 0, 2, 3, 4, 6, 7, 8, 9, 11, 15));
                Assert.Equal(new[] { true, false, true }, new[] { 12, 13, 14 }.Select(c => grid[c, 0].Value != null));
                // Read-only because its effective time is read-only.
                Assert.True(grid.Rows[0].ReadOnly);
                Assert.NotNull(Drive(2).GetParam(1500));

                ProgramHarness.Answer(d =>
                {
                    Assert.Equal("1500", Find<TextBox>(d, "escpf_TextBox_Pn").Text);
                    Assert.Equal(Text("esf_EffectiveReadOnly"), Find<ComboBox>(d, "escpf_ComBox_EffectiveTime").Text);
                    // Fill starts again from its valid defaults, so besides the Pn, name and
                    // default, the effective time goes back to immediate.
                    Fill(d, null, 0, "1501", 1, "Speed", 3, "3");
                });
                CustomMenu(form, "esf_ModifyCustomParameter");
                grid = Grid(form);
                Assert.Equal(new object[] { "Pn1501", "Speed", "3" }, Row(grid, 0, 2, 3, 4));
                // With an immediate effective time the row becomes editable again, and the old
                // Pn1500 is removed from the drive.
                Assert.False(grid.Rows[0].ReadOnly);
                Assert.Null(Drive(2).GetParam(1500));

                CustomMenu(form, "esf_DeleteCustomParameter");
                // Deleting the only custom parameter removes its tab too.
                Assert.DoesNotContain(groups.TabPages.Cast<TabPage>(), t => t.Name == "CustomizeParameters");
                Assert.Null(Drive(2).GetParam(1501));
            }
        }

        /// <summary>Chooses the file in the file dialog that the button opens; chosen(dialog) runs first (Mono's dialog
        /// form holds its FileDialog in the field "owner").</summary>
        static void ChooseFile(Form form, string button, string file, Action<FileDialog> chosen = null)
        {
            ProgramHarness.Answer(d =>
            {
                // Runs the caller's hook before the name is typed, so it can act on the dialog
                // before it closes.
                chosen?.Invoke((FileDialog)d.GetType().GetField("owner", Any).GetValue(d));
                ProgramHarness.Controls(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                d.AcceptButton.PerformClick();
            });
            Click(Find<Button>(form, button));
            ProgramHarness.Pump();
        }

        /// <summary>
        /// An existing file triggers an overwrite confirmation after the dialog, so its OK answer
        /// is queued while the file dialog is still open.
        /// </summary>
        static void Export(Form form, string file) => ChooseFile(form, "esf_Button_ExportParameters", file, d => { if (File.Exists(file)) ProgramHarness.Answer(DialogResult.OK); });
        static void Import(Form form, string file) => ChooseFile(form, "esf_Button_ImportParameters", file);

        [Fact]
        public void ExportsCurrentValuesToAParameterFileAndImportsOneAsSetValues()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string mine = Path.Combine(dir, "GSD400_Parameters.ped"), other = Path.Combine(dir, "GSD700_Parameters.ped"), text = Path.Combine(dir, "x.txt");
            File.WriteAllText(text, "x");
            using (MainForm form = Scan(2))
            {
                // A file exported from the GSD700, used later as the wrong-model import.
                Export(form, other);
                Select(form, 0);
                Press(form, "ReadParameters");
                WaitLog(form, "esf_ReadResultAllSuccess");
                Export(form, mine);
                Assert.True(Logged(form, "ParamsForm_ExportParametersOK"));
                // Holding the file open with FileShare.None makes both overwriting and opening it
                // fail.
                using (File.Open(mine, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Export(form, mine);
                    Assert.True(Logged(form, "FileExistAndCantOverwrite"));
                    Import(form, mine);
                    Assert.True(Logged(form, "CanNotOpenOccupiedFile"));
                }
                // a file that goes away once chosen (the dialog itself refuses a missing one)
                string gone = Path.Combine(dir, "gone.ped");
                File.Copy(mine, gone);
                ChooseFile(form, "esf_Button_ImportParameters", gone, d => d.FileOk += (s, e) => File.Delete(gone));
                Assert.True(Logged(form, "FileNotExist"));
                Import(form, text);
                Assert.True(Logged(form, "UnsupportedFile"));
                Import(form, other);
                Assert.True(Logged(form, "ParamsForm_ImportParametersFail"));
                // A file from the other model is refused, and Pn5 gains no set value.
                Assert.False(Drive(0).GetParam(5).SetIsValid);

                Import(form, mine);
                Assert.True(Logged(form, "ParamsForm_ImportParametersOK"));
                // Importing its own file fills row 3's set value with the current value exported
                // from it.
                Assert.Equal(new object[] { "4", "4" }, Row(Grid(form), 3, 4, 5));
                Assert.True(Drive(0).GetParam(5).SetIsValid);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TheMessageListIsClearedFromItsMenuAndAWriteResultLeadsToItsParameter()
        {
            using (MainForm form = Scan(0))
            {
                SetValue(form, 3, "7");
                Write(form, true);
                // A single written parameter, so exactly one ListBoxItem is in the log.
                WaitLog(form, "esf_WriteResultSuccess");
                // Switches to another group so the jump back can be seen.
                Groups(form).SelectedIndex = 2;

                ListBox log = Log(form);
                log.ClearSelected();
                log.SetSelected(log.Items.IndexOf(log.Items.OfType<EcatSlaveForm.ListBoxItem>().Single()), true);
                // Double-clicking the write result returns to group 0 and makes row 3, the written
                // parameter, the current row.
                Call(log, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.Equal(0, Groups(form).SelectedIndex);
                Assert.Equal(3, Grid(form).CurrentCell.RowIndex);

                Call(log, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                // This menu item is matched by its translated text; it empties the whole log.
                Call(Page(form), "ContextMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem(Text("esf_ClearMessage"))));
                Assert.Empty(log.Items);
            }
        }
    }
}
