/*
 * Styles a DataGridView registered as InputKeyGrd into a fixed, read-only, single-selection table
 * with a light blue column header and 20-pixel header and row heights. InitUI ignores any control
 * that is not a DataGridView and hands the rest to SetDataGridViewStyle. PaintUI adds no drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
    /// <summary>
    /// 입력 키 그리드 UI정의 클래스.
    /// </summary>
    public class InputKeyDataGridViewLayer : BaseLayerImpl {

        #region 필드.

        /// <summary>
        /// The header colour only shows because EnableHeadersVisualStyles is turned off below.
        /// </summary>
        private readonly Color HEADER_BACK_COLOR = Color.FromArgb(224, 243, 255);

        /// <summary>
        /// Used for both the column header height and the row template height.
        /// </summary>
        private readonly int HEADER_HEIGHT = 20;
        #endregion

        #region 생성자.

        /// <summary>
        /// 생성자.
        /// </summary>
        public InputKeyDataGridViewLayer() {
            AddSupporControlType("InputKeyGrd");
        }
        #endregion

        #region 메소드.
        /// <summary>
        /// 그리드뷰 스타일 셋팅.
        /// </summary>
        /// <param name="dgv"># 그리드뷰.</param>
        private void SetDataGridViewStyle(DataGridView dgv) {
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            // The template only shapes rows added afterwards, so rows already in the grid keep
            // their height.
            dgv.RowTemplate.Height = HEADER_HEIGHT;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Set before ColumnHeadersHeight, because in an auto-size mode the grid recalculates
            // the header height and the fixed value would not hold.
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = HEADER_HEIGHT;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = HEADER_BACK_COLOR;
            // Without this, system visual styles paint the headers and the back colour set above
            // is ignored.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.BackgroundColor = Color.White;
            dgv.ReadOnly = true;
            dgv.BorderStyle = BorderStyle.None;
            dgv.MultiSelect = false;
        }

        /// <summary>
        /// 컨트롤 UI 초기화.
        /// </summary>
        /// <param name="control">컨트롤.</param>
        protected override void InitUI(Control control) {
            DataGridView dgv = control as DataGridView;
            if (dgv == null) {
                return;
            }
            SetDataGridViewStyle(dgv);
        }

        /// <summary>
        /// 컨트롤 UI CoustomPaint.
        /// </summary>
        /// <param name="graphics">그래픽스.</param>
        /// <param name="control">컨트롤.</param>
        protected override void PaintUI(Graphics graphics, Control control) {
        }
        #endregion
    }
}
