/*
 * Boots the application: Main sets WinForms rendering defaults and runs the message loop on the
 * form that Start returns. Start loads app.cfg, first writing one with defaults if none exists,
 * and applies the configured language to the language manager and to every drive model in the
 * catalogue. It then applies and registers the UI style, initialises the EtherCAT master
 * communication service and creates the network project. Only after that does it register a
 * UIManager and have it build the main form.
 */
using System;
using System.Windows.Forms;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.User;
using IXRANEX.Language;
using IXRANEX.ProductInfo;

namespace IXRANEX.EservoX.UI.Forms
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>
        /// 载入配置、语言、样式、通讯服务和工程，建立主窗体
        /// </summary>
        public static MainForm Start()
        {
            // 载入程序配置，没有配置文件时以默认值建立
            AppConfig appConfig = new AppConfig();
            if (!System.IO.File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                AppConfigFileHelper.Save(Application.StartupPath, appConfig);
            }
            AppConfigFileHelper.Load(Application.StartupPath, appConfig);

            LanguageManager.SetLanguage(appConfig.Language);
            var driveInfoMgr = ProductInfoService.GetProductInfoManager().DriveInfoMgr;
            foreach (string series in driveInfoMgr.GetDriveSeriesItems())
            {
                foreach (uint id in driveInfoMgr.GetDriveSeriesInternalIDs(series))
                {
                    // Every ID listed for a series was also stored in the drive dictionary at
                    // load, so GetDriveInfo does not return null here.
                    driveInfoMgr.GetDriveInfo(id).SetLanguage(appConfig.Language);
                }
            }

            UiStyleManager styleManager = new UiStyleManager();
            styleManager.ApplyNewFormSkinStyle(appConfig.FormSkinStyle);
            styleManager.ApplyNewMainToolbarStyle(appConfig.MainToolbarStyle);
            UIService.RegisterUiStyleManager(styleManager);

            EcMasterCommService.Initialize();

            ProjectManager.CreateEcatNetworkProject();

            UIManager uiManager = new UIManager();
            UIService.RegisterUiManager(uiManager);

            MainForm mainForm = uiManager.CreateMainForm();
            mainForm.LoadMainUiFrame();
            return mainForm;
        }
    }
}
