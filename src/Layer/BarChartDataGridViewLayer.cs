/*
 * Paints a horizontal bar inside the cells of ShBarDataGridViewColumn columns. The bar's length is
 * the cell value measured against the column's CriterionValue. InitUI hooks the grid's
 * CellPainting event. For each qualifying cell, the handler fills the background itself, lets the
 * grid paint the remaining parts on top, and marks the event handled. All settings come from the
 * column, so the layer keeps no per-grid state, and PaintUI draws nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// This class implements the BarChart style for ShDataGridView instance.
    /// </summary>
    public class BarChartDataGridViewLayer : BaseLayerImpl
    {
        public BarChartDataGridViewLayer()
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
            // A control that is not a DataGridView gets no handler, so its painting stays
            // unchanged.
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
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(this.CellPainting_DrawChart);
        }

        private void CellPainting_DrawChart(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null)
                return;
            // Negative indexes mark row headers, column headers and the top-left corner, which
            // keep the grid's default painting.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (!(dgv.Columns[e.ColumnIndex].CellTemplate is ShDataGridViewCell))
                return;
            ShBarDataGridViewColumn col = dgv.Columns[e.ColumnIndex] as ShBarDataGridViewColumn;
            if (col == null)
                return;
            // A negative CriterionValue switches the bar off for the whole column and leaves the
            // default painting.
            if (col.CriterionValue < 0)
                return;

                    // Only passes that include the background are taken over; other passes fall
                    // through to the grid. When DrawBarChart is false, the standard background
                    // (selection colour included) is painted instead of the bar. Either way, text
                    // and borders follow.
                    if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                    {
                        // Draw BarChart
                        if (col.DrawBarChart)
                            DrawBarChart(sender, e);
                        else
                            e.PaintBackground(e.ClipBounds, true);

                        // Draw Text and CellBounds
                        DrawTextAndCellBounds(e);
                    }
        }
        /// <summary>
        /// Draw BarChart
        /// </summary>
        /// <param name="e"></param>
        private void DrawBarChart(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            ShBarDataGridViewColumn col = dgv.Columns[e.ColumnIndex] as ShBarDataGridViewColumn;
            Color outsideBarColor = col.OutsideBarColor;

            using (SolidBrush outsideBarBrush = new SolidBrush(outsideBarColor))
            {
                // The whole cell is filled with OutsideBarColor first. A null, non-numeric or
                // non-positive value therefore shows as an empty bar with the text still drawn
                // over it.
                e.Graphics.FillRectangle(outsideBarBrush, e.CellBounds);
            }
            // Delete when not set data
            if (e.Value == null)
                return;

            // Check for invalid Numeric
            double data;
            try
            {
                // Parsing goes through the value's string form using the current culture. Any
                // failure leaves only the outside fill.
                data = double.Parse(e.Value.ToString());
            }
            catch
            {
                return;
            }
            if (data<= 0)
                return;

            // Set Rectangle of current bar
            Rectangle barRct = e.CellBounds;
            // The bar width is the cell width scaled by value / CriterionValue, truncated, then
            // capped at the cell width. Example: for cell width 100 and CriterionValue 200, a
            // value of 50 gives 25 pixels, and a value of 300 gives 150, capped to 100. The bar
            // always starts at the cell's left edge.
            Int32 newWidth = (Int32)(barRct.Width * data / col.CriterionValue);
            if (newWidth < barRct.Width)
                barRct.Width = newWidth;

            // The gradient is laid out over the full cell bounds rather than the bar. A bar
            // shorter than the cell shows only the part of the gradient that falls inside it.
            using (LinearGradientBrush br = new LinearGradientBrush(e.CellBounds,
                            col.GradientBarStartColor, 
                            col.GradientBarEndColor, 
                            col.BarGradientDirection))
            {
                e.Graphics.FillRectangle(br, barRct);
            }
        }

        /// <summary>
        /// Draw Text and CellBounds
        /// </summary>
        /// <param name="e"></param>
        private void DrawTextAndCellBounds(DataGridViewCellPaintingEventArgs e)
        {
            // Background is removed from the flags so the grid's Paint does not cover the custom
            // fill. Setting Handled stops the grid from painting this cell again after the handler
            // returns.
            DataGridViewPaintParts parts = e.PaintParts;
            parts &= ~DataGridViewPaintParts.Background;
            e.Paint(e.ClipBounds, parts);
            e.Handled = true;
        }
    }
}
