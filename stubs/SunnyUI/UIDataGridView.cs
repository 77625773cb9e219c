// Stand-in for Sunny.UI's UIDataGridView: a DataGridView with a row-index selection (SelectedIndex,
// SelectIndexChange), ClearAll and the style setters the designers assign.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIDataGridView : DataGridView
    {
        public delegate void OnSelectIndexChange(object sender, int index);

        /// <summary>
        /// 当前行改变时触发（参数为新的行索引）
        /// </summary>
        public event OnSelectIndexChange SelectIndexChange;

        private int lastRow = -1;
        private bool raising;

        /// <summary>
        /// 当前行索引，无当前行时为-1；设为-1清除选择
        /// </summary>
        public int SelectedIndex
        {
            get => CurrentCell?.RowIndex ?? -1;
            set
            {
                if (value < 0 || value >= Rows.Count)
                {
                    ClearSelection();
                    CurrentCell = null;
                    return;
                }
                foreach (DataGridViewCell cell in Rows[value].Cells)
                {
                    if (cell.Visible)
                    {
                        CurrentCell = cell;
                        break;
                    }
                }
                Rows[value].Selected = true;
            }
        }

        public bool EnterAsTab { get; set; }
        public Color RectColor { get; set; }
        public bool ShowGridLine { get; set; }
        public bool ShowRect { get; set; }
        /// <summary>
        /// The stripe colours are only stored, so rows keep the DataGridView's own back colour,
        /// whereas Sunny.UI paints odd and even rows in these colours.
        /// </summary>
        public Color StripeEvenColor { get; set; }
        public Color StripeOddColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        /// <summary>
        /// 清除所有行和列
        /// </summary>
        public void ClearAll()
        {
            Rows.Clear();
            Columns.Clear();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int row = SelectedIndex;
            // A handler that moves another grid which moves this one back does not raise it again.
            if (row >= 0 && row != lastRow && !raising)
            {
                lastRow = row;
                raising = true;
                try
                {
                    SelectIndexChange?.Invoke(this, row);
                }
                finally
                {
                    raising = false;
                }
            }
            lastRow = row;
        }
    }
}
