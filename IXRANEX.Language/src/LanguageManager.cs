using System;
using IXRANEX.Language;

namespace IXRANEX.Language
{
    public static class LanguageManager
    {
        private static LanguageAccessor theLangAccessor;

        /// <summary>
        /// 设置语言
        /// </summary>
        public static void SetLanguage(String language)
        {
            // The accessor is created on first SetLanguage. Until then it starts in Chinese.
            if (theLangAccessor == null)
            {
                theLangAccessor = new LanguageAccessor();
            }

            theLangAccessor.SetLanguage(language);
        }

        /// <summary>
        /// 获取语言
        /// </summary>
        public static String GetLanguage()
        {
            // Creates the accessor if SetLanguage has not been called yet, so the default language is returned.
            if (theLangAccessor == null)
            {
                theLangAccessor = new LanguageAccessor();
            }

            return theLangAccessor.GetLanguage();
        }

        /// <summary>
        /// 获取UI文本
        /// </summary>
        public static String GetUIText(String name)
        {
            // Returns "" rather than throwing before any SetLanguage call.
            if (theLangAccessor == null)
            {
                return "";
            }

            return theLangAccessor.GetUIText(name);
        }
    }
}
