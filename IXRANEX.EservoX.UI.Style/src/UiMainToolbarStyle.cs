using System;

namespace IXRANEX.EservoX.UI.Style
{
    /// <summary>
    /// 主工具条界面风格定义类
    /// </summary>
    public static class UiMainToolbarStyle
    {
        /// <summary>
        /// 默认
        /// </summary>
        public const string Default = "Default";

        /// <summary>
        /// 简洁 
        /// </summary>
        public const string Simple = "Simple";

        /// <summary>
        /// 比较某个字符是否为合法的界面风格枚举值
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public static bool IsLegalStyle(string style)
        {
            // Null or empty toolbar names are rejected before any comparison, so the call below
            // never sees a null reference.
            if (string.IsNullOrEmpty(style))
            {
                return false;
            }
            else
            {
                // Only the exact, case-sensitive strings "Default" and "Simple" pass; a new layout
                // constant has to be listed here too.
                return style.Equals(Default) || style.Equals(Simple);
            }
        }

    }
}
