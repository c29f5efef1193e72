/*
 * Styles DataGridViews registered as ShDataGridView or CommonLoadGrd into read-only, fill-width
 * tables with a light blue header, and hides cell selection. InitUI sets the layout and hooks
 * CellPainting. That handler clears the Selected flag of each data cell as it is painted, and the
 * transparent selection colour keeps a selected cell from standing out before that happens.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    public class MainGridCommonLayer: BaseLayerImpl
    {
        #region 필드.
        /// <summary>데이터그리드 헤더 배경색.</summary>
        private readonly Color COL_HEADER_BACKCOLOR = Color.FromArgb(224, 243, 255);
        #endregion

        #region 생성자.
        public MainGridCommonLayer()
        {
			// One layer serves both control type names, and both grids get the same styling.
			this.AddSupporControlType("ShDataGridView");
			this.AddSupporControlType("CommonLoadGrd");
        }

        #endregion

        #region 메소드.
        /// <summary>컨트롤 UI 초기화.</summary>
        /// <param name="control">컨트롤.</param>
        protected override void InitUI(Control control)
        {
            DataGridView dgv = control as DataGridView;
            if(dgv == null) {
                return;
            }

            dgv.RowHeadersVisible = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = COL_HEADER_BACKCOLOR;
            dgv.BackgroundColor = Color.White;
            dgv.ReadOnly = true;
            // Together with the CellPainting handler, this keeps selected cells from being
            // highlighted.
            dgv.DefaultCellStyle.SelectionBackColor = Color.Transparent;

            // Attached on each InitUI call. The handler leaves e.Handled unset, so normal cell
            // painting still follows.
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(dgv_CellPainting);

            dgv.BorderStyle = BorderStyle.None;
        }

        /// <summary>컨트롤 UI CoustomPaint.</summary>
        /// <param name="graphics">그래픽스.</param>
        /// <param name="control">컨트롤.</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
        }
        #endregion

        #region 이벤트.

        /// <summary>
        /// Runs for every painted cell, including headers whose row or column index is -1. Those
        /// return early, which also keeps the indexer below in range.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if(dgv == null) {
                return;
            }

            // 헤더 셀이면 나감.
            if(e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // 선택된 셀은 선택 해제.
            if(dgv[e.ColumnIndex, e.RowIndex].Selected) {
                // A clicked data cell is therefore deselected as soon as it is next drawn.
                dgv[e.ColumnIndex, e.RowIndex].Selected = false;
            }

        }

        #endregion
    }
}
