/*
 * Contract for setting and reading the current language and for fetching UI text by key.
 */
using System;

namespace IXRANEX.Language
{
    /// <summary>
    /// 语言访问接口
    /// </summary>
    public interface ILanguage
    {
        void SetLanguage(String language);

        String GetLanguage();

        String GetUIText(String name);
    }
}
