// Stand-in for the CSkin skin library (CCWin.SkinControl.SkinButton and the CCWin.SkinClass enums):
// a flat Button whose BaseColor, MouseBaseColor and DownBaseColor are its normal, hover and pressed
// colours and whose Image is drawn at ImageSize. The back images and glass/border options are kept.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    public enum ControlState { Normal, Default }

    public enum RoundStyle { None, All, Right }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    public enum DrawStyle { None }

    public class SkinButton : Button
    {
        private Image image;
        private Size imageSize;

        public SkinButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color BaseColor { get => BackColor; set => BackColor = value; }
        public Color MouseBaseColor { get => FlatAppearance.MouseOverBackColor; set => FlatAppearance.MouseOverBackColor = value; }
        public Color DownBaseColor { get => FlatAppearance.MouseDownBackColor; set => FlatAppearance.MouseDownBackColor = value; }

        /// <summary>
        /// 按钮图片，按ImageSize缩放显示
        /// </summary>
        public new Image Image
        {
            get => image;
            set { image = value; ApplyImage(); }
        }

        public Size ImageSize
        {
            get => imageSize;
            set { imageSize = value; ApplyImage(); }
        }

        public Color BorderColor { get; set; }
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public DrawStyle DrawType { get; set; }
        public bool FadeGlow { get; set; }
        public Color InnerBorderColor { get; set; }
        public bool IsDrawBorder { get; set; }
        public bool IsDrawGlass { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }

        private void ApplyImage()
        {
            base.Image = image == null || imageSize.IsEmpty ? image : new Bitmap(image, imageSize);
        }
    }
}
