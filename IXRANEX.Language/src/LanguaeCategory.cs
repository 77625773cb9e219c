/*
 * Keeps the fixed set of supported language codes and their display texts in two mirrored lookups,
 * both filled once by the static constructor. One lookup maps display text to code and the other
 * maps code to display text. Validation checks codes against the second, while the list offered
 * for display comes from the first one's keys. The two must be kept in step whenever a language is
 * added.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.Language
{
    /// <summary>
    /// 语言分类
    /// </summary>
    public static class LanguaeCategory
    {
        /// <summary>
        /// 简体中文
        /// </summary>
        public const String SimplifiedChinese = "zh-cn";

        /// <summary>
        /// 简体中文的文本
        /// </summary>
        private const String SimplifiedChineseText = "简体中文";

        /// <summary>
        /// 美式英语
        /// </summary>
        public const String AmericanEnglish = "en-us";

        /// <summary>
        /// 美式英语的文本
        /// </summary>
        private const String AmericanEnglishText = "English";

        /// <summary>
        /// Keyed by display text, with the language code as the value.
        /// </summary>
        private static Dictionary<String, String> theCategoryNameItems;
        private static Dictionary<String, String> theCategoryTextItems;


        /// <summary>
        /// 类别名合法性校验
        /// </summary>
        /// <param name="languageCategoryName">类别名</param>
        public static Boolean IsLegalLanguageCategory(String languageCategoryName)
        {
            // The default comparer is case-sensitive, so "EN-US" is rejected, and a null name
            // throws ArgumentNullException.
            return theCategoryTextItems.ContainsKey(languageCategoryName);
        }

        /// <summary>
        /// 获取语言类别文本项目
        /// </summary>
        public static String[] GetLanguageCategoryTextItems()
        {
            // Returns display texts, not codes, in a new array on each call, so callers can change
            // it without touching the lookup.
            var result = new String[theCategoryNameItems.Count];
            theCategoryNameItems.Keys.CopyTo(result, 0);
            return result;
        }

        static LanguaeCategory()
        {
            theCategoryNameItems = new Dictionary<string, string>();
            theCategoryTextItems = new Dictionary<string, string>();

            theCategoryNameItems.Add(SimplifiedChineseText, SimplifiedChinese);
            theCategoryNameItems.Add(AmericanEnglishText, AmericanEnglish);

            theCategoryTextItems.Add(SimplifiedChinese, SimplifiedChineseText);
            theCategoryTextItems.Add(AmericanEnglish, AmericanEnglishText);

        }
    }
}
