/*
 * Implements the resource-backed readers that the base class dispatches to. SetLanguage validates
 * a code, stores it and rebinds the reader, and GetUIText calls whichever reader is current.
 */
using System;
using System.Text;

namespace IXRANEX.Language
{
    public class LanguageAccessor : LanguageAccessorBase, ILanguage
    {
        /// <summary>
        /// 设置语言
        /// </summary>
        public void SetLanguage(String language)
        {
            // An unknown code is ignored silently, so the previous language and reader stay in
            // place.
            if (LanguaeCategory.IsLegalLanguageCategory(language))
            {
                theCurrentLanguage = language;
                LoadLanguage();
            }
        }

        /// <summary>
        /// 获取当前语言
        /// </summary>
        public String GetLanguage()
        {
            return theCurrentLanguage;
        }

        /// <summary>
        /// 获取UI文本
        /// </summary>
        public String GetUIText(String name)
        {
            return theGetUITextMethod(name);
        }

        protected override string GetUITextCN(string name)
        {
            // A null or empty name returns an empty string without querying the resources.
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }

            // ResourceManager.GetString returns null when the name has no entry.
            return zh_cn.ResourceManager.GetString(name);
        }

        protected override string GetUITextEN(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }

            return en_us.ResourceManager.GetString(name);
        }
    }
}
