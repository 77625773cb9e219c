/*
 * Supplies named images to the UI, but every property getter calls Blank, so each read builds a
 * new 16x16 bitmap instead of returning a cached one. Two reads of the same property therefore
 * give two distinct objects, and a reference comparison between them is false. Each Bitmap holds a
 * GDI+ handle, so code that reads these properties repeatedly, for example while painting,
 * allocates a fresh image every time.
 */
using System.Drawing;

namespace IXRANEX.EservoX.UI.Forms
{
    /// <summary>
    /// 图片资源。图片文件不在代码中，每个属性返回一张16x16的空白占位图片
    /// </summary>
    internal static class Resource
    {
        private static Bitmap Blank()
        {
            // Bitmap(int, int) uses the 32-bit ARGB pixel format. The caller owns the returned
            // object and may dispose it without affecting later reads.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Like every property below, this returns a new instance on each access, so drawing on or
        /// disposing one leaves the others unchanged.
        /// </summary>
        internal static Bitmap _true { get { return Blank(); } }
        internal static Bitmap close { get { return Blank(); } }
        internal static Bitmap document { get { return Blank(); } }
        internal static Bitmap documented { get { return Blank(); } }
        internal static Bitmap documenteded { get { return Blank(); } }
        internal static Bitmap ebox_128 { get { return Blank(); } }
        internal static Bitmap ebox_64 { get { return Blank(); } }
        internal static Bitmap formskin_Default { get { return Blank(); } }
        internal static Bitmap formskin_DefaultChecked { get { return Blank(); } }
        internal static Bitmap formskin_DefaultMouseEnter { get { return Blank(); } }
        internal static Bitmap formskin_ForestGreen { get { return Blank(); } }
        internal static Bitmap formskin_ForestGreenChecked { get { return Blank(); } }
        internal static Bitmap formskin_ForestGreenMouseEnter { get { return Blank(); } }
        internal static Bitmap formskin_PeachPink { get { return Blank(); } }
        internal static Bitmap formskin_PeachPinkChecked { get { return Blank(); } }
        internal static Bitmap formskin_PeachPinkMouseEnter { get { return Blank(); } }
        internal static Bitmap formskin_SeaBlue { get { return Blank(); } }
        internal static Bitmap formskin_SeaBlueChecked { get { return Blank(); } }
        internal static Bitmap formskin_SeaBlueMouseEnter { get { return Blank(); } }
        internal static Bitmap hide { get { return Blank(); } }
        internal static Bitmap internet { get { return Blank(); } }
        internal static Bitmap interneted { get { return Blank(); } }
        internal static Bitmap interneteded { get { return Blank(); } }
        internal static Bitmap master { get { return Blank(); } }
        internal static Bitmap master_select { get { return Blank(); } }
        internal static Bitmap openfile_White { get { return Blank(); } }
        internal static Bitmap pc { get { return Blank(); } }
        internal static Bitmap savefile_White { get { return Blank(); } }
        internal static Bitmap savefileas_White { get { return Blank(); } }
        internal static Bitmap set { get { return Blank(); } }
        internal static Bitmap seted { get { return Blank(); } }
        internal static Bitmap seteded { get { return Blank(); } }
        internal static Bitmap slave { get { return Blank(); } }
        internal static Bitmap slave_select { get { return Blank(); } }
        internal static Bitmap slavetree { get { return Blank(); } }
    }
}
