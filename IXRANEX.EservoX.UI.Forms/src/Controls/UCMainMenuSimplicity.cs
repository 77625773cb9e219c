/*
 * A narrow vertical menu whose middle flow panel is filled at runtime with icon buttons, each
 * built from a UICommandButtonTag. The designer's File and Option buttons share the same handlers
 * once they are given such a tag. The tag supplies each button's images, colors, selectability and
 * the command run on click. Hover handlers swap images and colors for every button except the
 * selected one. The click handler moves the selection and then executes the tag's command. Buttons
 * are also registered by name, so ClickButtonItem can drive the same click path from code, and
 * Clear resets the selection, the name map and the flow panel together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.EservoX.UI.Forms.Command;

namespace IXRANEX.EservoX.UI.Forms.Controls
{
    public partial class UCMainMenuSimplicity : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Holds the one button showing its selected image, which hover handlers leave untouched.
        /// It is set only by clicks on tags with CanBeSelected and is reset to null by Clear.
        /// </summary>
        private CCWin.SkinControl.SkinButton theSelectedButton = null;// 当前选中的按键
        /// <summary>
        /// Maps button names to buttons for ClickButtonItem; it is filled by AddButtonItem and
        /// LoadButtonTag_Option. When a name repeats, the first button registered keeps the entry.
        /// </summary>
        private Dictionary<string, CCWin.SkinControl.SkinButton> theButtonDict = new Dictionary<string, CCWin.SkinControl.SkinButton>();
        #endregion

        public UCMainMenuSimplicity()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            FormMove.FormEvents(flp_ButtonItems);
            FormMove.FormEvents(tlp_Client);
        }

        /// <summary>
        /// 鼠标移动到按钮上
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ButtonItem_MouseEnter(object sender, EventArgs e)
        {
            var button = sender as CCWin.SkinControl.SkinButton;
            if (button == null)
            {
                return;
            }
            if (button.Tag == null)
            {
                return;
            }
            // The designer gives File and Option plain string tags, so this cast fails and
            // hovering does nothing until LoadButtonTag_File or LoadButtonTag_Option assigns a
            // UICommandButtonTag.
            var tag = button.Tag as UICommandButtonTag;
            if (tag == null)
            {
                return;
            }

            // Selection is matched by Name here, so hovering the selected button keeps its
            // selected image instead of switching to the focus image.
            if (theSelectedButton != null)
            {
                if (theSelectedButton.Name != button.Name)
                {
                    button.Image = tag.FocusImage; button.ForeColor = tag.FocusForeColor;
                }
            }
            else
            {
                button.Image = tag.FocusImage; button.ForeColor = tag.FocusForeColor;
            }
        }

        /// <summary>
        /// 鼠标从按钮上移开
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ButtonItem_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as CCWin.SkinControl.SkinButton;
            if (button == null)
            {
                return;
            }
            if (button.Tag == null)
            {
                return;
            }
            var tag = button.Tag as UICommandButtonTag;
            if (tag == null)
            {
                return;
            }
            
            // Mirrors the enter handler: every button but the selected one (matched by Name)
            // returns to its normal image and color.
            if (theSelectedButton != null)
            {
                if (theSelectedButton.Name != button.Name)
                {
                    button.Image = tag.NormalImage; button.ForeColor = tag.NormalForeColor;
                }
            }
            else
            {
                button.Image = tag.NormalImage; button.ForeColor = tag.NormalForeColor;
            }
        }

        /// <summary>
        /// 按钮按下
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ButtonItem_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 按钮按下弹起时
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ButtonItem_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 按钮被点击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            var button = sender as CCWin.SkinControl.SkinButton;
            if (button == null)
            {
                return;
            }
            if (button.Tag == null)
            {
                return;
            }
            var tag = button.Tag as UICommandButtonTag;
            if (tag == null)
            {
                return;
            }
            // A tag that cannot be selected still runs its command below, but it leaves the
            // current selection and its image as they are.
            if (tag.CanBeSelected)
            {
                if (theSelectedButton != null)
                {
                    // This uses a reference comparison, unlike the Name check in the hover
                    // handlers. Clicking the already selected button skips the reset and simply
                    // reapplies the selected image.
                    if (theSelectedButton != button)
                    {
                        var lastTag = theSelectedButton.Tag as UICommandButtonTag;
                        if (lastTag != null)
                        {
                            theSelectedButton.Image = lastTag.NormalImage; theSelectedButton.ForeColor = lastTag.NormalForeColor;
                        }
                    }
                }

                theSelectedButton = button;
                // The selected state reuses FocusForeColor, so a selected button and a hovered one
                // share a text color and differ only by image.
                theSelectedButton.Image = tag.SlectedImage;
                theSelectedButton.ForeColor = tag.FocusForeColor;
            }

            // The command runs after the selection update, with the clicked button as sender and
            // the tag's DataObj passed in the event args.
            var theCommand = tag.ClickCommand;
            if (theCommand != null)
            {
                UICommandEventArgs args = new UICommandEventArgs();
                args.DataObj = tag.DataObj;
                theCommand.DoExecute(sender, args);
            }
        }

        /// <summary>
        /// 清空菜单
        /// </summary>
        public void Clear()
        {
            // Also removes the Option button's name entry, so ClickButtonItem cannot reach it
            // until LoadButtonTag_Option runs again. The designer buttons stay in the table panel.
            theSelectedButton = null;
            theButtonDict.Clear();
            flp_ButtonItems.Controls.Clear();
        }
        /// <summary>
        /// 添加菜单项
        /// </summary>
        public void AddButtonItem(UICommandButtonTag tag)
        {
            // The button's Name comes from tag.Name, and its text is emptied so only the image
            // shows.
            CCWin.SkinControl.SkinButton button_Ethercat = new CCWin.SkinControl.SkinButton();
            button_Ethercat.Name = tag.Name;
            button_Ethercat.Text = "";

            // With a duplicate name, the new button is still added to the panel, but
            // ClickButtonItem keeps targeting the earlier one.
            if (!theButtonDict.ContainsKey(button_Ethercat.Name))
            {
                theButtonDict.Add(button_Ethercat.Name, button_Ethercat);
            }

            // Suspending layout around all the property changes lets the flow panel arrange the
            // new button once, at the end.
            this.SuspendLayout();
            flp_ButtonItems.SuspendLayout();
            button_Ethercat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            button_Ethercat.BackColor = System.Drawing.Color.Transparent;
            button_Ethercat.BaseColor = System.Drawing.Color.Transparent;
            button_Ethercat.BorderColor = System.Drawing.Color.Transparent;
            button_Ethercat.ControlState = CCWin.SkinClass.ControlState.Normal;
            button_Ethercat.Cursor = System.Windows.Forms.Cursors.Hand;
            button_Ethercat.DownBack = null;
            button_Ethercat.DownBaseColor = System.Drawing.Color.Transparent;
            button_Ethercat.FadeGlow = false;
            button_Ethercat.Font = new System.Drawing.Font("微软雅黑", 10F);
            button_Ethercat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            // This fixed starting image stays until the first hover or click applies the tag's
            // images.
            button_Ethercat.Image = Resource.internet;
            button_Ethercat.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            button_Ethercat.InnerBorderColor = System.Drawing.Color.Transparent;
            button_Ethercat.IsDrawBorder = false;
            button_Ethercat.IsDrawGlass = false;
            button_Ethercat.MouseBack = null;
            button_Ethercat.MouseBaseColor = System.Drawing.Color.Transparent;
            button_Ethercat.NormlBack = null;
            button_Ethercat.RoundStyle = CCWin.SkinClass.RoundStyle.All;
             // Matches the designer's 44x44 buttons so they fit the 50-pixel-wide menu.
             button_Ethercat.Size = new System.Drawing.Size(44, 44);
            button_Ethercat.TabIndex = 0;
            button_Ethercat.ImageSize = new System.Drawing.Size(20, 20);
            button_Ethercat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            button_Ethercat.UseVisualStyleBackColor = false;

            // The tag must be set before events can fire, because every handler reads it and
            // returns early without it.
            button_Ethercat.Tag = tag;
            button_Ethercat.MouseEnter += this.ButtonItem_MouseEnter;
            button_Ethercat.MouseDown += this.ButtonItem_MouseDown;
            button_Ethercat.MouseUp += this.ButtonItem_MouseUp;
            button_Ethercat.MouseLeave += this.ButtonItem_MouseLeave;
            button_Ethercat.Click += this.ButtonItem_Click;

            flp_ButtonItems.Controls.Add(button_Ethercat);
            flp_ButtonItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// 点击菜单项，代码途径
        /// </summary>
        /// <param name="name">菜单项Name</param>
        public void ClickButtonItem(string name)
        {
            // An unknown name is ignored. The File button is never registered, so it cannot be
            // clicked this way.
            if (theButtonDict.ContainsKey(name))
            {
                ButtonItem_Click(theButtonDict[name], new EventArgs());
            }
        }

        /// <summary>
        /// 设置按钮Tag
        /// </summary>
        /// <param name="tag"></param>
        public void LoadButtonTag_File(UICommandButtonTag tag)
        {
            // Swaps the designer's string tag for a command tag so the shared handlers start
            // acting. Unlike the Option loader, it leaves the Name unchanged and does not register
            // the button.
            button_File.Tag = tag;
        }
        /// <summary>
        /// 设置按钮Tag
        /// </summary>
        /// <param name="tag"></param>
        public void LoadButtonTag_Option(UICommandButtonTag tag)
        {
            button_Option.Tag = tag;
            // Renaming the button to tag.Name keeps the hover handlers' Name comparison and the
            // dictionary key in agreement.
            button_Option.Name = tag.Name;
            if (!theButtonDict.ContainsKey(tag.Name))
            {
                theButtonDict.Add(tag.Name, button_Option);
            }
            var count = theButtonDict.Keys.Count;
        }
    }
}
