using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatMasterMessageForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcatMasterMessageForm));
            this.emmf_Panel_Main = new System.Windows.Forms.Panel();
            this.emmf_Dgv_DirveInfo = new Sunny.UI.UIDataGridView();
            this.emmf_Cl_SlaveAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_SlaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_SlaveModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_SlaveCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_SlaveVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_RealModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_RealCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_RealVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Cl_Info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_Panel_ListBox = new System.Windows.Forms.Panel();
            this.emmf_ListBox = new System.Windows.Forms.ListBox();
            this.emmf_Panel_Empty = new System.Windows.Forms.Panel();
            this.emmf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.emmf_Button_Confirm = new Sunny.UI.UIButton();
            this.emmf_Panel_Title = new System.Windows.Forms.Panel();
            this.emmf_Label_Title = new System.Windows.Forms.Label();
            this.emmf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emmf_DragLine_Right = new IXRANEX.EservoX.UI.Forms.Forms.SubForms.TransparentPanel();
            this.emmf_DragLine_RightDown = new IXRANEX.EservoX.UI.Forms.Forms.SubForms.TransparentPanel();
            this.emmf_DragLine_Bottom = new IXRANEX.EservoX.UI.Forms.Forms.SubForms.TransparentPanel();
            this.emmf_Panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emmf_Dgv_DirveInfo)).BeginInit();
            this.emmf_Panel_ListBox.SuspendLayout();
            this.emmf_Panel_Bottom.SuspendLayout();
            this.emmf_Panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // emmf_Panel_Main
            // 
            this.emmf_Panel_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Panel_Main.Controls.Add(this.emmf_Dgv_DirveInfo);
            this.emmf_Panel_Main.Controls.Add(this.emmf_Panel_ListBox);
            this.emmf_Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emmf_Panel_Main.Location = new System.Drawing.Point(0, 35);
            this.emmf_Panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.emmf_Panel_Main.Name = "emmf_Panel_Main";
            this.emmf_Panel_Main.Size = new System.Drawing.Size(1200, 422);
            this.emmf_Panel_Main.TabIndex = 22;
            // 
            // emmf_Dgv_DirveInfo
            // 
            this.emmf_Dgv_DirveInfo.AllowUserToAddRows = false;
            this.emmf_Dgv_DirveInfo.AllowUserToDeleteRows = false;
            this.emmf_Dgv_DirveInfo.AllowUserToResizeColumns = false;
            this.emmf_Dgv_DirveInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Dgv_DirveInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.emmf_Dgv_DirveInfo.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Dgv_DirveInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.emmf_Dgv_DirveInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.emmf_Dgv_DirveInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.emmf_Dgv_DirveInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.emmf_Dgv_DirveInfo.ColumnHeadersHeight = 32;
            this.emmf_Dgv_DirveInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.emmf_Dgv_DirveInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.emmf_Cl_SlaveAddr,
            this.emmf_Cl_SlaveName,
            this.emmf_Cl_SlaveModel,
            this.emmf_Cl_SlaveCurrent,
            this.emmf_Cl_SlaveVoltage,
            this.emmf_Cl_RealModel,
            this.emmf_Cl_RealCurrent,
            this.emmf_Cl_RealVoltage,
            this.emmf_Cl_Info});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.emmf_Dgv_DirveInfo.DefaultCellStyle = dataGridViewCellStyle11;
            this.emmf_Dgv_DirveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emmf_Dgv_DirveInfo.EnableHeadersVisualStyles = false;
            this.emmf_Dgv_DirveInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.emmf_Dgv_DirveInfo.GridColor = System.Drawing.Color.White;
            this.emmf_Dgv_DirveInfo.Location = new System.Drawing.Point(0, 0);
            this.emmf_Dgv_DirveInfo.MultiSelect = false;
            this.emmf_Dgv_DirveInfo.Name = "emmf_Dgv_DirveInfo";
            this.emmf_Dgv_DirveInfo.ReadOnly = true;
            this.emmf_Dgv_DirveInfo.RectColor = System.Drawing.Color.Transparent;
            this.emmf_Dgv_DirveInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.emmf_Dgv_DirveInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.emmf_Dgv_DirveInfo.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Dgv_DirveInfo.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.emmf_Dgv_DirveInfo.RowTemplate.Height = 29;
            this.emmf_Dgv_DirveInfo.SelectedIndex = -1;
            this.emmf_Dgv_DirveInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.emmf_Dgv_DirveInfo.ShowRect = false;
            this.emmf_Dgv_DirveInfo.Size = new System.Drawing.Size(1200, 272);
            this.emmf_Dgv_DirveInfo.StripeEvenColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Dgv_DirveInfo.StripeOddColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Dgv_DirveInfo.TabIndex = 146;
            this.emmf_Dgv_DirveInfo.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_DirveInfo_CellMouseEnter);
            this.emmf_Dgv_DirveInfo.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_DirveInfo_CellMouseLeave);
            // 
            // emmf_Cl_SlaveAddr
            // 
            this.emmf_Cl_SlaveAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_SlaveAddr.DefaultCellStyle = dataGridViewCellStyle7;
            this.emmf_Cl_SlaveAddr.HeaderText = "从站地址";
            this.emmf_Cl_SlaveAddr.Name = "emmf_Cl_SlaveAddr";
            this.emmf_Cl_SlaveAddr.ReadOnly = true;
            this.emmf_Cl_SlaveAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_SlaveAddr.Width = 120;
            // 
            // emmf_Cl_SlaveName
            // 
            this.emmf_Cl_SlaveName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_SlaveName.DefaultCellStyle = dataGridViewCellStyle8;
            this.emmf_Cl_SlaveName.HeaderText = "轴名称";
            this.emmf_Cl_SlaveName.Name = "emmf_Cl_SlaveName";
            this.emmf_Cl_SlaveName.ReadOnly = true;
            this.emmf_Cl_SlaveName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_SlaveName.Width = 150;
            // 
            // emmf_Cl_SlaveModel
            // 
            this.emmf_Cl_SlaveModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_SlaveModel.DefaultCellStyle = dataGridViewCellStyle9;
            this.emmf_Cl_SlaveModel.HeaderText = "从站机型";
            this.emmf_Cl_SlaveModel.Name = "emmf_Cl_SlaveModel";
            this.emmf_Cl_SlaveModel.ReadOnly = true;
            this.emmf_Cl_SlaveModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // emmf_Cl_SlaveCurrent
            // 
            this.emmf_Cl_SlaveCurrent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_SlaveCurrent.DefaultCellStyle = dataGridViewCellStyle10;
            this.emmf_Cl_SlaveCurrent.HeaderText = "从站额定电流";
            this.emmf_Cl_SlaveCurrent.Name = "emmf_Cl_SlaveCurrent";
            this.emmf_Cl_SlaveCurrent.ReadOnly = true;
            this.emmf_Cl_SlaveCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_SlaveCurrent.Width = 150;
            // 
            // emmf_Cl_SlaveVoltage
            // 
            this.emmf_Cl_SlaveVoltage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_SlaveVoltage.DefaultCellStyle = dataGridViewCellStyle3;
            this.emmf_Cl_SlaveVoltage.HeaderText = "从站额定电压";
            this.emmf_Cl_SlaveVoltage.Name = "emmf_Cl_SlaveVoltage";
            this.emmf_Cl_SlaveVoltage.ReadOnly = true;
            this.emmf_Cl_SlaveVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_SlaveVoltage.Width = 150;
            // 
            // emmf_Cl_RealModel
            // 
            this.emmf_Cl_RealModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_RealModel.DefaultCellStyle = dataGridViewCellStyle14;
            this.emmf_Cl_RealModel.HeaderText = "实际机型";
            this.emmf_Cl_RealModel.Name = "emmf_Cl_RealModel";
            this.emmf_Cl_RealModel.ReadOnly = true;
            this.emmf_Cl_RealModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_RealModel.Width = 120;
            // 
            // emmf_Cl_RealCurrent
            // 
            this.emmf_Cl_RealCurrent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_RealCurrent.DefaultCellStyle = dataGridViewCellStyle4;
            this.emmf_Cl_RealCurrent.HeaderText = "实际额定电流";
            this.emmf_Cl_RealCurrent.Name = "emmf_Cl_RealCurrent";
            this.emmf_Cl_RealCurrent.ReadOnly = true;
            this.emmf_Cl_RealCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_RealCurrent.Width = 150;
            // 
            // emmf_Cl_RealVoltage
            // 
            this.emmf_Cl_RealVoltage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.emmf_Cl_RealVoltage.DefaultCellStyle = dataGridViewCellStyle5;
            this.emmf_Cl_RealVoltage.HeaderText = "实际额定电压";
            this.emmf_Cl_RealVoltage.Name = "emmf_Cl_RealVoltage";
            this.emmf_Cl_RealVoltage.ReadOnly = true;
            this.emmf_Cl_RealVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_RealVoltage.Width = 160;
            // 
            // emmf_Cl_Info
            // 
            this.emmf_Cl_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.emmf_Cl_Info.DefaultCellStyle = dataGridViewCellStyle13;
            this.emmf_Cl_Info.HeaderText = "信息";
            this.emmf_Cl_Info.Name = "emmf_Cl_Info";
            this.emmf_Cl_Info.ReadOnly = true;
            this.emmf_Cl_Info.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.emmf_Cl_Info.Width = 500;
            // 
            // emmf_Panel_ListBox
            // 
            this.emmf_Panel_ListBox.Controls.Add(this.emmf_ListBox);
            this.emmf_Panel_ListBox.Controls.Add(this.emmf_Panel_Empty);
            this.emmf_Panel_ListBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.emmf_Panel_ListBox.Location = new System.Drawing.Point(0, 272);
            this.emmf_Panel_ListBox.Name = "emmf_Panel_ListBox";
            this.emmf_Panel_ListBox.Size = new System.Drawing.Size(1200, 150);
            this.emmf_Panel_ListBox.TabIndex = 145;
            // 
            // emmf_ListBox
            // 
            this.emmf_ListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.emmf_ListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.emmf_ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emmf_ListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.emmf_ListBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emmf_ListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.emmf_ListBox.FormattingEnabled = true;
            this.emmf_ListBox.HorizontalScrollbar = true;
            this.emmf_ListBox.IntegralHeight = false;
            this.emmf_ListBox.ItemHeight = 19;
            this.emmf_ListBox.Location = new System.Drawing.Point(0, 10);
            this.emmf_ListBox.Name = "emmf_ListBox";
            this.emmf_ListBox.Size = new System.Drawing.Size(1200, 140);
            this.emmf_ListBox.TabIndex = 2;
            this.emmf_ListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.emmf_ListBox_DrawItem);
            // 
            // emmf_Panel_Empty
            // 
            this.emmf_Panel_Empty.BackColor = System.Drawing.Color.Transparent;
            this.emmf_Panel_Empty.Dock = System.Windows.Forms.DockStyle.Top;
            this.emmf_Panel_Empty.Location = new System.Drawing.Point(0, 0);
            this.emmf_Panel_Empty.Name = "emmf_Panel_Empty";
            this.emmf_Panel_Empty.Size = new System.Drawing.Size(1200, 10);
            this.emmf_Panel_Empty.TabIndex = 1;
            // 
            // emmf_Panel_Bottom
            // 
            this.emmf_Panel_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.emmf_Panel_Bottom.Controls.Add(this.emmf_Button_Confirm);
            this.emmf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.emmf_Panel_Bottom.Location = new System.Drawing.Point(0, 457);
            this.emmf_Panel_Bottom.Name = "emmf_Panel_Bottom";
            this.emmf_Panel_Bottom.Size = new System.Drawing.Size(1200, 43);
            this.emmf_Panel_Bottom.TabIndex = 21;
            // 
            // emmf_Button_Confirm
            // 
            this.emmf_Button_Confirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.emmf_Button_Confirm.Cursor = System.Windows.Forms.Cursors.Default;
            this.emmf_Button_Confirm.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.emmf_Button_Confirm.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.emmf_Button_Confirm.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.emmf_Button_Confirm.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.emmf_Button_Confirm.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.emmf_Button_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.emmf_Button_Confirm.ForeDisableColor = System.Drawing.Color.White;
            this.emmf_Button_Confirm.Location = new System.Drawing.Point(535, 7);
            this.emmf_Button_Confirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.emmf_Button_Confirm.Name = "emmf_Button_Confirm";
            this.emmf_Button_Confirm.Radius = 3;
            this.emmf_Button_Confirm.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.emmf_Button_Confirm.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.emmf_Button_Confirm.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.emmf_Button_Confirm.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.emmf_Button_Confirm.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.emmf_Button_Confirm.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.emmf_Button_Confirm.Size = new System.Drawing.Size(130, 30);
            this.emmf_Button_Confirm.Style = Sunny.UI.UIStyle.Custom;
            this.emmf_Button_Confirm.TabIndex = 147;
            this.emmf_Button_Confirm.Text = "确认信息";
            this.emmf_Button_Confirm.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.emmf_Button_Confirm.Click += new System.EventHandler(this.button_Confirm_Click);
            // 
            // emmf_Panel_Title
            // 
            this.emmf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.emmf_Panel_Title.Controls.Add(this.emmf_Label_Title);
            this.emmf_Panel_Title.Controls.Add(this.emmf_Button_Close);
            this.emmf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.emmf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.emmf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.emmf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.emmf_Panel_Title.Name = "emmf_Panel_Title";
            this.emmf_Panel_Title.Size = new System.Drawing.Size(1200, 35);
            this.emmf_Panel_Title.TabIndex = 20;
            this.emmf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.emmf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.emmf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // emmf_Label_Title
            // 
            this.emmf_Label_Title.AutoSize = true;
            this.emmf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.emmf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.emmf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.emmf_Label_Title.Name = "emmf_Label_Title";
            this.emmf_Label_Title.Size = new System.Drawing.Size(56, 17);
            this.emmf_Label_Title.TabIndex = 9;
            this.emmf_Label_Title.Text = "验证信息";
            // 
            // emmf_Button_Close
            // 
            this.emmf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.emmf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.emmf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.emmf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.emmf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.emmf_Button_Close.DownBack = null;
            this.emmf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(66)))), ((int)(((byte)(80)))));
            this.emmf_Button_Close.FadeGlow = false;
            this.emmf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("emmf_Button_Close.Image")));
            this.emmf_Button_Close.IsDrawBorder = false;
            this.emmf_Button_Close.IsDrawGlass = false;
            this.emmf_Button_Close.Location = new System.Drawing.Point(1165, 0);
            this.emmf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.emmf_Button_Close.MouseBack = null;
            this.emmf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(88)))), ((int)(((byte)(100)))));
            this.emmf_Button_Close.Name = "emmf_Button_Close";
            this.emmf_Button_Close.NormlBack = null;
            this.emmf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.emmf_Button_Close.TabIndex = 8;
            this.emmf_Button_Close.Tag = "close";
            this.emmf_Button_Close.UseVisualStyleBackColor = false;
            this.emmf_Button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // emmf_DragLine_Right
            // 
            this.emmf_DragLine_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emmf_DragLine_Right.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.emmf_DragLine_Right.Location = new System.Drawing.Point(1192, 0);
            this.emmf_DragLine_Right.Name = "emmf_DragLine_Right";
            this.emmf_DragLine_Right.Size = new System.Drawing.Size(8, 480);
            this.emmf_DragLine_Right.TabIndex = 147;
            this.emmf_DragLine_Right.Text = "transparentPanel1";
            this.emmf_DragLine_Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseDown);
            this.emmf_DragLine_Right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseMove);
            this.emmf_DragLine_Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseUp);
            // 
            // emmf_DragLine_RightDown
            // 
            this.emmf_DragLine_RightDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.emmf_DragLine_RightDown.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.emmf_DragLine_RightDown.Location = new System.Drawing.Point(1180, 480);
            this.emmf_DragLine_RightDown.Name = "emmf_DragLine_RightDown";
            this.emmf_DragLine_RightDown.Size = new System.Drawing.Size(20, 20);
            this.emmf_DragLine_RightDown.TabIndex = 25;
            this.emmf_DragLine_RightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseDown);
            this.emmf_DragLine_RightDown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseMove);
            this.emmf_DragLine_RightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseUp);
            // 
            // emmf_DragLine_Bottom
            // 
            this.emmf_DragLine_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emmf_DragLine_Bottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.emmf_DragLine_Bottom.Location = new System.Drawing.Point(0, 492);
            this.emmf_DragLine_Bottom.Name = "emmf_DragLine_Bottom";
            this.emmf_DragLine_Bottom.Size = new System.Drawing.Size(1180, 8);
            this.emmf_DragLine_Bottom.TabIndex = 23;
            this.emmf_DragLine_Bottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseDown);
            this.emmf_DragLine_Bottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseMove);
            this.emmf_DragLine_Bottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseUp);
            // 
            // EcatMasterMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 500);
            this.Controls.Add(this.emmf_DragLine_Right);
            this.Controls.Add(this.emmf_DragLine_RightDown);
            this.Controls.Add(this.emmf_DragLine_Bottom);
            this.Controls.Add(this.emmf_Panel_Main);
            this.Controls.Add(this.emmf_Panel_Bottom);
            this.Controls.Add(this.emmf_Panel_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1500, 1200);
            this.MinimumSize = new System.Drawing.Size(700, 300);
            this.Name = "EcatMasterMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EcatNC";
            this.Load += new System.EventHandler(this.MessageForm_Load);
            this.Resize += new System.EventHandler(this.EcatMasterMessageForm_Resize);
            this.emmf_Panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emmf_Dgv_DirveInfo)).EndInit();
            this.emmf_Panel_ListBox.ResumeLayout(false);
            this.emmf_Panel_Bottom.ResumeLayout(false);
            this.emmf_Panel_Title.ResumeLayout(false);
            this.emmf_Panel_Title.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Panel emmf_Panel_Title;
        private Label emmf_Label_Title;
        public CCWin.SkinControl.SkinButton emmf_Button_Close;
        private Panel emmf_Panel_Bottom;
        private Panel emmf_Panel_Main;
        private Panel emmf_Panel_ListBox;
        private Sunny.UI.UIDataGridView emmf_Dgv_DirveInfo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Panel emmf_Panel_Empty;
        private ListBox emmf_ListBox;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Sunny.UI.UIButton emmf_Button_Confirm;
        private TransparentPanel emmf_DragLine_Right;
        private TransparentPanel emmf_DragLine_RightDown;
        private TransparentPanel emmf_DragLine_Bottom;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn emmf_Cl_SlaveAddr;
        private DataGridViewTextBoxColumn emmf_Cl_SlaveName;
        private DataGridViewTextBoxColumn emmf_Cl_SlaveModel;
        private DataGridViewTextBoxColumn emmf_Cl_SlaveCurrent;
        private DataGridViewTextBoxColumn emmf_Cl_SlaveVoltage;
        private DataGridViewTextBoxColumn emmf_Cl_RealModel;
        private DataGridViewTextBoxColumn emmf_Cl_RealCurrent;
        private DataGridViewTextBoxColumn emmf_Cl_RealVoltage;
        private DataGridViewTextBoxColumn emmf_Cl_Info;


    }
}
