/*
 * A small fixed dialog that asks how many copies to make and reports the answer through public
 * fields, which the caller reads after the dialog closes. Confirm stores the spinner value and
 * sets iscopy, while Cancel, which Escape also triggers, only clears iscopy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.EservoX.Data;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    /// <summary>
    /// 拷贝从站对话框：输入拷贝数量，确定后iscopy为true
    /// </summary>
    public class EcatSlaveCopyForm : Form
    {
        /// <summary>
        /// 被拷贝的从站
        /// </summary>
        public EcatSlave theEcatSlave;
        /// <summary>
        /// 拷贝数量
        /// </summary>
        public int slavenumber = 1;
        /// <summary>
        /// 是否确定拷贝
        /// </summary>
        public bool iscopy = false;

        private Label escof_Label_Number;
        private NumericUpDown escof_NumericUpDown_Number;
        private Button escof_Button_Confirm;
        private Button escof_Button_Cancel;

        public EcatSlaveCopyForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it writes text into the controls created
            // there.
            LoadLanguage();
        }

        private void LoadLanguage()
        {
            this.Text = LanguageManager.GetUIText("ESCoF_Label_Title");
            escof_Label_Number.Text = LanguageManager.GetUIText("escof_Label_Number");
            escof_Button_Confirm.Text = LanguageManager.GetUIText("ESCoF_Button_Confirm");
            escof_Button_Cancel.Text = LanguageManager.GetUIText("ESCoF_Button_Cancel");
        }

        private void escof_Button_Confirm_Click(object sender, EventArgs e)
        {
            // Value is a decimal, and the cast is exact because the spinner holds whole numbers
            // from 1 to 100.
            slavenumber = (int)escof_NumericUpDown_Number.Value;
            iscopy = true;
            Close();
        }

        private void escof_Button_Cancel_Click(object sender, EventArgs e)
        {
            iscopy = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.escof_Label_Number = new Label();
            this.escof_NumericUpDown_Number = new NumericUpDown();
            this.escof_Button_Confirm = new Button();
            this.escof_Button_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.escof_NumericUpDown_Number)).BeginInit();
            this.SuspendLayout();
            // 
            // escof_Label_Number
            // 
            this.escof_Label_Number.Location = new Point(20, 24);
            this.escof_Label_Number.Name = "escof_Label_Number";
            this.escof_Label_Number.Size = new Size(90, 23);
            this.escof_Label_Number.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // escof_NumericUpDown_Number
            // 
            this.escof_NumericUpDown_Number.Location = new Point(120, 24);
            this.escof_NumericUpDown_Number.Maximum = 100;
            this.escof_NumericUpDown_Number.Minimum = 1;
            this.escof_NumericUpDown_Number.Name = "escof_NumericUpDown_Number";
            this.escof_NumericUpDown_Number.Size = new Size(120, 23);
            this.escof_NumericUpDown_Number.TabIndex = 0;
            this.escof_NumericUpDown_Number.Value = 1;
            // 
            // escof_Button_Confirm
            // 
            this.escof_Button_Confirm.Location = new Point(60, 70);
            this.escof_Button_Confirm.Name = "escof_Button_Confirm";
            this.escof_Button_Confirm.Size = new Size(85, 30);
            this.escof_Button_Confirm.TabIndex = 1;
            this.escof_Button_Confirm.Click += new EventHandler(this.escof_Button_Confirm_Click);
            // 
            // escof_Button_Cancel
            // 
            this.escof_Button_Cancel.Location = new Point(155, 70);
            this.escof_Button_Cancel.Name = "escof_Button_Cancel";
            this.escof_Button_Cancel.Size = new Size(85, 30);
            this.escof_Button_Cancel.TabIndex = 2;
            this.escof_Button_Cancel.Click += new EventHandler(this.escof_Button_Cancel_Click);
            // 
            // EcatSlaveCopyForm
            // 
            this.AcceptButton = this.escof_Button_Confirm;
            this.CancelButton = this.escof_Button_Cancel;
            this.ClientSize = new Size(270, 120);
            this.Controls.Add(this.escof_Label_Number);
            this.Controls.Add(this.escof_NumericUpDown_Number);
            this.Controls.Add(this.escof_Button_Confirm);
            this.Controls.Add(this.escof_Button_Cancel);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EcatSlaveCopyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.escof_NumericUpDown_Number)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
