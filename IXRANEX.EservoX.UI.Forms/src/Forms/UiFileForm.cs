/*
 * Shows three vertically stacked file menu items: open, save and save as. The host attaches a
 * UICommandTag to each item through the LoadButtonTag methods. A click on any item closes the form
 * and then runs that tag's ClickCommand with the tag's DataObj. Item texts are localized at
 * construction, and the Load event applies the button fore color from the active style.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.EservoX.UI.Forms.Command;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms
{
    /// <summary>
    /// 文件上的 按钮
    /// </summary>
    public partial class UiFileForm : Form
    {
        /// <summary>
        /// 布局第一个按钮
        /// </summary>
        public void LoadButtonTag_OpenFile(UICommandTag tag)
        {            
            // Stored in the item's Tag, where ToolStripMenuItemItem_Click reads it back; if this
            // is never called, Tag stays null and a click only closes the form.
            uff_ToolStripMenuItem_OpenFile.Tag = tag;
        }

        /// <summary>
        /// 布局保存按钮
        /// </summary>
        public void LoadButtonTag_SaveFile(UICommandTag tag)
        {
            uff_ToolStripMenuItem_SaveFile.Tag = tag;
        }


        /// <summary>
        /// 布局另存按钮
        /// </summary>
        public void LoadButtonTag_SaveFileAs(UICommandTag tag)
        {
            uff_ToolStripMenuItem_SaveFileAs.Tag = tag;
        }




        public UiFileForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it overwrites the designer's built-in
            // texts with the localized ones.
            LoadLanguage();
        }



        /// <summary>
        /// 这里是加载时候的通用方法，不要写具体的按钮业务逻辑，写在 布局相关的 方法里面去
        /// </summary>
        private void UiFileForm_Load(object sender, EventArgs e)
        {
            SetButtonColor();
          
        }


        private void LoadLanguage()
        {
            uff_ToolStripMenuItem_OpenFile.Text= LanguageManager.GetUIText("UFF_ToolStripMenuItem_OpenFile");
            uff_ToolStripMenuItem_SaveFile.Text = LanguageManager.GetUIText("UFF_ToolStripMenuItem_SaveFile");
            uff_ToolStripMenuItem_SaveFileAs.Text= LanguageManager.GetUIText("UFF_ToolStripMenuItem_SaveFileAs");
        }


        /// <summary>
        /// 设置按钮colors.
        /// </summary>
        private void SetButtonColor()
        {
            UiStyleManager styleManager = UIService.GetUiStyleManager();
            if (styleManager == null)
            {
                // Without a style manager the designer colors are kept.
                return;
            }
            UiStyle style = styleManager.GetActiveStyle();

            // Every branch passes white (255, 255, 255), so any unknown style name ends the same
            // way as the named ones.
            switch (style.FormSkinStyle)
            {
                case "Default":
                    SetColor(this, Color.FromArgb(255, 255, 255));
                    break;
                case "SeaBlue":
                    SetColor(this, Color.FromArgb(255, 255, 255));
                    break;
                case "ForestGreen":
                    SetColor(this, Color.FromArgb(255, 255, 255));
                    break;
                case "PeachPink":
                    SetColor(this, Color.FromArgb(255, 255, 255));
                    break;
                default:
                    SetColor(this, Color.FromArgb(255, 255, 255));
                    break;
            }
        }

        private void SetColor(Control theControl, Color theForeColor)
        {
            // Walks the control tree depth first, recursing into a child's own children before
            // checking the child itself.
            for (int i = 0; i < theControl.Controls.Count; i++)
            {
                if (theControl.Controls[i].HasChildren)
                {
                    SetColor(theControl.Controls[i], theForeColor);
                }
                Control theChildControl = theControl.Controls[i];
                // Exact type comparison, so controls of a type derived from SkinButton are not
                // recolored.
                if (theChildControl.GetType() == typeof(CCWin.SkinControl.SkinButton))
                {
                    theChildControl.ForeColor = theForeColor;               

                }
            }
        }



        private void toolStripMenuItem_OpenFile_Click(object sender, EventArgs e)
        {
            // All three items share one handler; which command runs depends only on the tag bound
            // to the clicked item.
            ToolStripMenuItemItem_Click(sender, e);
        }

        private void toolStripMenuItem_SaveFile_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemItem_Click(sender, e);
        }

        private void toolStripMenuItem_SaveFileAs_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemItem_Click(sender, e);
        }


        /// <summary>
        /// 公共按钮 ，通过 UICommandTag 绑定具体业务
        /// </summary>
        private void ToolStripMenuItemItem_Click(object sender, EventArgs e)
        {
            // The form closes before any checks, so even an item with no tag or no command still
            // dismisses it.
            Close();
            ToolStripMenuItem button = sender as ToolStripMenuItem;
            if (button == null)
            {
                return;
            }

            if (button.Tag == null)
            {
                return;
            }

            // A Tag of any other type is skipped rather than throwing.
            UICommandTag tag = button.Tag as UICommandTag;
            if (tag == null)
            {
                return;
            }

            if (tag.ClickCommand != null)
            {
                // A fresh args object per click carries the DataObj set on the tag, with the
                // clicked item as sender.
                UICommandEventArgs arg = new UICommandEventArgs();
                arg.DataObj = tag.DataObj;
                tag.ClickCommand.DoExecute(sender, arg);
            }
        }
    }
}
