/*
 * Builds a vertical menu with a logo at the top, a fixed File button, a flow panel of buttons
 * added at runtime, and an Option button at the bottom. Each button's Tag holds a
 * UICommandButtonTag that supplies its images, colours, a selectable flag and a command. Hovering
 * swaps between focus and normal looks, and clicking marks the button as selected (when allowed)
 * and runs the tag's command. A name-to-button dictionary, filled by AddButtonItem and
 * LoadButtonTag_Option and emptied by Clear, lets callers fire a click by name. The File button is
 * not put in that dictionary by any shown method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;


using IXRANEX.Language;
using IXRANEX.EservoX.UI;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.EservoX.UI.Forms.Command;

namespace IXRANEX.EservoX.UI.Forms.Controls
{
    public partial class UCMainMenuDefault : UserControl
    {
        /// <summary>
        /// Keyed by tag name. The first button registered under a name wins, and later duplicates
        /// are not stored here.
        /// </summary>
        Dictionary<string, SkinButton> theButtonDict = new Dictionary<string, SkinButton>();
        /// <summary>
        /// Button currently shown with its selected look, or null. The hover handlers compare
        /// against it by Name, not by reference.
        /// </summary>
        SkinButton theSelectedButton = null;

        public UCMainMenuDefault()
        {
            // Must run first, because every later line uses controls that it creates.
            this.InitializeComponent();
            //双缓冲
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            FormMove.FormEvents(this.flp_ButtonItems);
            FormMove.FormEvents(this.tlp_Client);

            // Runs after InitializeComponent so the localized texts replace the designer's default
            // texts.
            this.LoadLanguage();
        }

        private void LoadLanguage()
        {
            this.button_File.Text = LanguageManager.GetUIText("UCMMDefault_Button_Document");
            this.button_Option.Text = LanguageManager.GetUIText("UCMMDefault_Button_Set");
        }

        /// <summary>
        /// Only sets Tag. The designer's Tag is a plain string, so the hover and click handlers
        /// return early for this button until a UICommandButtonTag is loaded here. It is not
        /// registered, so ClickButtonItem cannot reach it.
        /// </summary>
        public void LoadButtonTag_File(UICommandButtonTag tag)
        {
            this.button_File.Tag = tag;
        }

        /// <summary>
        /// The tag must be non-null, because tag.Name is read. If another button is already
        /// registered under that name, the dictionary keeps that button and not Option.
        /// </summary>
        public void LoadButtonTag_Option(UICommandButtonTag tag)
        {
            this.button_Option.Tag = tag;
            this.button_Option.Name = tag.Name;
            if (theButtonDict.ContainsKey(tag.Name) == false)
                theButtonDict.Add(tag.Name, this.button_Option);
        }

        /// <summary>
        /// Unknown names are ignored. A known name goes through the same handler as a real click,
        /// so the selection look changes and the command runs.
        /// </summary>
        public void ClickButtonItem(string name)
        {
            if (theButtonDict.ContainsKey(name))
            {
                this.ButtonItem_Click(theButtonDict[name], new EventArgs());
            }
        }

        /// <summary>
        /// Removes only the runtime buttons from the flow panel. Option stays on screen but loses
        /// its dictionary entry until LoadButtonTag_Option is called again.
        /// </summary>
        public void Clear()
        {
            theSelectedButton = null;
            this.theButtonDict.Clear();
            this.flp_ButtonItems.Controls.Clear();
        }

        /// <summary>
        /// A duplicate name still adds a visible button, but ClickButtonItem reaches only the first
        /// button with that name.
        /// </summary>
        public void AddButtonItem(UICommandButtonTag tag)
        {
            SkinButton theButton = new SkinButton();
            theButton.Name = tag.Name;
            theButton.Text = tag.Text;
            if (theButtonDict.ContainsKey(theButton.Name) == false)
                theButtonDict.Add(theButton.Name, theButton);

            this.SuspendLayout();
            this.flp_ButtonItems.SuspendLayout();
            theButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            theButton.BackColor = Color.Transparent;
            theButton.BaseColor = System.Drawing.Color.Transparent;
            theButton.BorderColor = System.Drawing.Color.Transparent;
            theButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            theButton.Cursor = System.Windows.Forms.Cursors.Hand;
            theButton.DownBack = null;
            theButton.DownBaseColor = System.Drawing.Color.Transparent;
            theButton.FadeGlow = false;
            theButton.Font = new System.Drawing.Font("微软雅黑", 10F);
            theButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            // Starts with this fixed image rather than tag.NormalImage. The tag's images appear
            // only after the first hover, leave or click.
            theButton.Image = Resource.internet;
            theButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            theButton.InnerBorderColor = System.Drawing.Color.Transparent;
            theButton.IsDrawBorder = false;
            theButton.IsDrawGlass = false;
            theButton.MouseBack = null;
            theButton.MouseBaseColor = System.Drawing.Color.Transparent;
            theButton.NormlBack = null;
            theButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            // Width depends on the language: 74 for "zh-cn" and 104 for "en-us". Any other
            // language keeps SkinButton's default size.
            if (LanguageManager.GetLanguage() == "zh-cn")
                theButton.Size = new System.Drawing.Size(74, 44);
            else if (LanguageManager.GetLanguage() == "en-us")
                theButton.Size = new System.Drawing.Size(104, 44);
            theButton.TabIndex = 0;
            theButton.ImageSize = new System.Drawing.Size(17, 17);
            theButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            theButton.UseVisualStyleBackColor = false;
            theButton.Tag = tag;
            theButton.MouseEnter += new System.EventHandler(this.ButtonItem_MouseEnter);
            theButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonItem_MouseDown);
            theButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonItem_MouseUp);
            theButton.MouseLeave += new System.EventHandler(this.ButtonItem_MouseLeave);
            theButton.Click += new System.EventHandler(this.ButtonItem_Click);

            // ResumeLayout(false) ends the suspension begun above without forcing an immediate
            // layout pass.
            this.flp_ButtonItems.Controls.Add(theButton);
            this.flp_ButtonItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void ButtonItem_MouseEnter(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton sbtn = sender as CCWin.SkinControl.SkinButton;
            if (sbtn == null)
                return;
            if (sbtn.Tag == null)
                return;
            UICommandButtonTag tag = sbtn.Tag as UICommandButtonTag;
            if (tag == null)
                return;
            // A selected button keeps its selected image while hovered. Because the check compares
            // Name, a different button that shares the selected button's name is also left
            // unchanged.
            if (this.theSelectedButton != null)
            {
                if (this.theSelectedButton.Name != sbtn.Name)
                {
                    sbtn.Image = tag.FocusImage;
                    sbtn.ForeColor = tag.FocusForeColor;
                }
            }
            else
            {
                sbtn.Image = tag.FocusImage;
                sbtn.ForeColor = tag.FocusForeColor;
            }
        }

        private void ButtonItem_MouseLeave(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton sbtn = sender as CCWin.SkinControl.SkinButton;
            if (sbtn == null)
                return;
            if (sbtn.Tag == null)
                return;
            UICommandButtonTag tag = sbtn.Tag as UICommandButtonTag;
            if (tag == null)
                return;
            // Mirrors MouseEnter, so leaving the selected button does not reset it to its normal
            // look.
            if (this.theSelectedButton != null)
            {
                if (this.theSelectedButton.Name != sbtn.Name)
                {
                    sbtn.Image = tag.NormalImage;
                    sbtn.ForeColor = tag.NormalForeColor;
                }
            }
            else
            {
                sbtn.Image = tag.NormalImage;
                sbtn.ForeColor = tag.NormalForeColor;
            }
        }

        /// <summary>
        /// Subscribed by every button but does nothing. MouseUp below is the same.
        /// </summary>
        private void ButtonItem_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ButtonItem_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton sbtn = sender as CCWin.SkinControl.SkinButton;
            if (sbtn == null)
                return;
            if (sbtn.Tag == null)
                return;
            UICommandButtonTag tag = sbtn.Tag as UICommandButtonTag;
            if (tag == null)
                return;

            // When the tag cannot be selected, the previous selection stays as it is and only the
            // command below runs.
            if (tag.CanBeSelected == true)
            {
                //先取消上次选择按钮
                if (this.theSelectedButton != null)
                {
                    // Clicking the already-selected button skips the restore step and just
                    // reapplies the selected look.
                    if (this.theSelectedButton != sbtn)
                    {
                        UICommandButtonTag  thetag = this.theSelectedButton.Tag as UICommandButtonTag;
                        if (thetag != null)
                        {
                            this.theSelectedButton.Image = thetag.NormalImage;
                            this.theSelectedButton.ForeColor = thetag.NormalForeColor;
                        }
                    }
                }
                this.theSelectedButton = sbtn;
                // The selected state uses SlectedImage together with FocusForeColor, because the
                // tag has no separate selected colour.
                this.theSelectedButton.Image = tag.SlectedImage;
                this.theSelectedButton.ForeColor = tag.FocusForeColor;

            }
            // The command receives the clicked button as sender and fresh args that carry
            // tag.DataObj. The incoming e is not passed on.
            if (tag.ClickCommand != null)
            {
                UICommandEventArgs e2 = new UICommandEventArgs();
                e2.DataObj = tag.DataObj;
                tag.ClickCommand.DoExecute(sender, e2);
            }
        }

    }
}
