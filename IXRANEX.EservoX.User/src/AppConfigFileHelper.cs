/*
 * Saves an AppConfig as a small XML file and loads it back. Save makes a ".bak" copy of any
 * existing file, then writes a root AppConfiguration element holding FileVersion and three groups:
 * Language/LanguageCategory, UIStyle/MainToolbarStyle and FormSkinStyle, and
 * FilePath/DefaultFilePath. Load falls back to the ".bak" file when the main file is missing.
 * LoadAppConfig copies only values that are present and pass their checks, so anything else keeps
 * its current value. Neither public method throws: each catches every exception and stores its
 * message in a private field, so the caller gets no failure signal.
 */
using System;
using System.Xml;
using System.IO;
using IXRANEX.EservoX.UI.Style;

namespace IXRANEX.EservoX.User
{
    /// <summary>
    /// 本地-保存和载入程序配置（包括用户选项）的帮助类。
    /// </summary>
    public static class AppConfigFileHelper
    {
        /// <summary>
        /// 文件版本
        /// </summary>
        private const string fileVersion = "1.0";

        /// <summary>
        /// Save and Load share these element names; renaming one would stop existing files from
        /// being read.
        /// </summary>
        private const string XmlNodeName_AppConfiguration = "AppConfiguration";
        private const string XmlNodeName_FileVersion = "FileVersion";
        private const string XmlNodeName_Language = "Language";
        private const string XmlNodeName_LanguageCategory = "LanguageCategory";
        private const string XmlNodeName_UIStyle = "UIStyle";
        private const string XmlNodeName_MainToolbarStyle = "MainToolbarStyle";
        private const string XmlNodeName_FormSkinStyle = "FormSkinStyle";
        private const string XmlNodeName_FilePath = "FilePath";
        private const string XmlNodeName_DefaultFilePath = "DefaultFilePath";

        /// <summary>
        /// 把程序配置（包括用户选项）保存到文件
        /// </summary>
        /// <param name="appConfig"></param>
        public static void Save(string filePath, AppConfig appConfig)
        {
            // Any failure, such as a bad directory, an IO error or denied access, is caught below
            // and recorded, not rethrown.
            try
            {
                string configFile = Path.Combine(filePath, appConfig.AppConfigFileName);

                //仅在旧配置存在时才备份，若不存在则建立新配置
                if (File.Exists(configFile))
                {
                    // The copy overwrites any earlier backup. Because the main file is deleted
                    // before the new one is written, a failed write leaves only the ".bak" file,
                    // and Load then reads that instead.
                    File.Copy(configFile, configFile + ".bak", true);
                    File.Delete(configFile);
                }

                XmlDocument xmlDoc = new XmlDocument();
                // An empty standalone argument leaves the standalone attribute out of the
                // declaration.
                XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "");
                xmlDoc.AppendChild(xmlDec);
                XmlElement xmlRootNode = xmlDoc.CreateElement(XmlNodeName_AppConfiguration);
                xmlDoc.AppendChild(xmlRootNode);

                SaveAppConfig(xmlDoc, xmlRootNode, appConfig);

                xmlDoc.Save(configFile);
            }
            catch (Exception ex)
            {
                theExceptionMessage = ex.Message;
            }
        }
        /// <summary>
        /// 保存程序配置
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRootNode"></param>
        /// <param name="appConfig"></param>
        private static void SaveAppConfig(XmlDocument xmlDoc, XmlNode xmlRootNode, AppConfig appConfig)
        {
            XmlElement element;

            // FileVersion is written first. LoadAppConfig ignores the whole file unless this text
            // equals fileVersion exactly.
            element = xmlDoc.CreateElement(XmlNodeName_FileVersion);
            element.InnerText = fileVersion;
            xmlRootNode.AppendChild(element);

            // The parent elements only group their children; LoadAppConfig looks each value up
            // under its own parent.
            XmlElement elementLanguage = xmlDoc.CreateElement(XmlNodeName_Language);
            xmlRootNode.AppendChild(elementLanguage);

            XmlElement elementLanguageCategory = xmlDoc.CreateElement(XmlNodeName_LanguageCategory);
            elementLanguageCategory.InnerText = appConfig.Language;
            elementLanguage.AppendChild(elementLanguageCategory);

            XmlElement elementUIStyle = xmlDoc.CreateElement(XmlNodeName_UIStyle);
            xmlRootNode.AppendChild(elementUIStyle);

            XmlElement elementMainToolbarStyle = xmlDoc.CreateElement(XmlNodeName_MainToolbarStyle);
            elementMainToolbarStyle.InnerText = appConfig.MainToolbarStyle;
            elementUIStyle.AppendChild(elementMainToolbarStyle);

            XmlElement elementFormSkinStyle = xmlDoc.CreateElement(XmlNodeName_FormSkinStyle);
            elementFormSkinStyle.InnerText = appConfig.FormSkinStyle;
            elementUIStyle.AppendChild(elementFormSkinStyle);

            XmlElement elementFilePath = xmlDoc.CreateElement(XmlNodeName_FilePath);
            xmlRootNode.AppendChild(elementFilePath);

            XmlElement elementDefaultFilePath = xmlDoc.CreateElement(XmlNodeName_DefaultFilePath);
            // InnerText escapes any XML special characters in the path when the document is saved.
            elementDefaultFilePath.InnerText = appConfig.DefaultFilePath;
            elementFilePath.AppendChild(elementDefaultFilePath);

            return;
        }

        /// <summary>
        /// 从文件载入程序配置（包括用户选项）
        /// </summary>
        /// <param name="appConfig"></param>
        public static void Load(string filePath, AppConfig appConfig)
        {
            try
            {
                string configFile = Path.Combine(filePath, appConfig.AppConfigFileName);

                //若配置文件不存在，则载入旧的备份
                if (!File.Exists(configFile))
                {
                    // For example, if "app.cfg" is missing, "app.cfg.bak" is tried next.
                    configFile += ".bak";
                }

                //若无文件则保持旧值
                if (!File.Exists(configFile))
                {
                    // With neither file present, appConfig is left unchanged, so it keeps its
                    // defaults or earlier values.
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources such as DTDs or entities are not fetched
                // while the file is parsed.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configFile);

                LoadAppConfig(xmlDoc, appConfig);
            }
            catch (Exception ex)
            {
                theExceptionMessage = ex.Message;
            }
        }
        /// <summary>
        /// Applies values from a parsed document to appConfig one group at a time. A missing group
        /// or element is skipped, and the settings before it stay applied.
        /// </summary>
        private static void LoadAppConfig(XmlDocument xmlDoc, AppConfig appConfig)
        {
            //XML内容错误则可能此后导致系统异常。故防御之，使不至于错。
            XmlNode xmlRootNode = xmlDoc.SelectSingleNode(XmlNodeName_AppConfiguration);
            if (xmlRootNode == null)
            {
                return;
            }
            // A missing root, a missing version or a different version returns before any setting
            // is changed.
            XmlNode elementAppCfgVer = xmlRootNode.SelectSingleNode(XmlNodeName_FileVersion);
            if (elementAppCfgVer == null)
            {
                return;
            }
            // This compares the exact string, so "1.00" or "1.0 " would be rejected.
            if (!fileVersion.Equals(elementAppCfgVer.InnerText))
            {
                return;
            }

            XmlNode elementLanguage = xmlRootNode.SelectSingleNode(XmlNodeName_Language);
            if (elementLanguage != null)
            {
                XmlNode elementLanguageCategory = elementLanguage.SelectSingleNode(XmlNodeName_LanguageCategory);
                // Empty text, or a code that IsLegalLanguageCategory rejects, leaves the current
                // language in place.
                if (elementLanguageCategory != null && !string.IsNullOrEmpty(elementLanguageCategory.InnerText) && IXRANEX.Language.LanguaeCategory.IsLegalLanguageCategory(elementLanguageCategory.InnerText))
                {
                    appConfig.Language = elementLanguageCategory.InnerText;
                }
            }

            XmlNode elementUIStyle = xmlRootNode.SelectSingleNode(XmlNodeName_UIStyle);
            if (elementUIStyle != null)
            {
                XmlNode elementMainToolbarStyle = elementUIStyle.SelectSingleNode(XmlNodeName_MainToolbarStyle);
                // There is no empty check here, so empty text is stored only if IsLegalStyle
                // accepts it.
                if (elementMainToolbarStyle != null && UiMainToolbarStyle.IsLegalStyle(elementMainToolbarStyle.InnerText))
                {
                    appConfig.MainToolbarStyle = elementMainToolbarStyle.InnerText;
                }

                XmlNode elementFormSkinStyle = elementUIStyle.SelectSingleNode(XmlNodeName_FormSkinStyle);
                if (elementFormSkinStyle != null && UiFormSkinStyle.IsLegalStyle(elementFormSkinStyle.InnerText))
                {
                    appConfig.FormSkinStyle = elementFormSkinStyle.InnerText;
                }
            }

            XmlNode elementFilePath = xmlRootNode.SelectSingleNode(XmlNodeName_FilePath);
            if (elementFilePath != null)
            {
                XmlNode elementDefaultFilePath = elementFilePath.SelectSingleNode(XmlNodeName_DefaultFilePath);
                // Only empty text is filtered out; the code does not check that the folder exists.
                if (elementDefaultFilePath != null && !string.IsNullOrEmpty(elementDefaultFilePath.InnerText))
                {
                    appConfig.DefaultFilePath = elementDefaultFilePath.InnerText;
                }
            }
        }

        /// <summary>
        /// Keeps the message of the most recent failure. A later failure overwrites it, and a
        /// successful call does not clear it.
        /// </summary>
        private static string theExceptionMessage = "";

    }//end of class
}
