/*
 * Shows a borderless settings window where the user picks the UI language, the main toolbar style
 * and a default project folder, and can read version and supported-model labels. The constructor
 * builds the controls and replaces their texts through LanguageManager, and Load then fills the
 * two combo boxes and the path box from the current language, the active style manager and app.cfg
 * in Application.StartupPath. Each user choice is written back into app.cfg with LINQ to XML; when
 * the file is missing, a default AppConfig is saved first and then reloaded and edited. A toolbar
 * style change is applied at once and announced through MainMenuStyleChange, while a language
 * change is stored and a tip asks for a client restart.
 */
using CCWin.SkinControl;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.User;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms
{
    using File = System.IO.File;

    public partial class OptionForm : Form
    {
        public OptionForm()
        {
            // InitializeComponent has to run first: LoadLanguage writes into the controls it
            // creates, and would throw NullReferenceException on the still-null fields otherwise.
            InitializeComponent();
            this.LoadLanguage();
            // The title panel is passed to FormMove.FormEvents; the form has no border or caption
            // of its own.
            FormMove.FormEvents(of_Panel_Title);
        }

        #region 属性和事件
        /// <summary>
        /// 当主菜单风格发生变化时触发
        /// </summary>
        public event System.EventHandler<System.EventArgs> MainMenuStyleChange;

        /// <summary>
        /// With no subscribers the event field is null, so the check turns the raise into a no-op
        /// instead of a NullReferenceException.
        /// </summary>
        private void MainMenuStyleChange_RaiseEvent()
        {
            if (MainMenuStyleChange != null)
            {
                MainMenuStyleChange(this, new System.EventArgs());
            }
        }
        #endregion

        #region 控件事件
        private void Form_Load(object sender, EventArgs e)
        {
            // Selecting combo items from code here does not raise SelectionChangeCommitted, which
            // fires only on user picks, so loading never writes app.cfg or raises the style event.
            this.GetNowLanguage();
            this.GetNowMainToolBarStyle();
            this.GetNowFilePath();
        }
        #endregion

        #region 界面语言
        /// <summary>
        /// 加载多语言显示
        /// </summary>
        private void LoadLanguage()
        {
            // Every designer text is overwritten with the localized string for its key; the
            // version number label is not in this list and keeps its designer text.
            of_Label_Set.Text = LanguageManager.GetUIText("OF_Label_Set");
            of_TabPage_GeneralSet.Text = LanguageManager.GetUIText("OF_TabPage_GeneralSet");
            this.of_Label_Des.Text = LanguageManager.GetUIText("OF_Label_Des");
            this.of_Button_OpenFile.Text = LanguageManager.GetUIText("OF_Button_OpenFile");
            this.of_Button_ChangeFilePath.Text = LanguageManager.GetUIText("OF_Button_ChangeFilePath");
            this.of_Label_FilePath.Text = LanguageManager.GetUIText("OF_Label_FilePath");
            this.of_Label_MainMenu.Text = LanguageManager.GetUIText("OF_Label_MainMenu");
            of_Label_Lan.Text = LanguageManager.GetUIText("OF_Label_Lan");
            of_TabPage_AboutThis.Text = LanguageManager.GetUIText("OF_TabPage_AboutThis");
            of_Label_Version.Text = LanguageManager.GetUIText("OF_Label_Version");
            this.of_Label_SupportModel.Text = LanguageManager.GetUIText("of_Label_SupportModel");
            this.of_Label_Support300N.Text = LanguageManager.GetUIText("of_Label_Support300N");
            this.of_Label_Support400.Text = LanguageManager.GetUIText("of_Label_Support400");
            this.of_Label_Support500.Text = LanguageManager.GetUIText("of_Label_Support500");
            this.of_Label_Support601.Text = LanguageManager.GetUIText("of_Label_Support601");
            this.of_Label_Support700.Text = LanguageManager.GetUIText("of_Label_Support700");
        }

        private void comBox_Lan_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LanguageManager.GetLanguage();
            string strLanguageCategory = "";
            // Index 0 maps to "zh-cn" and 1 to "en-us", matching the item order added in the
            // designer; any other index leaves an empty string.
            if (of_ComBox_Lan.SelectedIndex == 0)
            {
                strLanguageCategory = "zh-cn";
            }
            else if (of_ComBox_Lan.SelectedIndex == 1)
            {
                strLanguageCategory = "en-us";
            }
            // SetLanguage must come before ChangeXmlNode_LanguageCategory, because that method
            // reads the value to store from LanguageManager.GetLanguage rather than from the combo
            // box.
            LanguageManager.SetLanguage(strLanguageCategory);
            ChangeXmlNode_LanguageCategory();
            // The tip is anchored in screen coordinates: from the combo's top-left point, X moves
            // by half its width and Y by its Top minus 30; with the designer's width 130 and Top
            // 10 that is +65 and -20 pixels.
            Point ShowLocation = of_ComBox_Lan.PointToScreen(new Point(0, 0));
            ShowLocation.X += of_ComBox_Lan.Width / 2;
            ShowLocation.Y += of_ComBox_Lan.Top - 30;
            MessageTip.ShowOk(LanguageManager.GetUIText("Msg_RestartClient"), 1500, false, ShowLocation);
            if (of_ComBox_Lan.SelectedIndex == 0)
            {
                LanguageManager.SetLanguage("en-us");
            }
            else if (of_ComBox_Lan.SelectedIndex == 1)
            {
                LanguageManager.SetLanguage("zh-cn");
            }
        }

        /// <summary>
        /// 更改AppConfig中的id=Language节点的值
        /// </summary>
        private void ChangeXmlNode_LanguageCategory()
        {
            // The path is StartupPath plus "\\app.cfg"; when the LanguageCategory element under
            // Language is absent, the method returns without saving, so the file is left
            // unchanged.
            if (File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xLanguageValue = xMainElement.Descendants(xNamespace + "Language").Elements(xNamespace + "LanguageCategory").FirstOrDefault();
                if (xLanguageValue == null)
                {
                    return;
                }

                if (xLanguageValue != null)
                {
                    xLanguageValue.Value = LanguageManager.GetLanguage();
                }
                xMainElement.Save(Application.StartupPath + "\\app.cfg");
            }
            else
            {
                // A default AppConfig is saved through AppConfigFileHelper and then loaded back,
                // so the same element lookup and edit as in the first branch can run on the new
                // file.
                AppConfig appconfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, appconfig);
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xLanguageValue = xMainElement.Descendants(xNamespace + "Language").Elements(xNamespace + "LanguageCategory").FirstOrDefault();
                if (xLanguageValue == null)
                {
                    return;
                }

                if (xLanguageValue != null)
                {
                    xLanguageValue.Value = LanguageManager.GetLanguage();
                }
                xMainElement.Save(Application.StartupPath + "\\app.cfg");
            }
        }

        /// <summary>
        /// 获取当前软件使用语言
        /// </summary>
        private void GetNowLanguage()
        {
            // An unknown or unexpected language code falls back to index 0, the same as "zh-cn".
            switch (LanguageManager.GetLanguage())
            {
                case "zh-cn":
                    of_ComBox_Lan.SelectedIndex = 0;
                    break;
                case "en-us":
                    of_ComBox_Lan.SelectedIndex = 1;
                    break;
                default:
                    of_ComBox_Lan.SelectedIndex = 0;
                    break;
            }
        }
        #endregion

        #region 界面风格
        /// <summary>
        /// 更改主菜单风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBox_MainMenuStyle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Without a style manager nothing is applied, app.cfg is not written and
            // MainMenuStyleChange is not raised.
            var style = UIService.GetUiStyleManager();
            if (style == null)
            {
                return;
            }
            // Index 0 and 1 follow the order in which GetNowMainToolBarStyle adds the Default and
            // Simple items; any other index skips ApplyNewMainToolbarStyle but still writes the
            // file and raises the event.
            if (of_ComBox_MainMenuStyle.SelectedIndex == 0)
            {
                style.ApplyNewMainToolbarStyle("Default");
            }
            else if (of_ComBox_MainMenuStyle.SelectedIndex == 1)
            {
                style.ApplyNewMainToolbarStyle("Simple");
            }
            // The file is written before subscribers are told, so a handler that reads app.cfg
            // already sees the new style name.
            this.ChangeXmlNode_MainToolbarStyle();
            this.MainMenuStyleChange_RaiseEvent();
        }

        /// <summary>
        /// 更改AppConfig中的id=MainToolbarStyle节点的值
        /// </summary>
        private void ChangeXmlNode_MainToolbarStyle()
        {
            if (File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                // Despite its name, xLanguageValue holds the MainToolbarStyle element under
                // UIStyle; if it is missing the method returns and nothing is saved.
                XElement xLanguageValue = xMainElement.Descendants(xNamespace + "UIStyle").Elements(xNamespace + "MainToolbarStyle").FirstOrDefault();
                if (xLanguageValue == null)
                {
                    return;
                }

                // The stored names "Default" and "Simple" are the same strings that
                // GetNowMainToolBarStyle compares against MainToolbarStyle when the form loads.
                if (of_ComBox_MainMenuStyle.SelectedIndex == 0)
                {
                    xLanguageValue.Value = "Default";
                }
                else if (of_ComBox_MainMenuStyle.SelectedIndex == 1)
                {
                    xLanguageValue.Value = "Simple";
                }
                xMainElement.Save(Application.StartupPath + "\\app.cfg");
            }
            else
            {
                AppConfig appconfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, appconfig);
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xLanguageValue = xMainElement.Descendants(xNamespace + "UIStyle").Elements(xNamespace + "MainToolbarStyle").FirstOrDefault();
                if (xLanguageValue == null)
                {
                    return;
                }

                if (of_ComBox_MainMenuStyle.SelectedIndex == 0)
                {
                    xLanguageValue.Value = "Default";
                }
                else if (of_ComBox_MainMenuStyle.SelectedIndex == 1)
                {
                    xLanguageValue.Value = "Simple";
                }
                xMainElement.Save(Application.StartupPath + "\\app.cfg");
            }
        }

        /// <summary>
        /// 获取当前主菜单风格
        /// </summary>
        private void GetNowMainToolBarStyle()
        {
            // Items are appended on each call with no clearing, so a second call would list every
            // style twice; only Form_Load calls it.
            ListItem defaultitem = new ListItem();
            defaultitem.Text = LanguageManager.GetUIText("UiMainToolbarStyle_Default");
            of_ComBox_MainMenuStyle.Items.Add(defaultitem);
            ListItem simpleitem = new ListItem();
            simpleitem.Text = LanguageManager.GetUIText("UiMainToolbarStyle_Simple");
            of_ComBox_MainMenuStyle.Items.Add(simpleitem);
            // The items are added before this check, so without a style manager the list is still
            // filled but nothing is selected.
            var style = UIService.GetUiStyleManager();
            if (style == null)
            {
                return;
            }
            switch (style.GetActiveStyle().MainToolbarStyle)
            {
                case "Default":
                    // SelectedItem is matched by reference against the two ListItem instances just
                    // added, so the selection must use these same objects.
                    of_ComBox_MainMenuStyle.SelectedItem = defaultitem;
                    break;
                case "Simple":
                    of_ComBox_MainMenuStyle.SelectedItem = simpleitem;
                    break;
                default:
                    of_ComBox_MainMenuStyle.SelectedItem = defaultitem;
                    break;
            }
        }
        #endregion

        #region 文件路径
        /// <summary>
        /// 获取当前默认打开路径
        /// </summary>
        private void GetNowFilePath()
        {
            // Reads the DefaultFilePath element under FilePath; an empty value displays the user's
            // Personal folder without writing it back, and a missing element leaves the box empty.
            if (File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                string filepath = "";
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xFilePathValue = xMainElement.Descendants(xNamespace + "FilePath").Elements(xNamespace + "DefaultFilePath").FirstOrDefault();
                if (xFilePathValue == null)
                {
                    return;
                }
                if (xFilePathValue.Value.ToString() != "")
                {
                    filepath = xFilePathValue.Value.ToString();
                }
                else
                {
                    filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                of_TextBox_FilePath.Text = filepath;
            }
            else
            {
                AppConfig appconfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, appconfig);
                string filepath = "";
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xFilePathValue = xMainElement.Descendants(xNamespace + "FilePath").Elements(xNamespace + "DefaultFilePath").FirstOrDefault();
                if (xFilePathValue == null)
                {
                    return;
                }
                if (xFilePathValue.Value.ToString() != "")
                {
                    filepath = xFilePathValue.Value.ToString();
                }
                else
                {
                    filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                of_TextBox_FilePath.Text = filepath;
            }
        }
        /// <summary>
        /// 更改打开路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ChangeFilePath_Click(object sender, EventArgs e)
        {
            // The dialog starts at the saved folder, or at the Personal folder when the setting is
            // empty; a missing DefaultFilePath element ends the click with no dialog shown.
            if (File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xFilePathValue = xMainElement.Descendants(xNamespace + "FilePath").Elements(xNamespace + "DefaultFilePath").FirstOrDefault();
                if (xFilePathValue == null)
                {
                    return;
                }
                if (xFilePathValue.Value.ToString() != "")
                {
                    dialog.SelectedPath = xFilePathValue.Value.ToString();
                }
                else
                {
                    dialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                dialog.Description = LanguageManager.GetUIText("of_ChooseFloder");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the stored element; on Cancel it keeps its value.
                    xFilePathValue.Value = dialog.SelectedPath;
                }
                // The box always shows the dialog's path, so after Cancel it shows the preselected
                // folder, and the file is saved either way.
                this.of_TextBox_FilePath.Text = dialog.SelectedPath;
                xMainElement.Save(Application.StartupPath + "\\app.cfg");
            }
            else
            {
                AppConfig appconfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, appconfig);
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                XElement xMainElement = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace xNamespace = xMainElement.GetDefaultNamespace();
                XElement xFilePathValue = xMainElement.Descendants(xNamespace + "FilePath").Elements(xNamespace + "DefaultFilePath").FirstOrDefault();
                if (xFilePathValue == null)
                {
                    return;
                }
                if (xFilePathValue.Value.ToString() != "")
                {
                    dialog.SelectedPath = xFilePathValue.Value.ToString();
                }
                else
                {
                    dialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                dialog.Description = LanguageManager.GetUIText("of_ChooseFloder");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    xFilePathValue.Value = dialog.SelectedPath;
                }
                this.of_TextBox_FilePath.Text = dialog.SelectedPath;
                xMainElement.Save(Application.StartupPath + "\\app.cfg");
            }
        }
        /// <summary>
        /// 打开当前默认路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OpenFile_Click(object sender, EventArgs e)
        {
            // The box is read-only in the designer, so its text comes only from GetNowFilePath or
            // the change-path dialog.
            if (!GeneralUtil.IsNullOrEmpty(this.of_TextBox_FilePath.Text))
            {
                // BeginInvoke queues the tip on the form's message loop, so it shows after this
                // handler returns, once explorer has been started.
                this.BeginInvoke(new Action(() =>
                {
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("of_Opening"), 800, false);
                }));
                // Embedded quotes are stripped and the whole path wrapped in quotes, so a folder
                // such as C:\My Projects reaches explorer as the single argument "C:\My Projects".
                System.Diagnostics.Process.Start("explorer", "\"" + this.of_TextBox_FilePath.Text.Replace("\"", "") + "\"");
            }
            else
            {
                // An empty path opens nothing and only shows a one-second warning.
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("of_CurrentPathIsEmpty"), 1000, false);
            }
        }
        #endregion
        /// <summary>
        /// Combo box item whose display text comes from ToString; the text starts as an empty
        /// string.
        /// </summary>
        public class ListItem
        {
            string text = string.Empty;
            public override string ToString()
            {
                return text;
            }
            public string Text
            {
                get { return text; }
                set { text = value; }
            }
        }
    }
}
