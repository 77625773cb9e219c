/*
 * Holds the current language code and a delegate that reads UI text for it. LoadLanguage points
 * the delegate at the Chinese or English reader based on the code, and subclasses override those
 * readers. The constructor calls LoadLanguage so the delegate is set before any lookup.
 */
using System;

namespace IXRANEX.Language
{
    public class LanguageAccessorBase
    {
        /// <summary>
        /// 当前语言
        /// </summary>
        protected String theCurrentLanguage = LanguaeCategory.SimplifiedChinese;

        /// <summary>
        /// 字符串获取委托
        /// </summary>
        protected delegate String GetStringMethod(String name);

        /// <summary>
        /// 字符串获取方法成员
        /// </summary>
        protected GetStringMethod theGetUITextMethod;

        public LanguageAccessorBase()
        {
            LoadLanguage();
        }

        /// <summary>
        /// 加载语言
        /// </summary>
        protected void LoadLanguage()
        {
            // Any code other than en-us, including an unknown one, falls back to the Chinese
            // reader.
            switch (theCurrentLanguage)
            {
                case LanguaeCategory.SimplifiedChinese: LoadCN(); break;
                case LanguaeCategory.AmericanEnglish: LoadEN(); break;
                default: LoadCN(); break;
            }
        }

        /// <summary>
        /// 简体中文
        /// </summary>
        protected void LoadCN()
        {
            // Binding a virtual method here makes the delegate call the subclass override, such as
            // LanguageAccessor's resource lookup.
            theGetUITextMethod = GetUITextCN;
        }

        /// <summary>
        /// The base readers return an empty string when a subclass does not override them.
        /// </summary>
        protected virtual String GetUITextCN(String name)
        {
            return "";
        }

        /// <summary>
        /// 美式英语
        /// </summary>
        protected void LoadEN()
        {
            theGetUITextMethod = GetUITextEN;
        }

        protected virtual String GetUITextEN(String name)
        {
            return "";
        }

    }
}
