/*
 * Shows the parameter rows about to be written to a slave and records the user's decision in
 * ConfirmWrite, which a caller reads after the form closes. The caller fills the grid through
 * AddWriteParameters; the Write button sets ConfirmWrite true, the close and cancel buttons set it
 * false, and every load resets it to false. A press on the title panel hands the move to Windows
 * through a system command. The edge panels resize the form by mouse deltas. Drag state lives in
 * static fields shared by every instance of the form.
 */
using FormShadow;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatSalveMessageForm : FormMain
    {
        /// <summary>
        /// false=取消  true=确认
        /// </summary>
        public bool ConfirmWrite = false;
        #region 移动主窗体
        /// <summary>
        /// Holds the press point in the coordinates of the pressed drag panel, because
        /// MouseEventArgs.Location is relative to the sender, not the form.
        /// </summary>
        private static Point mouseoldposition = new Point(0, 0);//旧点坐标
        #region 窗体拖动改变大小
        /// <summary>
        /// Each flag is set on press, recomputed from the left-button state on every move, and
        /// cleared on release.
        /// </summary>
        private static bool rightmove = false;
        private static bool mainmove = false;
        private static bool bottommove = false;
        #endregion
        /// <summary>
        /// Releasing the capture the title panel took on press lets the system move loop track the
        /// mouse instead.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF012, which starts the window move as if the caption bar
        /// were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        #endregion end移动主窗体

        #region 构造
        public EcatSalveMessageForm()
        {
            InitializeComponent();
            // 双缓冲
            this.DoubleBuffered = true;
            // Runs after InitializeComponent so the localized texts replace the designer's texts
            // rather than being replaced by them.
            LoadLanguage();
        }
        /// <summary>
        /// Emptying the grid means the next AddWriteParameters on this instance starts from no
        /// rows.
        /// </summary>
        private void MessageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            esmf_Dgv_WriteParameters.Rows.Clear();
            esmf_Dgv_WriteParameters.ClearSelection();
        }

        /// <summary>
        /// Clears any true left from an earlier showing, so only a Write click in this showing
        /// confirms.
        /// </summary>
        private void MessageForm_Load(object sender, EventArgs e)
        {
            // The lookup is by column Name, so renaming the column in the designer makes this
            // indexer return null and this line throw.
            esmf_Dgv_WriteParameters.Columns["esmf_Cl_ParName"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ConfirmWrite = false;
        }
        private void EcatSalveMessageForm_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion

        #region 按钮触发
        /// <summary>
        /// 语言初始化
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = "Ebox";
            esmf_Button_Cancel.Text = LanguageManager.GetUIText("ESMF_Button_Cancel");
            esmf_Button_Write.Text = LanguageManager.GetUIText("ESMF_Button_Write");
            esmf_Cl_ParPnAddr.HeaderText = LanguageManager.GetUIText("ESMF_Column_PnAddr");
            esmf_Cl_ParName.HeaderText = LanguageManager.GetUIText("ESMF_Column_Name");
            esmf_Cl_NowValue.HeaderText =  LanguageManager.GetUIText("ESMF_Column_NowValue");
            esmf_Cl_ParValue.HeaderText =  LanguageManager.GetUIText("ESMF_Column_SetValue");
            esmf_Cl_ParDefaultValue.HeaderText =  LanguageManager.GetUIText("ESMF_Column_Default");
            esmf_Cl_ParMinValue.HeaderText =  LanguageManager.GetUIText("ESMF_Column_MinValue");
            esmf_Cl_ParMaxValue.HeaderText =  LanguageManager.GetUIText("ESMF_Column_MaxValue");
            esmf_Cl_Unit.HeaderText =  LanguageManager.GetUIText("ESMF_Column_Unit");
        }
        private void button_Close_Click(object sender, EventArgs e)
        {
            ConfirmWrite = false;
            Close();
        }
        /// <summary>
        /// The only handler that sets ConfirmWrite to true.
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            ConfirmWrite = true;
            Close();
        }
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            ConfirmWrite = false;
            Close();
        }
        #endregion end触发

        #region 函数
        /// <summary>
        /// The row must not already belong to another grid. The title is rebuilt on every call, so
        /// the last slavename wins; its suffix text is looked up with the label's Name as the key.
        /// </summary>
        public void AddWriteParameters(DataGridViewRow row, string slavename)
        {
            esmf_Dgv_WriteParameters.Rows.Add(row);
            esmf_Dgv_WriteParameters.ClearSelection();
            esmf_Label_Title.Text = slavename + LanguageManager.GetUIText(esmf_Label_Title.Name);
        }
        #endregion
        #region 窗体移动及拖动改变大小
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children double-buffered
                // in one pass, which reduces flicker while resizing.
                cp.ExStyle |= 0x02000000;  // 开启 WS_EX_COMPOSITED
                return cp;
            }
        }
        #region 拖动改变窗体大小
        private void dragLine_Right_MouseDown(object sender, MouseEventArgs e)
        {
            rightmove = true;
            mouseoldposition = e.Location;
        }
        private void dragLine_Right_MouseMove(object sender, MouseEventArgs e)
        {
            // This is an assignment, so the flag becomes "left button held" and the width changes
            // only while it is held.
            if (rightmove = (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // The strip is anchored right, so it follows the new edge. For example, press at
                // X=3 and move to X=10: the width grows by 7, the strip shifts 7 right, and the
                // pointer is back at X=3, so the delta never accumulates.
                this.Size = new Size(this.Width + e.X - mouseoldposition.X, Height);
            }
        }
        private void dragLine_Right_MouseUp(object sender, MouseEventArgs e)
        {
            // Forces an immediate repaint of the strip and the form once dragging ends.
            rightmove = false;
            this.esmf_DragLine_Right.Invalidate();
            this.esmf_DragLine_Right.Refresh();
            this.Refresh();
        }
        private void dragLine_RightDown_MouseDown(object sender, MouseEventArgs e)
        {
            mainmove = true;
            mouseoldposition = e.Location;
        }
        private void dragLine_RightDown_MouseMove(object sender, MouseEventArgs e)
        {
            if (mainmove = (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // Changes both dimensions at once, within the form's MinimumSize of 550x300 and
                // MaximumSize of 900x1000.
                this.Size = new Size(this.Width + e.X - mouseoldposition.X, this.Height + e.Y - mouseoldposition.Y);
            }
        }
        private void dragLine_RightDown_MouseUp(object sender, MouseEventArgs e)
        {
            mainmove = false;
            this.esmf_DragLine_RightDown.Invalidate();
            this.esmf_DragLine_RightDown.Refresh();
            this.Refresh();
        }

        private void dragLine_Bottom_MouseDown(object sender, MouseEventArgs e)
        {
            bottommove = true;
            mouseoldposition = e.Location;
        }
        private void dragLine_Bottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (bottommove = (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // Only the height changes. The strip is anchored to the bottom, so it follows the
                // new edge just as the right strip does.
                this.Size = new Size(this.Width, this.Height + e.Y - mouseoldposition.Y);
            }
        }
        private void dragLine_Bottom_MouseUp(object sender, MouseEventArgs e)
        {
            bottommove = false;
            this.esmf_DragLine_Bottom.Invalidate();
            this.esmf_DragLine_Bottom.Refresh();
            this.Refresh();
        }
        #endregion //end拖动改变大小
        #region 拖动主窗体
        /// <summary>
        /// Static like the resize flags, so it is shared by all instances.
        /// </summary>
        private static bool mousedown = false;
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
        }

        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            // The flag is cleared before handing off, so later move events do not send the command
            // again.
            if (mousedown)
            {
                mousedown = false;
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown = false;
        }
        #endregion
        #endregion end移动及拖动改变窗体大小

        #region 更改鼠标悬浮窗的背景色
        private void dgv_WriteParameters_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices mean a header cell, which has no data row to recolor.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            this.esmf_Dgv_WriteParameters.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
        }

        private void dgv_WriteParameters_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // Restores the same base color as RowsDefaultCellStyle, so the row looks unhovered
            // again.
            this.esmf_Dgv_WriteParameters.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);
        }
        #endregion
    }
}
