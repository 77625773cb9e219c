/*
 * Lets the user pick one of four form skins, preview it, and store the choice in app.cfg. On load,
 * the active style is read from the UI style manager and the matching skin button click handler is
 * replayed. Each click handler sets the checked image, the preview image and the localized name
 * label, then applies the style through the manager. Hover and leave handlers swap images and
 * captions on the unselected buttons, so one button stays checked. OK writes the active style into
 * app.cfg and ends the UI thread; Cancel and Close end it without writing. Dragging the title
 * panel moves the window.
 */
using CCWin.SkinControl;
using FormShadow;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms
{
    /// <summary>
    /// Every handler below works on the controls created in InitializeComponent, so the constructor
    /// has to build them before the Load event can fire.
    /// </summary>
    public class UiSkinForm : FormMain
    {
        /// <summary>
        /// Static, so the drag state is shared by every instance of this form.
        /// </summary>
        private static bool mousedown;                                                                                                                                                                                                                                                                                                                                                                           //用于移动窗口
        /// <summary>
        /// The press point saved by TitlePanel_MouseDown, which MouseMove subtracts from the
        /// current point to get the move offset; static like mousedown.
        /// </summary>
        private static Point oldMousePosition;                                                                                                                                                                                                                                                                                                                                                                            //用于移动窗口
        /// <summary>
        /// The designer container, released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        public SkinButton usf_Button_Cancel;
        private Label usf_Label_SkinName;
        public SkinButton usf_Button_OK;
        private Label usf_Label_SkinView;
        private Label usf_Label_Skin;
        private Label usf_Label_Title;
        public SkinButton usf_Button_Close;
        public Panel usf_Panel_Title;
        private Panel usf_Panel_MainLeft;
        private Panel usf_Panel_MainRight;
        public SkinButton usf_Button_DefaultSkin;
        public SkinButton usf_Button_PeachPinkSkin;
        public SkinButton usf_Button_ForestGreenSkin;
        public SkinButton usf_Button_SeaBlueSkin;
        /// <summary>
        /// The large preview on the right panel, with no click handler; its BackgroundImage stays
        /// empty until a skin click handler sets it to the normal image of the chosen skin.
        /// </summary>
        private SkinButton usf_Button_SkinView;
        private Panel usf_Line_V1;

        /// <summary>
        /// Holds the Name of the checked skin button, not the style name passed to
        /// ApplyNewFormSkin; empty until a skin button is clicked.
        /// </summary>
        private string theSelectedSkin = "";
        public UiSkinForm()
        {
            InitializeComponent();                                                      //初始化界面
            // Limits a maximized window to the primary screen's working area so it does not cover
            // the taskbar.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;                    //最大化界面之后会全屏显示
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so it runs once before the form
        /// is first shown.
        /// </summary>
        private void UiSkinForm_Load(object sender, EventArgs e)
        {
            // The skin is selected before the texts are loaded; LoadLanguage does not touch the
            // skin name label, which the click handler fills.
            GetNowFormSkin();
            LoadLanguage();
        }

        /// <summary>
        /// 获取样式管理器的窗体的皮肤
        /// </summary>
        private void GetNowFormSkin()
        {
            // When no style manager is available the form opens with no skin button checked and
            // theSelectedSkin left empty, so every button shows its normal image.
            UiStyleManager uiStyleManager = UIService.GetUiStyleManager();
            if (uiStyleManager == null)
                return;
            // Each case calls the matching click handler directly, so loading the form also
            // re-applies the current skin and fills the preview and name label; an unknown or
            // empty style name falls back to Default.
            switch (uiStyleManager.GetActiveStyle().FormSkinStyle)
            {
                // The labels are compared ordinally and case-sensitively, so a stored value of
                // "seablue" does not match "SeaBlue" and takes the default branch, checking the
                // Default button.
                case "Default":
                    uiSkinForm_Button_DefaultSkin_Click(usf_Button_DefaultSkin, EventArgs.Empty);
                    break;
                case "SeaBlue":
                    uiSkinForm_Button_SeaBlueSkin_Click(usf_Button_SeaBlueSkin, EventArgs.Empty);
                    break;
                case "ForestGreen":
                    uiSkinForm_Button_ForestGreenSkin_Click(usf_Button_ForestGreenSkin, EventArgs.Empty);
                    break;
                case "PeachPink":
                    uiSkinForm_Button_PeachPinkSkin_Click(usf_Button_PeachPinkSkin, EventArgs.Empty);
                    break;
                default:
                    uiSkinForm_Button_DefaultSkin_Click(usf_Button_DefaultSkin, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Does nothing when the style manager is unavailable, so the preview still changes but the
        /// active style does not.
        /// </summary>
        private void ApplyNewFormSkin(string name)
        {
            // The manager is looked up again on each call rather than kept in a field, so every
            // skin click applies to whatever the service returns at that moment.
            UiStyleManager uiStyleManager = UIService.GetUiStyleManager();
            if (uiStyleManager == null)
                return;
            uiStyleManager.ApplyNewFormSkinStyle(name);
        }

        private void uiSkinForm_Button_OK_Click(object sender, EventArgs e)
        {
            UiStyleManager uiStyleManager = UIService.GetUiStyleManager();
            if (uiStyleManager == null)
                return;
            UiStyle nowUiStyle = uiStyleManager.GetActiveStyle();
            //配置文件中保存
            XElement MyXML = XElement.Load(Application.StartupPath + "\\app.cfg");
            // Prefixing the names with the default namespace lets the lookup match when the root
            // declares an xmlns; with no declaration the namespace is empty and the plain names
            // match.
            XNamespace ns = MyXML.GetDefaultNamespace();
            // Descendants searches at any depth, and only the first FormSkinStyle child of a
            // UIStyle element is taken; when none exists, nothing is changed before the save.
            XElement element = MyXML.Descendants(ns + "UIStyle").Elements(ns + "FormSkinStyle").FirstOrDefault();
            // The value written is whatever the style manager holds as active, which each skin
            // button click has already set through ApplyNewFormSkin, not the theSelectedSkin
            // field.
            if (element != null) element.Value = nowUiStyle.FormSkinStyle;
            // The whole loaded tree is written back to the same path, so other settings in app.cfg
            // are kept.
            MyXML.Save(Application.StartupPath + "\\app.cfg");

            MessageTip.ShowOk(this, LanguageManager.GetUIText("Msg_RestartClient"), 1000, false, true);

            // ExitThread ends the message loop of this UI thread after the restart notice; the new
            // skin is read from app.cfg on the next start, so the file must be saved before this
            // call.
            Application.ExitThread();
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        private void LoadLanguage()
        {
            //皮肤窗体
            usf_Button_Cancel.Text = LanguageManager.GetUIText("USF_Button_Cancel");
            // Only the static captions are set here; the skin name label and the hover captions
            // are filled by the skin button handlers.
            usf_Button_OK.Text = LanguageManager.GetUIText("USF_Button_OK");
            usf_Label_SkinView.Text = LanguageManager.GetUIText("USF_Label_SkinView");
            usf_Label_Skin.Text = LanguageManager.GetUIText("USF_Label_Skin");
            usf_Label_Title.Text = LanguageManager.GetUIText("USF_Label_Title");
        }

        private void uiSkinForm_Button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel and Close end the UI thread without writing app.cfg, although the clicked
            // skin has already been applied through the style manager.
            Application.ExitThread();
        }

        private void uiSkinForm_Button_Close_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
        }

        #region 皮肤按钮

        /// <summary>
        /// Runs both from a real click and from GetNowFormSkin, which passes this button as sender
        /// and EventArgs.Empty.
        /// </summary>
        private void uiSkinForm_Button_DefaultSkin_Click(object sender, EventArgs e)
        {
            usf_Button_DefaultSkin.BackgroundImage = Resource.formskin_DefaultChecked;
            theSelectedSkin = usf_Button_DefaultSkin.Name;
            // Calling the combined leave handler after theSelectedSkin is updated resets every
            // other button to its normal image, so only one button keeps its checked image;
            // swapping these two lines would leave the previous choice drawn as checked.
            uiSkinForm_Button_MouseLeave(sender, e);
            // The hover caption set by MouseEnter is cleared because the checked image replaces
            // it.
            usf_Button_DefaultSkin.Text = "";
            // The button's Name doubles as the language key, so renaming a skin button in the
            // designer also needs a matching entry in the language text.
            usf_Label_SkinName.Text = LanguageManager.GetUIText(usf_Button_DefaultSkin.Name);
            // The preview uses the skin's normal image, not the checked variant shown on the small
            // button.
            usf_Button_SkinView.BackgroundImage = Resource.formskin_Default;
            // The string passed here must equal a case label in GetNowFormSkin, so that a saved
            // value reopens the form with the same button checked.
            ApplyNewFormSkin("Default");
        }

        /// <summary>
        /// Wired to this button's MouseLeave, and also called through the combined leave handler
        /// after every skin click, whatever the sender.
        /// </summary>
        private void uiSkinForm_Button_DefaultSkin_MouseLeave(object sender, EventArgs e)
        {
            // The selected button keeps its checked image and is never restored to the normal one
            // when the mouse leaves it.
            if (theSelectedSkin != usf_Button_DefaultSkin.Name)
            {
                usf_Button_DefaultSkin.BackgroundImage = Resource.formskin_Default;
                usf_Button_DefaultSkin.Text = "";
            }
        }

        /// <summary>
        /// Same steps as the Default handler, in the same order, with the SeaBlue images and style
        /// name.
        /// </summary>
        private void uiSkinForm_Button_SeaBlueSkin_Click(object sender, EventArgs e)
        {
            usf_Button_SeaBlueSkin.BackgroundImage = Resource.formskin_SeaBlueChecked;
            theSelectedSkin = usf_Button_SeaBlueSkin.Name;
            // Runs after theSelectedSkin changes, so the previously checked button is reset and
            // this one is skipped by its own leave check.
            uiSkinForm_Button_MouseLeave(sender, e);
            usf_Button_SeaBlueSkin.Text = "";
            usf_Label_SkinName.Text = LanguageManager.GetUIText(usf_Button_SeaBlueSkin.Name);
            usf_Button_SkinView.BackgroundImage = Resource.formskin_SeaBlue;
            // "SeaBlue" matches the case label in GetNowFormSkin.
            ApplyNewFormSkin("SeaBlue");
        }

        private void uiSkinForm_Button_SeaBlueSkin_MouseLeave(object sender, EventArgs e)
        {
            if (theSelectedSkin != usf_Button_SeaBlueSkin.Name)
            {
                usf_Button_SeaBlueSkin.BackgroundImage = Resource.formskin_SeaBlue;
                usf_Button_SeaBlueSkin.Text = "";
            }
        }

        /// <summary>
        /// Same steps and order as the Default handler, with the ForestGreen images and style name.
        /// </summary>
        private void uiSkinForm_Button_ForestGreenSkin_Click(object sender, EventArgs e)
        {
            usf_Button_ForestGreenSkin.BackgroundImage = Resource.formskin_ForestGreenChecked;
            theSelectedSkin = usf_Button_ForestGreenSkin.Name;
            uiSkinForm_Button_MouseLeave(sender, e);
            usf_Button_ForestGreenSkin.Text = "";
            usf_Label_SkinName.Text = LanguageManager.GetUIText(usf_Button_ForestGreenSkin.Name);
            usf_Button_SkinView.BackgroundImage = Resource.formskin_ForestGreen;
            // "ForestGreen" matches the case label in GetNowFormSkin.
            ApplyNewFormSkin("ForestGreen");
        }

        private void uiSkinForm_Button_ForestGreenSkin_MouseLeave(object sender, EventArgs e)
        {
            if (theSelectedSkin != usf_Button_ForestGreenSkin.Name)
            {
                usf_Button_ForestGreenSkin.BackgroundImage = Resource.formskin_ForestGreen;
                usf_Button_ForestGreenSkin.Text = "";
            }
        }

        /// <summary>
        /// Same steps and order as the Default handler, with the PeachPink images and style name.
        /// </summary>
        private void uiSkinForm_Button_PeachPinkSkin_Click(object sender, EventArgs e)
        {
            usf_Button_PeachPinkSkin.BackgroundImage = Resource.formskin_PeachPinkChecked;
            theSelectedSkin = usf_Button_PeachPinkSkin.Name;
            uiSkinForm_Button_MouseLeave(sender, e);
            usf_Button_PeachPinkSkin.Text = "";
            usf_Label_SkinName.Text = LanguageManager.GetUIText(usf_Button_PeachPinkSkin.Name);
            usf_Button_SkinView.BackgroundImage = Resource.formskin_PeachPink;
            // "PeachPink" matches the case label in GetNowFormSkin.
            ApplyNewFormSkin("PeachPink");
        }

        private void uiSkinForm_Button_PeachPinkSkin_MouseLeave(object sender, EventArgs e)
        {
            if (theSelectedSkin != usf_Button_PeachPinkSkin.Name)
            {
                usf_Button_PeachPinkSkin.BackgroundImage = Resource.formskin_PeachPink;
                usf_Button_PeachPinkSkin.Text = "";
            }
        }
        #endregion

        #region 窗体静态事件
        /// <summary>
        /// Shared by the MouseEnter events of all four skin buttons, while each button has its own
        /// MouseLeave handler.
        /// </summary>
        private void uiSkinForm_Button_MouseEnter(object sender, EventArgs e)
        {
            // A sender that is not a SkinButton gives null here, and the handler then does
            // nothing.
            SkinButton sb = sender as SkinButton;
            if (sb == null)
                return;
            // Hovering the selected button changes nothing, so its checked image is not replaced
            // by the hover image.
            if (theSelectedSkin != sb.Name)
            {
                // These names must match the designer Name values exactly; a button with any other
                // name keeps its image but still gets a caption.
                if (sb.Name == "usf_Button_DefaultSkin")
                {
                    sb.BackgroundImage = Resource.formskin_DefaultMouseEnter;
                }
                if (sb.Name == "usf_Button_SeaBlueSkin")
                {
                    sb.BackgroundImage = Resource.formskin_SeaBlueMouseEnter;
                }
                if (sb.Name == "usf_Button_ForestGreenSkin")
                {
                    sb.BackgroundImage = Resource.formskin_ForestGreenMouseEnter;
                }
                if (sb.Name == "usf_Button_PeachPinkSkin")
                {
                    sb.BackgroundImage = Resource.formskin_PeachPinkMouseEnter;
                }
                // The caption is looked up with the button Name as the language key; it is cleared
                // again by that button's leave handler or by a click on it.
                sb.Text = LanguageManager.GetUIText(sb.Name);
            }
        }

        /// <summary>
        /// Runs all four per-button leave handlers regardless of sender, so it restores every
        /// unselected button at once.
        /// </summary>
        private void uiSkinForm_Button_MouseLeave(object sender, EventArgs e)
        {
            // The order does not matter, because each handler touches only its own button and just
            // reads theSelectedSkin.
            uiSkinForm_Button_DefaultSkin_MouseLeave(sender, e);
            uiSkinForm_Button_SeaBlueSkin_MouseLeave(sender, e);
            uiSkinForm_Button_ForestGreenSkin_MouseLeave(sender, e);
            uiSkinForm_Button_PeachPinkSkin_MouseLeave(sender, e);
        }
        /// <summary>
        /// 鼠标点下事件    //用于移动窗口
        /// </summary>
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Static, so this flag is shared with every other instance of the form.
            mousedown = true;
            // Stores the press point in title panel coordinates; it stays valid while dragging
            // because the panel moves with the form.
            oldMousePosition = e.Location;
        }
        /// <summary>
        /// 鼠标移动事件    //用于移动窗口
        /// </summary>
        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousedown)
            {
                // e.Location is relative to the title panel, which moves with the form, so the
                // offset from the press point is the distance to move; for example a press at (40,
                // 10) and a move to (55, 12) shifts the form by (15, 2).
                Point delta = new Point((e.Location.X - oldMousePosition.X), (e.Location.Y - oldMousePosition.Y));
                // Adding a Size to a Point offsets it, so the form follows the cursor on each
                // MouseMove event while the flag is set.
                this.Location += new Size(delta);
            }
        }
        /// <summary>
        /// 鼠标抬起事件    //用于移动窗口
        /// </summary>
        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag stops MouseMove from moving the form until the next press on the
            // title panel.
            mousedown = false;
        }
        #endregion

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not from the
            // finalizer path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose always runs, whether or not the container existed, so the form's
            // own handle and controls are still released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiSkinForm));
            this.usf_Button_Cancel = new CCWin.SkinControl.SkinButton();
            this.usf_Label_SkinName = new System.Windows.Forms.Label();
            this.usf_Button_OK = new CCWin.SkinControl.SkinButton();
            this.usf_Label_SkinView = new System.Windows.Forms.Label();
            this.usf_Label_Skin = new System.Windows.Forms.Label();
            this.usf_Label_Title = new System.Windows.Forms.Label();
            this.usf_Panel_Title = new System.Windows.Forms.Panel();
            this.usf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.usf_Panel_MainLeft = new System.Windows.Forms.Panel();
            this.usf_Line_V1 = new System.Windows.Forms.Panel();
            this.usf_Button_PeachPinkSkin = new CCWin.SkinControl.SkinButton();
            this.usf_Button_ForestGreenSkin = new CCWin.SkinControl.SkinButton();
            this.usf_Button_SeaBlueSkin = new CCWin.SkinControl.SkinButton();
            this.usf_Button_DefaultSkin = new CCWin.SkinControl.SkinButton();
            this.usf_Panel_MainRight = new System.Windows.Forms.Panel();
            this.usf_Button_SkinView = new CCWin.SkinControl.SkinButton();
            this.usf_Panel_Title.SuspendLayout();
            this.usf_Panel_MainLeft.SuspendLayout();
            this.usf_Panel_MainRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // usf_Button_Cancel
            // 
            this.usf_Button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_Cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.usf_Button_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.usf_Button_Cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_Cancel.DownBack = null;
            this.usf_Button_Cancel.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.usf_Button_Cancel.FadeGlow = false;
            this.usf_Button_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usf_Button_Cancel.IsDrawBorder = false;
            this.usf_Button_Cancel.IsDrawGlass = false;
            this.usf_Button_Cancel.Location = new System.Drawing.Point(368, 402);
            this.usf_Button_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.usf_Button_Cancel.MouseBack = null;
            this.usf_Button_Cancel.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(217)))), ((int)(((byte)(222)))));
            this.usf_Button_Cancel.Name = "usf_Button_Cancel";
            this.usf_Button_Cancel.NormlBack = null;
            this.usf_Button_Cancel.Radius = 4;
            this.usf_Button_Cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.usf_Button_Cancel.Size = new System.Drawing.Size(70, 25);
            this.usf_Button_Cancel.TabIndex = 5;
            this.usf_Button_Cancel.Text = "取消";
            this.usf_Button_Cancel.UseVisualStyleBackColor = false;
            this.usf_Button_Cancel.Click += new System.EventHandler(this.uiSkinForm_Button_Cancel_Click);
            // 
            // usf_Label_SkinName
            // 
            this.usf_Label_SkinName.AutoSize = true;
            this.usf_Label_SkinName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.usf_Label_SkinName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usf_Label_SkinName.Location = new System.Drawing.Point(194, 70);
            this.usf_Label_SkinName.Name = "usf_Label_SkinName";
            this.usf_Label_SkinName.Size = new System.Drawing.Size(0, 21);
            this.usf_Label_SkinName.TabIndex = 4;
            // 
            // usf_Button_OK
            // 
            this.usf_Button_OK.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.usf_Button_OK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.usf_Button_OK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_OK.DownBack = null;
            this.usf_Button_OK.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.usf_Button_OK.FadeGlow = false;
            this.usf_Button_OK.ForeColor = System.Drawing.Color.White;
            this.usf_Button_OK.IsDrawBorder = false;
            this.usf_Button_OK.IsDrawGlass = false;
            this.usf_Button_OK.Location = new System.Drawing.Point(292, 402);
            this.usf_Button_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.usf_Button_OK.MouseBack = null;
            this.usf_Button_OK.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.usf_Button_OK.Name = "usf_Button_OK";
            this.usf_Button_OK.NormlBack = null;
            this.usf_Button_OK.Radius = 4;
            this.usf_Button_OK.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.usf_Button_OK.Size = new System.Drawing.Size(70, 25);
            this.usf_Button_OK.TabIndex = 3;
            this.usf_Button_OK.Text = "应用";
            this.usf_Button_OK.UseVisualStyleBackColor = false;
            this.usf_Button_OK.Click += new System.EventHandler(this.uiSkinForm_Button_OK_Click);
            // 
            // usf_Label_SkinView
            // 
            this.usf_Label_SkinView.AutoSize = true;
            this.usf_Label_SkinView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.usf_Label_SkinView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usf_Label_SkinView.Location = new System.Drawing.Point(30, 40);
            this.usf_Label_SkinView.Name = "usf_Label_SkinView";
            this.usf_Label_SkinView.Size = new System.Drawing.Size(56, 17);
            this.usf_Label_SkinView.TabIndex = 1;
            this.usf_Label_SkinView.Text = "皮肤预览";
            // 
            // usf_Label_Skin
            // 
            this.usf_Label_Skin.AutoSize = true;
            this.usf_Label_Skin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.usf_Label_Skin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usf_Label_Skin.Location = new System.Drawing.Point(22, 40);
            this.usf_Label_Skin.Name = "usf_Label_Skin";
            this.usf_Label_Skin.Size = new System.Drawing.Size(32, 17);
            this.usf_Label_Skin.TabIndex = 0;
            this.usf_Label_Skin.Text = "皮肤";
            // 
            // usf_Label_Title
            // 
            this.usf_Label_Title.AutoSize = true;
            this.usf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.usf_Label_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.usf_Label_Title.Location = new System.Drawing.Point(10, 5);
            this.usf_Label_Title.Name = "usf_Label_Title";
            this.usf_Label_Title.Size = new System.Drawing.Size(56, 17);
            this.usf_Label_Title.TabIndex = 9;
            this.usf_Label_Title.Text = "皮肤设置";
            // 
            // usf_Panel_Title
            // 
            this.usf_Panel_Title.BackColor = System.Drawing.Color.Transparent;
            this.usf_Panel_Title.Controls.Add(this.usf_Label_Title);
            this.usf_Panel_Title.Controls.Add(this.usf_Button_Close);
            this.usf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.usf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.usf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.usf_Panel_Title.Name = "usf_Panel_Title";
            this.usf_Panel_Title.Size = new System.Drawing.Size(750, 30);
            this.usf_Panel_Title.TabIndex = 7;
            this.usf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.usf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.usf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // usf_Button_Close
            // 
            this.usf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.usf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.usf_Button_Close.DownBack = null;
            this.usf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(66)))), ((int)(((byte)(80)))));
            this.usf_Button_Close.FadeGlow = false;
            this.usf_Button_Close.Image = global::IXRANEX.EservoX.UI.Forms.Resource.close;
            this.usf_Button_Close.IsDrawBorder = false;
            this.usf_Button_Close.IsDrawGlass = false;
            this.usf_Button_Close.Location = new System.Drawing.Point(720, 0);
            this.usf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.usf_Button_Close.MouseBack = null;
            this.usf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(88)))), ((int)(((byte)(100)))));
            this.usf_Button_Close.Name = "usf_Button_Close";
            this.usf_Button_Close.NormlBack = null;
            this.usf_Button_Close.RoundStyle = CCWin.SkinClass.RoundStyle.Right;
            this.usf_Button_Close.Size = new System.Drawing.Size(30, 30);
            this.usf_Button_Close.TabIndex = 8;
            this.usf_Button_Close.Tag = "close";
            this.usf_Button_Close.UseVisualStyleBackColor = false;
            this.usf_Button_Close.Click += new System.EventHandler(this.uiSkinForm_Button_Close_Click);
            // 
            // usf_Panel_MainLeft
            // 
            this.usf_Panel_MainLeft.Controls.Add(this.usf_Line_V1);
            this.usf_Panel_MainLeft.Controls.Add(this.usf_Button_PeachPinkSkin);
            this.usf_Panel_MainLeft.Controls.Add(this.usf_Button_ForestGreenSkin);
            this.usf_Panel_MainLeft.Controls.Add(this.usf_Button_SeaBlueSkin);
            this.usf_Panel_MainLeft.Controls.Add(this.usf_Button_DefaultSkin);
            this.usf_Panel_MainLeft.Controls.Add(this.usf_Label_Skin);
            this.usf_Panel_MainLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.usf_Panel_MainLeft.Location = new System.Drawing.Point(0, 30);
            this.usf_Panel_MainLeft.Name = "usf_Panel_MainLeft";
            this.usf_Panel_MainLeft.Size = new System.Drawing.Size(300, 440);
            this.usf_Panel_MainLeft.TabIndex = 9;
            // 
            // usf_Line_V1
            // 
            this.usf_Line_V1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right))));
            this.usf_Line_V1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.usf_Line_V1.Location = new System.Drawing.Point(299, 70);
            this.usf_Line_V1.Name = "usf_Line_V1";
            this.usf_Line_V1.Size = new System.Drawing.Size(1, 340);
            this.usf_Line_V1.TabIndex = 36;
            // 
            // usf_Button_PeachPinkSkin
            // 
            this.usf_Button_PeachPinkSkin.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_PeachPinkSkin.BackgroundImage = global::IXRANEX.EservoX.UI.Forms.Resource.formskin_PeachPink;
            this.usf_Button_PeachPinkSkin.BackgroundImageLayout = ImageLayout.Stretch;
            this.usf_Button_PeachPinkSkin.BaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_PeachPinkSkin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.usf_Button_PeachPinkSkin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_PeachPinkSkin.DownBack = null;
            this.usf_Button_PeachPinkSkin.DownBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_PeachPinkSkin.FadeGlow = false;
            this.usf_Button_PeachPinkSkin.ForeColor = System.Drawing.Color.White;
            this.usf_Button_PeachPinkSkin.InnerBorderColor = System.Drawing.Color.Transparent;
            this.usf_Button_PeachPinkSkin.IsDrawGlass = false;
            this.usf_Button_PeachPinkSkin.Location = new System.Drawing.Point(155, 190);
            this.usf_Button_PeachPinkSkin.MouseBack = null;
            this.usf_Button_PeachPinkSkin.MouseBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_PeachPinkSkin.Name = "usf_Button_PeachPinkSkin";
            this.usf_Button_PeachPinkSkin.NormlBack = null;
            this.usf_Button_PeachPinkSkin.Size = new System.Drawing.Size(120, 80);
            this.usf_Button_PeachPinkSkin.TabIndex = 35;
            this.usf_Button_PeachPinkSkin.TabStop = false;
            this.usf_Button_PeachPinkSkin.UseVisualStyleBackColor = false;
            this.usf_Button_PeachPinkSkin.Click += new System.EventHandler(this.uiSkinForm_Button_PeachPinkSkin_Click);
            this.usf_Button_PeachPinkSkin.MouseEnter += new System.EventHandler(this.uiSkinForm_Button_MouseEnter);
            this.usf_Button_PeachPinkSkin.MouseLeave += new System.EventHandler(this.uiSkinForm_Button_PeachPinkSkin_MouseLeave);
            // 
            // usf_Button_ForestGreenSkin
            // 
            this.usf_Button_ForestGreenSkin.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_ForestGreenSkin.BackgroundImage = global::IXRANEX.EservoX.UI.Forms.Resource.formskin_ForestGreen;
            this.usf_Button_ForestGreenSkin.BackgroundImageLayout = ImageLayout.Stretch;
            this.usf_Button_ForestGreenSkin.BaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_ForestGreenSkin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.usf_Button_ForestGreenSkin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_ForestGreenSkin.DownBack = null;
            this.usf_Button_ForestGreenSkin.DownBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_ForestGreenSkin.FadeGlow = false;
            this.usf_Button_ForestGreenSkin.ForeColor = System.Drawing.Color.White;
            this.usf_Button_ForestGreenSkin.InnerBorderColor = System.Drawing.Color.Transparent;
            this.usf_Button_ForestGreenSkin.IsDrawGlass = false;
            this.usf_Button_ForestGreenSkin.Location = new System.Drawing.Point(25, 190);
            this.usf_Button_ForestGreenSkin.MouseBack = null;
            this.usf_Button_ForestGreenSkin.MouseBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_ForestGreenSkin.Name = "usf_Button_ForestGreenSkin";
            this.usf_Button_ForestGreenSkin.NormlBack = null;
            this.usf_Button_ForestGreenSkin.Size = new System.Drawing.Size(120, 80);
            this.usf_Button_ForestGreenSkin.TabIndex = 34;
            this.usf_Button_ForestGreenSkin.TabStop = false;
            this.usf_Button_ForestGreenSkin.UseVisualStyleBackColor = false;
            this.usf_Button_ForestGreenSkin.Click += new System.EventHandler(this.uiSkinForm_Button_ForestGreenSkin_Click);
            this.usf_Button_ForestGreenSkin.MouseEnter += new System.EventHandler(this.uiSkinForm_Button_MouseEnter);
            this.usf_Button_ForestGreenSkin.MouseLeave += new System.EventHandler(this.uiSkinForm_Button_ForestGreenSkin_MouseLeave);
            // 
            // usf_Button_SeaBlueSkin
            // 
            this.usf_Button_SeaBlueSkin.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_SeaBlueSkin.BackgroundImage = global::IXRANEX.EservoX.UI.Forms.Resource.formskin_SeaBlue;
            this.usf_Button_SeaBlueSkin.BackgroundImageLayout = ImageLayout.Stretch;
            this.usf_Button_SeaBlueSkin.BaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_SeaBlueSkin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.usf_Button_SeaBlueSkin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_SeaBlueSkin.DownBack = null;
            this.usf_Button_SeaBlueSkin.DownBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_SeaBlueSkin.FadeGlow = false;
            this.usf_Button_SeaBlueSkin.ForeColor = System.Drawing.Color.White;
            this.usf_Button_SeaBlueSkin.InnerBorderColor = System.Drawing.Color.Transparent;
            this.usf_Button_SeaBlueSkin.IsDrawGlass = false;
            this.usf_Button_SeaBlueSkin.Location = new System.Drawing.Point(155, 100);
            this.usf_Button_SeaBlueSkin.MouseBack = null;
            this.usf_Button_SeaBlueSkin.MouseBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_SeaBlueSkin.Name = "usf_Button_SeaBlueSkin";
            this.usf_Button_SeaBlueSkin.NormlBack = null;
            this.usf_Button_SeaBlueSkin.Size = new System.Drawing.Size(120, 80);
            this.usf_Button_SeaBlueSkin.TabIndex = 33;
            this.usf_Button_SeaBlueSkin.TabStop = false;
            this.usf_Button_SeaBlueSkin.UseVisualStyleBackColor = false;
            this.usf_Button_SeaBlueSkin.Click += new System.EventHandler(this.uiSkinForm_Button_SeaBlueSkin_Click);
            this.usf_Button_SeaBlueSkin.MouseEnter += new System.EventHandler(this.uiSkinForm_Button_MouseEnter);
            this.usf_Button_SeaBlueSkin.MouseLeave += new System.EventHandler(this.uiSkinForm_Button_SeaBlueSkin_MouseLeave);
            // 
            // usf_Button_DefaultSkin
            // 
            this.usf_Button_DefaultSkin.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_DefaultSkin.BackgroundImage = global::IXRANEX.EservoX.UI.Forms.Resource.formskin_Default;
            this.usf_Button_DefaultSkin.BackgroundImageLayout = ImageLayout.Stretch;
            this.usf_Button_DefaultSkin.BaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_DefaultSkin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.usf_Button_DefaultSkin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_DefaultSkin.DownBack = null;
            this.usf_Button_DefaultSkin.DownBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_DefaultSkin.FadeGlow = false;
            this.usf_Button_DefaultSkin.ForeColor = System.Drawing.Color.White;
            this.usf_Button_DefaultSkin.InnerBorderColor = System.Drawing.Color.Transparent;
            this.usf_Button_DefaultSkin.IsDrawGlass = false;
            this.usf_Button_DefaultSkin.Location = new System.Drawing.Point(25, 100);
            this.usf_Button_DefaultSkin.MouseBack = null;
            this.usf_Button_DefaultSkin.MouseBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_DefaultSkin.Name = "usf_Button_DefaultSkin";
            this.usf_Button_DefaultSkin.NormlBack = null;
            this.usf_Button_DefaultSkin.Size = new System.Drawing.Size(120, 80);
            this.usf_Button_DefaultSkin.TabIndex = 32;
            this.usf_Button_DefaultSkin.TabStop = false;
            this.usf_Button_DefaultSkin.UseVisualStyleBackColor = false;
            this.usf_Button_DefaultSkin.Click += new System.EventHandler(this.uiSkinForm_Button_DefaultSkin_Click);
            this.usf_Button_DefaultSkin.MouseEnter += new System.EventHandler(this.uiSkinForm_Button_MouseEnter);
            this.usf_Button_DefaultSkin.MouseLeave += new System.EventHandler(this.uiSkinForm_Button_DefaultSkin_MouseLeave);
            // 
            // usf_Panel_MainRight
            // 
            this.usf_Panel_MainRight.Controls.Add(this.usf_Button_SkinView);
            this.usf_Panel_MainRight.Controls.Add(this.usf_Button_Cancel);
            this.usf_Panel_MainRight.Controls.Add(this.usf_Label_SkinView);
            this.usf_Panel_MainRight.Controls.Add(this.usf_Button_OK);
            this.usf_Panel_MainRight.Controls.Add(this.usf_Label_SkinName);
            this.usf_Panel_MainRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usf_Panel_MainRight.Location = new System.Drawing.Point(300, 30);
            this.usf_Panel_MainRight.Name = "usf_Panel_MainRight";
            this.usf_Panel_MainRight.Size = new System.Drawing.Size(450, 440);
            this.usf_Panel_MainRight.TabIndex = 10;
            // 
            // usf_Button_SkinView
            // 
            this.usf_Button_SkinView.BackColor = System.Drawing.Color.Transparent;
            this.usf_Button_SkinView.BackgroundImageLayout = ImageLayout.Stretch;
            this.usf_Button_SkinView.BaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_SkinView.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.usf_Button_SkinView.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.usf_Button_SkinView.DownBack = null;
            this.usf_Button_SkinView.DownBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_SkinView.FadeGlow = false;
            this.usf_Button_SkinView.InnerBorderColor = System.Drawing.Color.Transparent;
            this.usf_Button_SkinView.IsDrawGlass = false;
            this.usf_Button_SkinView.Location = new System.Drawing.Point(50, 100);
            this.usf_Button_SkinView.MouseBack = null;
            this.usf_Button_SkinView.MouseBaseColor = System.Drawing.Color.Transparent;
            this.usf_Button_SkinView.Name = "usf_Button_SkinView";
            this.usf_Button_SkinView.NormlBack = null;
            this.usf_Button_SkinView.Size = new System.Drawing.Size(350, 200);
            this.usf_Button_SkinView.TabIndex = 6;
            this.usf_Button_SkinView.UseVisualStyleBackColor = false;
            // 
            // UiSkinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(251)))), ((int)(((byte)(252)))));
            this.ClientSize = new System.Drawing.Size(750, 470);
            this.Controls.Add(this.usf_Panel_MainRight);
            this.Controls.Add(this.usf_Panel_MainLeft);
            this.Controls.Add(this.usf_Panel_Title);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UiSkinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.UiSkinForm_Load);
            this.usf_Panel_Title.ResumeLayout(false);
            this.usf_Panel_Title.PerformLayout();
            this.usf_Panel_MainLeft.ResumeLayout(false);
            this.usf_Panel_MainLeft.PerformLayout();
            this.usf_Panel_MainRight.ResumeLayout(false);
            this.usf_Panel_MainRight.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
