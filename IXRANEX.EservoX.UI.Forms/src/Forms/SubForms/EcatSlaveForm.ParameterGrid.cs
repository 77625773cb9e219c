/*
 * Builds the drive-parameter grid for the slave settings form and checks what the user types into
 * its one editable column. CreateDriveParametersGrid styles a Sunny.UI grid, adds sixteen columns
 * in a fixed order and binds the form's cell handlers to it. CellBeginEdit copies theEcatSlave
 * into theModifyEcatSlave, and CellLeave will not act until that copy is set. CellLeave then finds
 * the drive parameter behind the row's Tag, checks the typed text with CompareSetMinMax, stores
 * accepted bytes in the parameter's SetBuffer and recolours the row. The mouse enter and leave
 * handlers give rows a hover colour unless CompareValue returns true for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sunny.UI;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.UI.Forms.Forms.SubForms;
using IXRANEX.Language;
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    // 从站设置窗体类
    public partial class EcatSlaveForm : System.Windows.Forms.Form
    {
        #region //从站参数表格核心代码

        //创建驱动器参数数据表格控件
        private Sunny.UI.UIDataGridView CreateDriveParametersGrid()
        {
            // The grid is created and set up in code, and the form's handlers are bound to it, so
            // the caller only has to place the returned control in a container.
            Sunny.UI.UIDataGridView dgv_Parameters = new Sunny.UI.UIDataGridView();

            ((System.ComponentModel.ISupportInitialize)(dgv_Parameters)).BeginInit();
            // Users cannot add or delete rows, so every row comes from code, and each row's Tag is
            // what CellLeave reads to find the parameter behind it.
            dgv_Parameters.AllowUserToAddRows = false;
            dgv_Parameters.AllowUserToDeleteRows = false;
            dgv_Parameters.AllowUserToResizeColumns = true;
            dgv_Parameters.AllowUserToResizeRows = false;
            // Turns on validation and error glyphs for cells, while wrong input is reported here
            // through MessageTip warnings and by clearing the cell.
            dgv_Parameters.CausesValidation = true;
            dgv_Parameters.ShowCellErrors = true;
            dgv_Parameters.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);
            dgv_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;//设置为占满整个窗体
            // The grid asks for Fill column sizing, but every column below sets its own
            // AutoSizeMode to None, so the fixed widths given later take effect instead.
            dgv_Parameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgv_Parameters.BackgroundColor = Color.FromArgb(248, 252, 254);
            dgv_Parameters.BorderStyle = System.Windows.Forms.BorderStyle.None; //设置边界图案样式

            dgv_Parameters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal; //设置边界图案样式
            dgv_Parameters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;//设置列头边界线样式

            // The header background matches the grid background, so the headers blend into the
            // table body.
            dgv_Parameters.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);//设置列头样式
            dgv_Parameters.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dgv_Parameters.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            // Transparent selection colours keep a header from changing colour when it is
            // selected.
            dgv_Parameters.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.Transparent;
            dgv_Parameters.ColumnHeadersDefaultCellStyle.SelectionForeColor = Color.Transparent;
            dgv_Parameters.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

            dgv_Parameters.ColumnHeadersHeight = 32;//列头高度
            dgv_Parameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing; //设置列头高度样式
            // Left alignment is only the default; most columns below change their cells to
            // centred, and only Name and Note stay left-aligned.
            dgv_Parameters.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_Parameters.DefaultCellStyle.BackColor = Color.Transparent; //设置默认背景色
            dgv_Parameters.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);//默认字体样式
            dgv_Parameters.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48); //默认字体色彩
            // This selection colour marks a selected row across all cells except the set-value
            // column, which sets its own selection background.
            dgv_Parameters.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;//默认选择背景色
            dgv_Parameters.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);//默认选择字体颜色
            dgv_Parameters.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgv_Parameters.EnableHeadersVisualStyles = false; //为true时，列头即使设置其他样式也无效，会被系统默认样式覆盖

            // EnterAsTab is a Sunny.UI grid property; it is turned on together with EditOnEnter
            // below.
            dgv_Parameters.EnterAsTab = true;

            dgv_Parameters.Font = new System.Drawing.Font("微软雅黑", 12F);

            // White grid lines on a near-white background give only faint row separators.
            dgv_Parameters.GridColor = Color.White;//设置网格线色彩

            // With Dock set to Fill, the parent decides the final bounds, so this location and the
            // size further down only hold until the grid is docked.
            dgv_Parameters.Location = new System.Drawing.Point(0, 65);
            // Multiple full rows can be selected at once, but editing and validation still work on
            // one cell at a time through CellLeave.
            dgv_Parameters.MultiSelect = true;
            dgv_Parameters.Name = "dgv_Parameters";
            dgv_Parameters.RectColor = System.Drawing.Color.Transparent;
            dgv_Parameters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken; //行头边界样式

            dgv_Parameters.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_Parameters.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);//行头背景色
            dgv_Parameters.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            dgv_Parameters.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);//行头字体颜色
            dgv_Parameters.RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dgv_Parameters.RowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            dgv_Parameters.RowHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_Parameters.RowHeadersVisible = false;//不显示行头
            dgv_Parameters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            // This base row colour, 248,252,254, is the same value the hover-leave handler and
            // CellLeave use to put a row back to normal.
            dgv_Parameters.RowsDefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);

            //行模板默认高度
            dgv_Parameters.RowTemplate.Height = 29;

            //不选中任何一行
            dgv_Parameters.SelectedIndex = -1;
            // A click on any cell selects the whole row, and that is why the set-value column sets
            // its own selection colour further down.
            dgv_Parameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            //不显示边界图案
            dgv_Parameters.ShowRect = false;
            dgv_Parameters.Size = new System.Drawing.Size(500, 335);

            // Both stripe colours equal the base background, so rows show no striping, and the
            // only row colour changes made in this file are the hover colour and Cyan.
            dgv_Parameters.StripeEvenColor = Color.FromArgb(248, 252, 254);
            dgv_Parameters.StripeOddColor = Color.FromArgb(248, 252, 254);

            // As the first control in tab order, the grid gets focus first when its container is
            // entered.
            dgv_Parameters.TabIndex = 0;

            dgv_Parameters.ShowGridLine = true; //显示网格线

            ((System.ComponentModel.ISupportInitialize)(dgv_Parameters)).EndInit();

            // Sixteen columns are created here, and the order given to AddRange fixes their
            // indices: Index 0, SubIndex 1, Pn 2, Name 3, NowValue 4, SetValue 5 and so on.
            // CellLeave hard-codes index 5 for the set-value column, so inserting or reordering
            // columns changes which column gets checked.
            System.Windows.Forms.DataGridViewTextBoxColumn column_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_SubIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_Pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_NowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_SetValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_MinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_MaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_Datatype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_Effective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // These three are image columns, not text columns. Their cells are not
            // DataGridViewTextBoxCell instances, so CellLeave's text-cell checks would not apply
            // to them.
            System.Windows.Forms.DataGridViewImageColumn column_PMode = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewImageColumn column_SMode = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewImageColumn column_TMode = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn column_Note = new System.Windows.Forms.DataGridViewTextBoxColumn();

            // The columns are added before their properties are set; this works because the column
            // objects are the same instances the grid now holds.
            dgv_Parameters.Columns.AddRange(
                column_Index,
                column_SubIndex,
                column_Pn,
                column_Name,
                column_NowValue,
                column_SetValue,
                column_DefaultValue,
                column_MinValue,
                column_MaxValue,
                column_Unit,
                column_Datatype,
                column_Effective,
                column_PMode,
                column_SMode,
                column_TMode,
                column_Note);

            //设置每列表头内容
            column_Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // Every column is NotSortable, so rows stay in the order code added them, and the row
            // index keeps pointing at the same parameter.
            column_Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Header texts come from LanguageManager by key, so the header language follows
            // whatever language is loaded when the grid is built.
            column_Index.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClIndex");
            // Every column except SetValue is ReadOnly. A read-only cell does not start editing,
            // so CellBeginEdit in practice fires only for the set-value column.
            column_Index.ReadOnly = true;
            column_Index.Name = "column_Index";
            column_Index.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Index.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // The width is fixed in pixels because AutoSizeMode is None; the widths of all sixteen
            // columns add up to 2152 pixels, far more than the initial 500-pixel size.
            column_Index.Width = 80;

            column_SubIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_SubIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_SubIndex.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClSubIndex");
            column_SubIndex.ReadOnly = true;
            column_SubIndex.Name = "column_SubIndex";
            column_SubIndex.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_SubIndex.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_SubIndex.Width = 80;

            column_Pn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_Pn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_Pn.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClPn");
            column_Pn.ReadOnly = true;
            column_Pn.Name = "column_Pn";
            column_Pn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Pn.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Pn.Width = 80;

            column_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_Name.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClName");
            column_Name.ReadOnly = true;
            column_Name.Name = "column_Name";
            column_Name.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            column_Name.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            column_Name.Width = 300;

            column_NowValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_NowValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_NowValue.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClNowValue");
            column_NowValue.ReadOnly = true;
            column_NowValue.Name = "column_NowValue";
            column_NowValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_NowValue.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_NowValue.Width = 100;

            column_SetValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_SetValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_SetValue.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClSetValue");
            // This is the only editable column. Its index, 5, must match setValueColumnindex in
            // dgv_Parameters_CellLeave.
            column_SetValue.ReadOnly = false;
            column_SetValue.Name = "column_SetValue";
            column_SetValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_SetValue.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // A Window-coloured selection background keeps the edit cell looking like a plain
            // input box while its row shows the selection colour.
            column_SetValue.DefaultCellStyle.SelectionBackColor = SystemColors.Window;
            column_SetValue.Width = 100;

            column_DefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_DefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_DefaultValue.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClDefaultValue");
            column_DefaultValue.ReadOnly = true;
            column_DefaultValue.Name = "column_DefaultValue";
            column_DefaultValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_DefaultValue.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_DefaultValue.Width = 100;

            column_MinValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_MinValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_MinValue.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClMinValue");
            column_MinValue.ReadOnly = true;
            column_MinValue.Name = "column_MinValue";
            column_MinValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_MinValue.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_MinValue.Width = 100;

            column_MaxValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_MaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_MaxValue.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClMaxValue");
            column_MaxValue.ReadOnly = true;
            column_MaxValue.Name = "column_MaxValue";
            column_MaxValue.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_MaxValue.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_MaxValue.Width = 100;

            column_Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_Unit.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClUnit");
            column_Unit.ReadOnly = true;
            column_Unit.Name = "column_Unit";
            column_Unit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Unit.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Unit.Width = 80;

            column_Datatype.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_Datatype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_Datatype.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClDatatype");
            column_Datatype.ReadOnly = true;
            column_Datatype.Name = "column_Datatype";
            column_Datatype.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Datatype.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Datatype.Width = 80;

            column_Effective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_Effective.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_Effective.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClEffective");
            column_Effective.ReadOnly = true;
            column_Effective.Name = "column_Effective";
            column_Effective.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Effective.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_Effective.Width = 120;

            column_PMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_PMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_PMode.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClPMode");
            column_PMode.ReadOnly = true;
            column_PMode.Name = "column_PMode";
            column_PMode.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_PMode.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_PMode.Width = 24;
            // Setting NullValue to null makes an image cell with no value draw nothing, instead of
            // the default placeholder image that DataGridViewImageColumn shows for null.
            column_PMode.DefaultCellStyle.NullValue = null;

            column_SMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_SMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_SMode.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClSMode");
            column_SMode.ReadOnly = true;
            column_SMode.Name = "column_SMode";
            column_SMode.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_SMode.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_SMode.Width = 24;
            column_SMode.DefaultCellStyle.NullValue = null;

            column_TMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_TMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_TMode.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClTMode");
            column_TMode.ReadOnly = true;
            column_TMode.Name = "column_TMode";
            column_TMode.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_TMode.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            column_TMode.Width = 24;
            column_TMode.DefaultCellStyle.NullValue = null;

            column_Note.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            column_Note.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            column_Note.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClNote");
            column_Note.ReadOnly = true;
            column_Note.Name = "column_Note";
            column_Note.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            column_Note.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            // The Note column is the widest, at 800 pixels, which pushes the total width well past
            // the visible area.
            column_Note.Width = 800;

            //绑定各种事件处理函数
            dgv_Parameters.CellMouseEnter += new DataGridViewCellEventHandler(this.dgv_Parameters_CellMouseEnter);
            // The hover pair uses the same CompareValue check, so a row that is skipped on enter
            // is also skipped on leave, and its colour is left alone.
            dgv_Parameters.CellMouseLeave += new DataGridViewCellEventHandler(this.dgv_Parameters_CellMouseLeave);
            // CellBeginEdit and CellLeave work as a pair: the first sets theModifyEcatSlave, and
            // the second returns early while that field is null.
            dgv_Parameters.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgv_Parameters_CellBeginEdit);
            dgv_Parameters.CellLeave += new DataGridViewCellEventHandler(this.dgv_Parameters_CellLeave);
            dgv_Parameters.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgv_Parameters_CellMouseUp);

            // The Scroll, CellClick and CellMouseUp handlers are bound here as well; their bodies
            // live in another part of the form class.
            dgv_Parameters.Scroll += new ScrollEventHandler(this.dgv_Parameters_Scroll);
            dgv_Parameters.CellClick += new DataGridViewCellEventHandler(this.dgv_Parameters_CellClick);

            // With EditOnEnter, a cell enters edit mode as soon as it gets focus. Focusing the
            // set-value cell raises CellBeginEdit at once, with no double click.
            dgv_Parameters.EditMode = DataGridViewEditMode.EditOnEnter; //默认进入编辑模式

            // Clears any selection the grid may have made while columns were added, so no row is
            // highlighted when the grid first appears.
            dgv_Parameters.ClearSelection(); //清除选中

            //开启双缓冲
            typeof(Sunny.UI.UIDataGridView)
                .GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) //利用反射设置DataGridView的DoubleBuffered属性为true，减少闪烁  
                .SetValue(dgv_Parameters, true, null);

            // Each call builds a new grid and binds this form's handlers to it again, so each
            // returned grid has its own set of handler bindings.
            return dgv_Parameters;
        }

        // 当鼠标指针进入单元格区域
        private void dgv_Parameters_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // sender is the grid that raised the event. If it is not a Sunny.UI grid, the handler
            // does nothing.
            var dgv = sender as Sunny.UI.UIDataGridView;
            if (null == dgv)
            {
                return;
            }
            // Header cells report -1 for row or column. Both guards keep hovering over headers
            // from indexing the Rows collection.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }

            var dr = dgv.Rows[e.RowIndex];
            if (null == dr)
            {
                return;
            }

            // When CompareValue returns true for the row, the hover colour is not applied, and the
            // row keeps whatever background it already has.
            if (CompareValue(dr))
            {
                return;
            }
            // The hover colour, 240,245,250, is a little darker than the base background
            // 248,252,254.
            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
        }

        // 当鼠标指针离开单元格区域
        private void dgv_Parameters_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            var dgv = sender as Sunny.UI.UIDataGridView;
            if (null == dgv)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }


            // This guard only runs after the index checks above, so a negative RowIndex never
            // reaches the Rows indexer.
            var dr = dgv.Rows[e.RowIndex];
            if (null == dr)
            {
                return;
            }

            // Uses the same CompareValue test as the enter handler, so rows it exempts keep their
            // colour when the mouse leaves them.
            if (CompareValue(dr))
            {
                return;
            }
            // Puts the row back to the base background. For rows not exempted by CompareValue,
            // this replaces any colour set earlier, including Cyan.
            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);
        }

        // 当进入单元子编辑状态
        private void dgv_Parameters_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            // Only the type of sender is checked here, because the body never uses the grid
            // itself.
            if (!(sender is Sunny.UI.UIDataGridView))
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }

            // Copies the slave reference into theModifyEcatSlave. If theEcatSlave is null, the
            // field keeps its previous value, and CellLeave stops early while it is null.
            if (null != theEcatSlave)
            {
                theModifyEcatSlave = theEcatSlave;
            }
        }

        //当单元格编辑结束
        private void dgv_Parameters_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            var dgv = sender as Sunny.UI.UIDataGridView;
            if (null == dgv)
            {
                return;
            }

            // EndEdit runs before the index and column checks, so any pending edit is committed
            // whenever any cell loses focus, not only the set-value cell.
            dgv.EndEdit(); //结束编辑单元格

            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // Index 5 is the position of column_SetValue in the AddRange order in
            // CreateDriveParametersGrid; leaving any other column stops here.
            int setValueColumnindex = 5; //设置值对应的列索引
            if (e.ColumnIndex != setValueColumnindex)
            {
                return;
            }

            if (null == theModifyEcatSlave)
            {
                return;
            }
            // Only EcatSlaveDrive slaves have a drive whose parameters can be checked; any other
            // slave type stops here.
            var ecatSlaveDrive = theModifyEcatSlave as IXRANEX.EservoX.Data.EcatSlaveDrive;
            if (null == ecatSlaveDrive)
            {
                return;
            }

            var drive = ecatSlaveDrive.GetDrive();
            if (null == drive)
            {
                return;
            }

            //驱动器数据对象副本（用于修改参数临时显示）
            DriveData driveData = drive.GetDriveData();
            if (null == driveData)
            {
                return;
            }

            // Rows without a Tag are skipped entirely: the cell is not cleared and no warning is
            // shown.
            var dr = dgv.Rows[e.RowIndex];
            if (null == dr)
            {
                return;
            }
            if (null == dr.Tag)
            {
                return;
            }

            // These 4-byte arrays are replaced below by the limit buffers from the PnInfo or the
            // UserCustomParamter before they are used.
            byte[] curMinBuffer = new byte[4];
            byte[] curMaxBuffer = new byte[4];
            byte[] curDefaultBuffer = new byte[4];

            ushort curPnAddress = 0x0000; //当前PN地址

            IXRANEX.ProductInfo.Drive.PnInfo curPnInfo = null;
            IXRANEX.EservoX.Data.DriveParamData driveParam = null;
            IXRANEX.EservoX.Data.UserCustomParamter userParam = null;
            // The row Tag holds either a PnInfo or a UserCustomParamter; each cast gives null for
            // the other type, and PnInfo wins if the first cast succeeds.
            curPnInfo = dr.Tag as IXRANEX.ProductInfo.Drive.PnInfo;
            userParam = dr.Tag as UserCustomParamter;

            if ((null != curPnInfo) || (null != userParam))
            {
                // A cell that is not a text-box cell skips the lookup and value checks; driveParam
                // then stays null when the steps below use it.
                var dgvCell = dgv[e.ColumnIndex, e.RowIndex] as System.Windows.Forms.DataGridViewTextBoxCell; //参数设置值单元格

                //如果为单元格为文本框
                if (null != dgvCell)
                {
                    //取得产品信息库里对应的PN信息
                    if (null != curPnInfo)
                    {
                        // PnInfo and UserCustomParamter supply the same four inputs: the parameter
                        // address plus the minimum, maximum and default raw buffers.
                        curPnAddress = curPnInfo.Address;
                        curMinBuffer = curPnInfo.MinValue;
                        curMaxBuffer = curPnInfo.MaxValue;
                        curDefaultBuffer = curPnInfo.DefaultValue;
                    }
                    else
                    {
                        curPnAddress = userParam.PnAddr;
                        curMinBuffer = userParam.MinBuffer;
                        curMaxBuffer = userParam.MaxBuffer;
                        curDefaultBuffer = userParam.DefaultBuffer;
                    }
                    //根据参数地址，取得驱动器里的对应参数
                    driveParam = driveData.GetParam(curPnAddress);
                    // No parameter exists for this address in the drive data. The cell is cleared,
                    // the editor is refreshed so it shows the empty text, and a generic error tip
                    // is shown for 1000 ms.
                    if (null == driveParam)
                    {
                        dgvCell.Value = "";
                        dgv.RefreshEdit();

                        MessageTip.ShowWarning(dgv, LanguageManager.GetUIText("Error"), 1000, false, true);

                        return;
                    }

                    // A null cell value only marks the pending setting as invalid; the project is
                    // still marked changed and the row is still recoloured below.
                    if (null == dgvCell.Value)
                    {
                        driveParam.SetIsValid = false;
                    }
                    else
                    {
                        string setValueText = dgvCell.Value.ToString();

                        // Blank or whitespace text empties the cell and clears SetIsValid, so an
                        // empty set value means nothing is pending for this parameter.
                        if (string.IsNullOrWhiteSpace(setValueText))
                        {
                            dgvCell.Value = "";
                            driveParam.SetIsValid = false;
                        }
                        else
                        {
                            //可能符合要求的值
                            byte[] maybeqValueBuffer = new byte[driveParam.ByteSize];

                            //检查是否越界，不允许越界
                            int checkResult = CompareSetMinMax(curMinBuffer, setValueText, curMaxBuffer, driveParam.DataType, out maybeqValueBuffer);

                            //格式错误
                            if (-2 == checkResult)
                            {
                                // A -2 result means the text, or one of the limit buffers, could
                                // not be converted to the parameter's type. The cell is cleared
                                // and the pending setting marked invalid.
                                dgvCell.Value = "";
                                dgv.RefreshEdit();

                                MessageTip.ShowWarning(dgv, LanguageManager.GetUIText("esf_NotRightType"), 1000, false, true);

                                driveParam.SetIsValid = false;
                            }
                            //越界
                            else if (-1 == checkResult)
                            {
                                // A -1 result means the value parsed but lies outside the
                                // inclusive min to max range; for example, 1200 with limits 0 and
                                // 1000 ends here.
                                dgvCell.Value = "";
                                dgv.RefreshEdit();

                                MessageTip.ShowWarning(dgv, LanguageManager.GetUIText("esf_ValueBigOrSmall"), 1000, false, true);

                                driveParam.SetIsValid = false;
                            }
                            //符合要求
                            else if (1 == checkResult)
                            {
                                //先进行缓存临时校验，通过后会再真正修改并写入驱动器
                                //为设置值数据可能要求的值
                                driveParam.SetBuffer = maybeqValueBuffer;
                                // Only the pending SetBuffer and SetIsValid change here;
                                // NowBuffer, the value the row compares against, is left as it is.
                                driveParam.SetIsValid = true;
                            }
                            else
                            {
                                // A result of 0 means the data type is not one of the five that
                                // CompareSetMinMax handles. The handler returns without marking
                                // the project changed or recolouring the row.
                                return;
                            }
                        }
                    }
                }

                //工程已经被修改
                ProjHasBeenChanged();

                //如果当前值与默认值不一样
                if (ParamValueDecimalString(driveParam.NowBuffer, driveParam.DataType) != ParamValueDecimalString(curDefaultBuffer, driveParam.DataType)) //如果当前值与默认值不一样
                {
                    //行背景色更改为Cyan
                    dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Cyan;
                }
                else
                {
                    // When the current value equals the default, the row turns Cyan only while a
                    // valid pending value differs from it. With current and default both 100,
                    // typing 120 gives Cyan, and typing 100 gives the normal colour.
                    if (driveParam.SetIsValid)
                    {
                        //如果新设置的值与已有的值不一样
                        if (ParamValueDecimalString(driveParam.NowBuffer, driveParam.DataType) != ParamValueDecimalString(driveParam.SetBuffer, driveParam.DataType))
                        {
                            //行背景色更改为Cyan
                            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Cyan;
                        }
                        else
                        {
                            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254); //设置行背景色恢复正常
                        }
                    }
                    else
                    {
                        dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254); //设置行背景色恢复正常
                    }
                }


                // A second EndEdit commits the cell again after the handler may have cleared or
                // changed its value.
                dgv.EndEdit(); //结束编辑单元格
            }
            else
            {
                // Row Tag is neither a PnInfo nor a UserCustomParamter: the typed value is
                // discarded and a generic error tip is shown.
                dgv[e.ColumnIndex, e.RowIndex].Value = "";
                dgv.RefreshEdit();
                MessageTip.ShowWarning(dgv, LanguageManager.GetUIText("Error"), 1000, false, true);
            }

        }

        
        //（整型有符号、整型无符号、浮点型）比较当前设置值文本和最小值、最大值，是否介于最大值和最小值之间
        private int CompareSetMinMax(
            byte[] minBuffer,
            string setValueText,
            byte[] maxBuffer,
            uint dataType,
            out byte[] setBuffer
            )
        {
            // setBuffer stays null for every result except 1. Callers should read it only after a
            // result of 1.
            setBuffer = null;
            object minObject = null;
            object maxObject = null;
            object setObject = null;

            //如果是有符号整型（16位）
            if (dataType == 10u)
            {
                // The current culture is used to parse all three values, and the minimum and
                // maximum are first turned into decimal text by ParamValueDecimalString and then
                // parsed back.
                try
                {
                    // Text outside the Int16 range makes Convert throw OverflowException, which
                    // the catch turns into -2, not -1. For example, "40000" counts as a format
                    // error, not as out of range.
                    setObject = Convert.ToInt16(setValueText);
                    minObject = Convert.ToInt16(ParamValueDecimalString(minBuffer, dataType));
                    maxObject = Convert.ToInt16(ParamValueDecimalString(maxBuffer, dataType));
                }
                catch
                {
                    //当值字符串无法解析成整型（16位有符号）
                    return -2;
                }

                // Both ends of the range are inclusive: a value equal to the minimum or the
                // maximum is accepted.
                if ((Int16)setObject < (Int16)minObject || (Int16)setObject > (Int16)maxObject)
                {
                    return -1;
                }
                else
                {
                    // BitConverter uses the machine's byte order, and the array length follows the
                    // type: 2 bytes here. For example, 1000 becomes {0xE8, 0x03} on a
                    // little-endian machine.
                    setBuffer = BitConverter.GetBytes((Int16)setObject);
                    return 1;
                }
            }

            //如果是无符号整型（16位）
            else if (dataType == 11u)
            {
                try
                {
                    // A negative value such as "-5" overflows UInt16 and is reported as -2, just
                    // like text that is not a number.
                    setObject = Convert.ToUInt16(setValueText);
                    minObject = Convert.ToUInt16(ParamValueDecimalString(minBuffer, dataType));
                    maxObject = Convert.ToUInt16(ParamValueDecimalString(maxBuffer, dataType));
                }
                catch
                {
                    //当值字符串无法解析成整型（16位无符号）
                    return -2;
                }

                if ((UInt16)setObject < (UInt16)minObject || (UInt16)setObject > (UInt16)maxObject)
                {
                    return -1;
                }
                else
                {
                    setBuffer = BitConverter.GetBytes((UInt16)setObject);
                    return 1;
                }
            }

            //如果是整型（32位有符号）
            else if (dataType == 20u)
            {
                try
                {
                    // Type codes 20 and 21 both give 4-byte results; values past the 32-bit range
                    // are reported as format errors because of the overflow exception.
                    setObject = Convert.ToInt32(setValueText);
                    minObject = Convert.ToInt32(ParamValueDecimalString(minBuffer, dataType));
                    maxObject = Convert.ToInt32(ParamValueDecimalString(maxBuffer, dataType));
                }
                catch
                {
                    //当值字符串无法解析成整型（32位有符号）
                    return -2;
                }

                if ((Int32)setObject < (Int32)minObject || (Int32)setObject > (Int32)maxObject)
                {
                    return -1;
                }
                else
                {
                    setBuffer = BitConverter.GetBytes((Int32)setObject);
                    return 1;
                }
            }

            //如果是无符号整型（32位）
            else if (dataType == 21u)
            {
                try
                {
                    // Convert.ToUInt32 rejects negative text with an overflow exception, so "-1"
                    // ends as -2.
                    setObject = Convert.ToUInt32(setValueText);
                    minObject = Convert.ToUInt32(ParamValueDecimalString(minBuffer, dataType));
                    maxObject = Convert.ToUInt32(ParamValueDecimalString(maxBuffer, dataType));
                }
                catch
                {
                    //当值字符串无法解析成整型（32位无符号）
                    return -2;
                }

                if ((UInt32)setObject < (UInt32)minObject || (UInt32)setObject > (UInt32)maxObject)
                {
                    return -1;
                }
                else
                {
                    setBuffer = BitConverter.GetBytes((UInt32)setObject);
                    return 1;
                }
            }

            //如果是浮点型
            else if (dataType == 30u)
            {
                try
                {
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // the user must type depends on the system's regional settings.
                    setObject = Convert.ToSingle(setValueText);
                    minObject = Convert.ToSingle(ParamValueDecimalString(minBuffer, dataType));
                    maxObject = Convert.ToSingle(ParamValueDecimalString(maxBuffer, dataType));
                }
                catch
                {
                    //当值字符串无法解析成浮点型
                    return -2;
                }

                if ((float)setObject < (float)minObject || (float)setObject > (float)maxObject)
                {
                    return -1;
                }
                else
                {
                    // The accepted float becomes its 4-byte IEEE 754 form, in the machine's byte
                    // order.
                    setBuffer = BitConverter.GetBytes((float)setObject);
                    return 1;
                }
            }
            else
            {
                // Any type code other than 10, 11, 20, 21 or 30 returns 0, and
                // dgv_Parameters_CellLeave treats 0 as a signal to stop without changing anything.
                return 0;
            }
        }


        #endregion


    }
}
