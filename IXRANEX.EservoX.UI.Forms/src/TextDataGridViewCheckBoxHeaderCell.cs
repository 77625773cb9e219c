/*
 * Column header cell that draws a check box glyph on top of the normal header painting. The glyph
 * shows checked, mixed or unchecked depending on two flags. Setting either flag invalidates the
 * cell so that the grid repaints it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace IXRANEX.EservoX.UI.Forms
{
    public class TextDataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        Point checkBoxLocation;
        Size checkBoxSize;
        bool _allchecked = false;
        bool _checked = false;
        Point _cellLocation = new Point();
        CheckBoxState _cbState = CheckBoxState.UncheckedNormal;
        /// <summary>
        /// When painting, this flag takes precedence over Checked. Setting it needs the cell to
        /// belong to a grid, because it invalidates the cell through DataGridView.
        /// </summary>
        public bool AllChecked
        {
            get { return _allchecked; }
            set { _allchecked = value; 
                this.DataGridView.InvalidateCell(this);
            }
        }
        /// <summary>
        /// When AllChecked is false, setting this to true paints the mixed state instead of
        /// unchecked.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value;
                this.DataGridView.InvalidateCell(this);
            }
        }     
        
        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState,
                value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);

            Point p = new Point();
            Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics,
                CheckBoxState.UncheckedNormal);
            // Puts the glyph's right edge at a quarter of the cell width and centres it
            // vertically. For a cell at (100, 0) sized 80×24 with a 13×13 glyph, X = 100 + 20 − 13
            // = 107 and Y = 0 + 12 − 6 = 6, using integer division.
            p.X = cellBounds.Location.X +
                (cellBounds.Width / 4) - glyphSize.Width;
            p.Y = cellBounds.Location.Y +
                (cellBounds.Height / 2) - glyphSize.Height /2;

            // The position and size here are taken from the latest paint.
            _cellLocation = cellBounds.Location;

            checkBoxLocation = p;
            checkBoxSize = glyphSize;
            if (_allchecked)
            {
                // Set _cbState depending on whether the parent cell should be checked. 

                _cbState = CheckBoxState.CheckedNormal;
            }
            else if(_checked) 
            { 
                _cbState = CheckBoxState.MixedHot; 
            }
            else { _cbState = CheckBoxState.UncheckedNormal; }

            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
        }

    }
}
