using System;

namespace IXRANEX.EservoX.UI.Style
{
    /// <summary>
    /// 皮肤风格定义类
    /// </summary>
    public static class UiFormSkinStyle
    {
        /// <summary>
        /// 默认
        /// </summary>
        public const string Default = "Default";

        /// <summary>
        /// 海蓝 
        /// </summary>
        public const string SeaBlue = "SeaBlue";

        /// <summary>
        /// 森绿
        /// </summary>
        public const string ForestGreen = "ForestGreen";

        /// <summary>
        /// 桃粉
        /// </summary>
        public const string PeachPink = "PeachPink";

        /// <summary>
        /// 比较某个字符是否为合法的界面风格枚举值
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public static bool IsLegalStyle(string style)
        {
            // Null and empty names are rejected up front, so a missing setting never counts as a
            // valid skin.
            if(string.IsNullOrEmpty(style))
            {
                return false;
            }
            else
            {
                // Matching is ordinal and case-sensitive, so "seablue" is not accepted; a new skin
                // constant must also be added here or it will be treated as invalid.
                return style.Equals(Default) || style.Equals(SeaBlue) || style.Equals(ForestGreen) || style.Equals(PeachPink);
            }
        }

    }
}
