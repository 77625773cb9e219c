/*
 * Holds the program's settings in memory as read/write properties over protected fields, each
 * starting from a built-in default: language "zh-cn", "Default" toolbar and window skin styles,
 * and the user's Personal folder as the default path. AppConfigFileHelper writes these values to
 * XML and reads them back, and uses the read-only file name to find the file. A nested enum gives
 * the hotkey IDs.
 */
using System;
using IXRANEX.EservoX.UI.Style;

namespace IXRANEX.EservoX.User
{
    /// <summary>
    /// 程序配置（保存了默认选项，调整选项，界面外观的定制）
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 配置保存到此文件。
        /// </summary>
        public string AppConfigFileName
        {
            get { return appConfigFileName; }
        }
        /// <summary>
        /// Only a bare file name; Save and Load join it to a directory passed in by the caller.
        /// </summary>
        protected string appConfigFileName = "app.cfg";

        /// <summary>
        /// 当前使用的语言代码
        /// </summary>
        public string Language
        {
            get { return language;}
            set { language = value; }
        }
        protected string language = "zh-cn";

        /// <summary>
        /// 当前使用的主工具栏风格(/theme_skin/toolbar_style/下的目录名称，译为中文)
        /// </summary>
        public string MainToolbarStyle
        {
            get { return mainToolbarStyle; }
            set { mainToolbarStyle = value; }
        }
        protected string mainToolbarStyle = "Default";

        /// <summary>
        /// 当前窗口皮肤风格（/theme_skin/form_skin/下的目录名称，译为中文）
        /// </summary>
        public string FormSkinStyle
        {
            get { return formSkinStyle; }
            set { formSkinStyle = value; }
        }
        protected string formSkinStyle = "Default";


        /// <summary>
        /// 默认文件夹
        /// </summary>
        public string DefaultFilePath
        {
            get { return defaultFilePath; }
            set { defaultFilePath = value; }
        }
        /// <summary>
        /// Evaluated when each instance is created, so it is the Personal folder of the user
        /// running the program at that time.
        /// </summary>
        protected string defaultFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// 热键ID
        /// </summary>
        public enum HotkeyType
        {
            /// <summary>
            /// Values are set explicitly, so these IDs do not depend on the order of the members.
            /// </summary>
            COPY_SLAVE = 103,
            PASTE_SLAVE = 104
        }
    }//end of class

}
