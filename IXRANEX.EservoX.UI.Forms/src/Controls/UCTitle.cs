/*
 * A custom title bar for a borderless main form. The constructor builds a caption label and four
 * right-docked buttons in code and lets the caption drag the form. Once loaded, the control
 * attaches to its hosting form, copying its text and following its TextChanged and Resize events.
 * The minimize, maximize and close buttons act on whatever form FindForm returns at click time.
 * The skin button opens its form on a separate UI thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using IXRANEX.EservoX.UI.Forms.Forms;

namespace IXRANEX.EservoX.UI.Forms.Controls
{
    /// <summary>
    /// 主窗体标题栏（主窗体无边框）：标题、拖动窗体、皮肤、最小化、最大化/还原、关闭
    /// </summary>
    public class UCTitle : UserControl
    {
        private Label uct_Label_Caption;
        private Button uct_Button_Skin;
        private Button uct_Button_Min;
        private Button uct_Button_Max;
        private Button uct_Button_Close;

        public UCTitle()
        {
            InitializeComponent();
            //拖动标题移动窗体，双击最大化/还原
            FormMove.FormEvents(this.uct_Label_Caption);
        }

        private void InitializeComponent()
        {
            this.uct_Label_Caption = new Label();
            this.uct_Button_Skin = NewButton("uct_Button_Skin", "◐");
            this.uct_Button_Min = NewButton("uct_Button_Min", "—");
            this.uct_Button_Max = NewButton("uct_Button_Max", "□");
            this.uct_Button_Close = NewButton("uct_Button_Close", "✕");
            this.SuspendLayout();
            // 
            // uct_Label_Caption
            // 
            this.uct_Label_Caption.Dock = DockStyle.Fill;
            this.uct_Label_Caption.Font = new Font("微软雅黑", 9F);
            this.uct_Label_Caption.ForeColor = Color.FromArgb(60, 60, 60);
            this.uct_Label_Caption.Name = "uct_Label_Caption";
            this.uct_Label_Caption.TextAlign = ContentAlignment.MiddleLeft;
            this.uct_Button_Close.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 17, 35);
            this.uct_Button_Skin.Click += new EventHandler(this.uct_Button_Skin_Click);
            this.uct_Button_Min.Click += new EventHandler(this.uct_Button_Min_Click);
            this.uct_Button_Max.Click += new EventHandler(this.uct_Button_Max_Click);
            this.uct_Button_Close.Click += new EventHandler(this.uct_Button_Close_Click);
            // 
            // UCTitle
            // 
            this.BackColor = Color.FromArgb(248, 252, 254);
            this.Controls.Add(this.uct_Label_Caption);
            this.Controls.Add(this.uct_Button_Skin);
            this.Controls.Add(this.uct_Button_Min);
            this.Controls.Add(this.uct_Button_Max);
            this.Controls.Add(this.uct_Button_Close);
            this.Name = "UCTitle";
            this.Size = new Size(140, 50);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every button is right-docked, and WinForms docks in reverse of the Controls order. The
        /// close button, added last, is docked first and sits at the far right, and the Fill
        /// caption label takes the remaining width.
        /// </summary>
        private static Button NewButton(string name, string text)
        {
            Button button = new Button();
            button.Dock = DockStyle.Right;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Font = new Font("微软雅黑", 10F);
            button.ForeColor = Color.FromArgb(60, 60, 60);
            button.Name = name;
            button.Size = new Size(26, 50);
            button.TabStop = false;
            button.Text = text;
            return button;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // FindForm returns null when the control is not placed on a form; in that case no
            // caption or glyph handlers are attached.
            Form form = FindForm();
            if (form == null)
            {
                return;
            }
            uct_Label_Caption.Text = form.Text;
            form.TextChanged += (s, a) => uct_Label_Caption.Text = form.Text;
            form.Resize += (s, a) => MaxButton_UiUpdate(form);
            // Sets the glyph once for the current state, since no Resize may fire before the form
            // is shown.
            MaxButton_UiUpdate(form);
        }

        private void MaxButton_UiUpdate(Form form)
        {
            // Only the Maximized state shows the restore glyph; Normal and Minimized both show the
            // square.
            uct_Button_Max.Text = form.WindowState == FormWindowState.Maximized ? "❐" : "□";
        }

        /// <summary>
        /// 皮肤窗体的确定、取消、关闭都调用Application.ExitThread，所以它在自己的界面线程中运行
        /// </summary>
        private void uct_Button_Skin_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(() => Application.Run(new UiSkinForm()));
            // Windows Forms needs a single-threaded apartment on the thread that runs its message
            // loop.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the process running after the main UI thread
            // ends.
            thread.IsBackground = true;
            thread.Start();
        }

        private void uct_Button_Min_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.WindowState = FormWindowState.Minimized;
            }
        }

        private void uct_Button_Max_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                // Toggles between only two states: from Normal or Minimized this maximizes, and
                // from Maximized it restores.
                form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// 经主窗体的FormClosing（询问是否保存工程）关闭
        /// </summary>
        private void uct_Button_Close_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.Close();
            }
        }
    }
}
