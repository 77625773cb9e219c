/*
 * Forwards to string.IsNullOrEmpty, so a string of only spaces counts as not empty.
 */
namespace IXRANEX.EservoX.UI.Forms
{
    public static class GeneralUtil
    {
        /// <summary>
        /// 字符串为null或长度为0
        /// </summary>
        public static bool IsNullOrEmpty(string s)
        {
            return string.IsNullOrEmpty(s);
        }
    }
}
