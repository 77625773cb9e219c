// Stand-in for Sunny.UI's UITreeView: a TreeView that draws each node with the image of its level
// (Level0/1/2, selected or not) and the level back colours.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITreeView : TreeView
    {
        public UITreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
        }

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillDisableColor { get; set; }
        public Color Level0BackColor { get; set; }
        public Image Level0Image { get; set; }
        public Size Level0ImageSize { get; set; }
        public Image Level0SelectedImage { get; set; }
        public Color Level1BackColor { get; set; }
        public Image Level1Image { get; set; }
        public Size Level1ImageSize { get; set; }
        public Image Level1SelectedImage { get; set; }
        public Image Level2Image { get; set; }
        public Size Level2ImageSize { get; set; }
        public Image Level2SelectedImage { get; set; }
        /// <summary>
        /// This colour is only stored and OnDrawNode never uses it, so a hovered node is not
        /// highlighted, whereas Sunny.UI fills the node under the mouse in this colour.
        /// </summary>
        public Color NodeHoverColor { get; set; }
        public Color NodeSelectedColor { get; set; } = SystemColors.Highlight;
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public Color RectDisableColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            TreeNode node = e.Node;
            bool selected = node == SelectedNode;
            int level = node.Level;
            Rectangle row = new Rectangle(0, e.Bounds.Y, ClientSize.Width, e.Bounds.Height);
            Color back = selected ? NodeSelectedColor : level == 0 ? Level0BackColor : level == 1 ? Level1BackColor : BackColor;
            using (var brush = new SolidBrush(back.IsEmpty ? BackColor : back))
            {
                e.Graphics.FillRectangle(brush, row);
            }
            Image image = level == 0 ? Level0Image : level == 1 ? Level1Image : Level2Image;
            Image selectedImage = level == 0 ? Level0SelectedImage : level == 1 ? Level1SelectedImage : Level2SelectedImage;
            if (selected && selectedImage != null)
            {
                image = selectedImage;
            }
            Size size = level == 0 ? Level0ImageSize : level == 1 ? Level1ImageSize : Level2ImageSize;
            int x = 4 + level * Indent;
            if (image != null)
            {
                if (size.IsEmpty)
                {
                    size = image.Size;
                }
                e.Graphics.DrawImage(image, x, row.Y + (row.Height - size.Height) / 2, size.Width, size.Height);
                x += size.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, node.Text, Font, new Rectangle(x, row.Y, row.Width - x, row.Height),
                selected ? Color.White : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawNode(e);
        }
    }
}
