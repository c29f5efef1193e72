/*
 * Replaces the background of DataGridView data cells with a linear gradient, using one colour pair
 * for selected cells and another for the rest. InitUI subscribes to the grid's CellPainting event.
 * For each data cell whose background is being painted, the handler fills the cell bounds itself,
 * asks the grid to paint every other part, and marks the event handled. Colours and direction are
 * fields exposed as designer properties, so every grid hooked by one instance shares them. PaintUI
 * draws nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// This class implements the gradient cells style for ShDataGridView instance.
    /// </summary>
    public class GradientCellDataGridViewLayer : BaseLayerImpl
    {
        /// <summary>
        /// _cellsGradientDirection backs both CellssGradientDirection and CellsGradientDirection,
        /// so setting either one changes the direction for all cells.
        /// </summary>
        private LinearGradientMode _cellsGradientDirection = LinearGradientMode.Vertical;
        private Color _gradientCellsStargColor = Color.White;
        private Color _gradientCellsEndColor = Color.LemonChiffon;
        private Color _gradientSelectedCellsStargColor = Color.Navy;
        private Color _gradientSelectedCellsEndColor = Color.Black;

        #region     Public Properties
        /// <summary>
        /// Get or set headers' gradation of Header
        /// </summary>
        [Browsable(true)]
        [Description("ヘッダーのグラデーション方向を取得または設定します。")]
        [DefaultValue(typeof(LinearGradientMode), "Vertical")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public LinearGradientMode CellssGradientDirection
        {
            get
            {
                return _cellsGradientDirection;
            }
            set
            {
                _cellsGradientDirection = value;
            }
        }

        /// <summary>
        /// Get or set cells' gradation of Header
        /// </summary>
        [Browsable(true)]
        [Description("セルのグラデーション方向を取得または設定します。規定値はHorizontalです。")]
        [DefaultValue(typeof(LinearGradientMode), "Horizontal")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public LinearGradientMode CellsGradientDirection
        {
            get
            {
                return _cellsGradientDirection;
            }
            set
            {
                _cellsGradientDirection = value;
            }
        }

        /// <summary>
        /// Get or set Start_Color of normal cells.
        /// You sholud use gradient cells option.
        /// </summary>
        [Browsable(true)]
        [Description("セルをグラデーション表示する場合のセルの開始色を取得または設定します。")]
        [DefaultValue(null)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public Color GradientCellsStargColor
        {
            // The handler reads these fields on every cell paint, and the setters do not
            // invalidate the grid. A new colour therefore appears only when the cells are next
            // repainted.
            get
            {
                return _gradientCellsStargColor;
            }
            set
            {
                _gradientCellsStargColor = value;
            }
        }

        /// <summary>
        /// Get or set End_Color of normal cells.
        /// You sholud use gradient cells option.
        /// </summary>
        [Browsable(true)]
        [Description("セルをグラデーション表示する場合のセルの終了色を取得または設定します。")]
        [DefaultValue(null)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public Color GradientCellsEndColor
        {
            get
            {
                return _gradientCellsEndColor;
            }
            set
            {
                _gradientCellsEndColor = value;
            }
        }

        /// <summary>
        /// Get or set Start_Color of selected cells.
        /// You sholud use gradient cells option.
        /// </summary>
        [Browsable(true)]
        [Description("セルをグラデーション表示する場合の選択セルの開始色を取得または設定します。")]
        [DefaultValue(null)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public Color GradientSelectedCellsStargColor
        {
            // The selected pair is used only when a cell is selected and its paint pass also
            // includes the selection background.
            get
            {
                return _gradientSelectedCellsStargColor;
            }
            set
            {
                _gradientSelectedCellsStargColor = value;
            }
        }

        /// <summary>
        /// Get or set End_Color of selected cells.
        /// You sholud use gradient cells option.
        /// </summary>
        [Browsable(true)]
        [Description("セルをグラデーション表示する場合の選択セルの終了色を取得または設定します。")]
        [DefaultValue(null)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public Color GradientSelectedCellsEndColor
        {
            get
            {
                return _gradientSelectedCellsEndColor;
            }
            set
            {
                _gradientSelectedCellsEndColor = value;
            }
        }
        #endregion
        public GradientCellDataGridViewLayer()
            : base()
        {
            base.AddSupporControlType("ShDataGridView");
        }

        /// <summary>
        /// Change layer style.
        /// </summary>
        /// <param name="control"></param>
                protected override void InitUI(Control control)
        {
            // Controls that are not DataGridViews get no handler and keep their default painting.
            DataGridView dgv = control as DataGridView;
            if(dgv == null )
                return;

            SetEvents(dgv);
        }
        protected override void PaintUI(Graphics graphics, Control control)
        {
        }
        private void SetEvents(DataGridView dgv)
        {
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(this.CellPainting_DrawsGradientCells);
        }

        /// <summary>
        /// Applies to every data column; there is no check on column or cell type.
        /// </summary>
        private void CellPainting_DrawsGradientCells(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Draw only Cell position.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            // Draw only Background.
            if((e.PaintParts & DataGridViewPaintParts.Background) != DataGridViewPaintParts.Background)
                return;
            // Both conditions must hold for the selected pair. A selected cell painted without
            // SelectionBackground, or an unselected cell, gets the normal pair.
            Color startColor;
            Color endColor;

            // Set Color of Selected cells.
            if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground
                && (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                startColor = _gradientSelectedCellsStargColor;
                endColor = _gradientSelectedCellsEndColor;
            }
            else
            {
                startColor = _gradientCellsStargColor;
                endColor = _gradientCellsEndColor;
            }

            // Draw gradient cells.
            using (LinearGradientBrush br = new LinearGradientBrush(e.CellBounds, startColor, endColor, _cellsGradientDirection))
            {
                // The brush spans exactly this cell's bounds, so each cell shows the full gradient
                // from start colour to end colour on its own.
                e.Graphics.FillRectangle(br, e.CellBounds);
            }

            // Draw Text and CellBounds.
            DrawTextAndCellBounds(e);
        }

        /// <summary>
        /// Draw Text and CellBounds
        /// </summary>
        /// <param name="e"></param>
        private void DrawTextAndCellBounds(DataGridViewCellPaintingEventArgs e)
        {
            // Background is removed from the flags so the grid's Paint keeps the gradient and
            // draws the remaining parts, such as content and borders, over it. Setting Handled
            // stops the default painting of this cell once the handler returns.
            DataGridViewPaintParts parts = e.PaintParts;
            parts &= ~DataGridViewPaintParts.Background;
            e.Paint(e.ClipBounds, parts);
            e.Handled = true;
        }
    }
}
