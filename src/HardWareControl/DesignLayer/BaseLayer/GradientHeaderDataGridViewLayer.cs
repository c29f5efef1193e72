/*
 * Paints DataGridView headers with a linear gradient instead of the flat default background. The
 * constructor registers the "ShDataGridView" type name with the base layer, and InitUI hooks the
 * grid's CellPainting event. PaintUI is left empty, so all drawing happens per cell. For each
 * header cell, the handler picks the normal or the selected colour pair and fills the cell bounds
 * with a gradient in the configured direction. It then has the grid paint every remaining part
 * except the background, and marks the event handled so the default background is not drawn over
 * the gradient. The five properties are read at paint time.
 */
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using System.Windows.Forms;
using System.Drawing;


namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// GradientHeaderDataGridViewLayer
    /// </summary>
    public class GradientHeaderDataGridViewLayer : BaseLayerImpl
    {
        /// <summary>
        /// ヘッダーのグラデーション方向
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.DefaultValue(System.Drawing.Drawing2D.LinearGradientMode.Vertical)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ヘッダーのグラデーション方向を取得または設定します。")]
        public System.Drawing.Drawing2D.LinearGradientMode ColumnHeadersGradientDirection
        {
            // Read by the CellPainting handler on every header paint. Setting it does not
            // invalidate the grid, so a new direction appears only when the headers are next
            // repainted.
            get { return _headersGradientDirection; }
            set { _headersGradientDirection = value; }
        }
        /// <summary>
        /// ヘッダーセルのグラデーション開始色
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ヘッダーをグラデーション表示する場合のヘッダーの開始色を取得または設定します。")]
        public System.Drawing.Color GradientColumnHeadersStargColor
        {
            // Start colour for headers that are not selected. It defaults to White and pairs with
            // GradientColumnHeadersEndColor.
            get { return _gradientHeadersStartColor; }
            set { _gradientHeadersStartColor = value; }
        }
        /// <summary>
        /// ヘッダーセルのグラデーション終了色
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ヘッダーをグラデーション表示する場合のヘッダーの終了色を取得または設定します。")]
        public System.Drawing.Color GradientColumnHeadersEndColor
        {
            // End colour for headers that are not selected; it defaults to LightBlue. With
            // Vertical mode the gradient runs from the start colour at the cell's top edge to this
            // colour at its bottom.
            get { return _gradientHeadersEndColor; }
            set { _gradientHeadersEndColor = value; }
        }
        /// <summary>
        /// 選択ヘッダーセルのグラデーション開始色
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ヘッダーをグラデーション表示する場合の選択ヘッダーの開始色を取得または設定します。")]
        public System.Drawing.Color GradientSelectedHeadersStartColor
        {
            // Used instead of the normal pair only when the cell is painted with the selection
            // background and its state includes Selected. It defaults to White.
            get { return _gradientSelectedHeadersStartColor; }
            set { _gradientSelectedHeadersStartColor = value; }
        }
        /// <summary>
        /// 選択ヘッダーセルのグラデーション終了色
        /// </summary>
        [System.ComponentModel.Category("UIFramework Category")]
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ヘッダーをグラデーション表示する場合の選択ヘッダーの終了色を取得または設定します。")]
        public System.Drawing.Color GradientSelectedHeadersEndColor
        {
            // Selected-state end colour, defaulting to LightPink. By default a selected header
            // fades from White at the top to pink at the bottom.
            get { return _gradientSelectedHeadersEndColor; }
            set { _gradientSelectedHeadersEndColor = value; }
        }

        #region member value
        /// <summary>
        /// ヘッダー画返し方向
        /// </summary>
        private System.Drawing.Drawing2D.LinearGradientMode _headersGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

        /// <summary>
        /// ヘッダー開始色
        /// </summary>
        private System.Drawing.Color _gradientHeadersStartColor = Color.White;

        /// <summary>
        /// ヘッダー終了色
        /// </summary>
        private System.Drawing.Color _gradientHeadersEndColor = Color.LightBlue;

        /// <summary>
        /// 選択状態時のヘッダー開始色
        /// </summary>
        private System.Drawing.Color _gradientSelectedHeadersStartColor = Color.White;

        /// <summary>
        /// 選択状態時のヘッダー終了色
        /// </summary>
        private System.Drawing.Color _gradientSelectedHeadersEndColor = Color.LightPink;
        #endregion

        /// <summary>
        /// Only the type registration happens here. The grid itself is not known until InitUI
        /// receives it.
        /// </summary>
        public GradientHeaderDataGridViewLayer()
        {
            base.AddSupporControlType("ShDataGridView");
        }


        #region 初期表示
        /// <summary>
        /// コントロールの初期化時に行う表示を記述します。
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(System.Windows.Forms.Control control)
        {
            // Controls that are not DataGridViews are ignored, so no handler is attached to them.
            DataGridView dgv = control as DataGridView;
            if (dgv == null)
            {
                return;
            }

            SetEvents(dgv);
        }

        /// <summary>
        /// コントロールの再描画時に行う表示を記述します。
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(System.Drawing.Graphics graphics, System.Windows.Forms.Control control)
        {
            //Dataviewは再描画のタイミングが枚挙にいとまがないため、ここでは利用しないで描画可能なCellPaintingイベントを利用し、グラデーション表示を行う
            return;
        }
        #endregion

        #region Function
        /// <summary>
        /// イベントの設定を行います。
        /// </summary>
        /// <param name="dgv">制御する対象のDataGridView</param>
        private void SetEvents(System.Windows.Forms.DataGridView dgv)
        {
            // Each call attaches another handler. If InitUI ran twice for one grid, every header
            // would be filled and painted twice per paint.
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting_DrawGradientHeaders);
        }
        /// <summary>
        /// CellPainting_DrawGradientHeaders
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellPainting_DrawGradientHeaders(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // RowIndex -1 is the column-header row and ColumnIndex -1 is the row-header column. So
            // column headers, row headers and the top-left corner cell all get the gradient, while
            // data cells fall through to the grid's normal painting.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                //ColumnHeadersに対する描画要求の場合
                if ((e.PaintParts & DataGridViewPaintParts.Background) ==
                    DataGridViewPaintParts.Background)
                {
                    // The Background test above limits custom drawing to paint passes that include
                    // the background. Partial repaints without it are left entirely to the grid.
                    System.Drawing.Color gradientStartColor, gradientEndColor;
                    // Both conditions must hold. A selected header painted without the
                    // SelectionBackground part still gets the normal pair, for example White to
                    // LightBlue.
                    if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) ==
                            DataGridViewPaintParts.SelectionBackground
                        && (e.State & DataGridViewElementStates.Selected) ==
                            DataGridViewElementStates.Selected)
                    {
                        gradientStartColor = _gradientSelectedHeadersStartColor;
                        gradientEndColor = _gradientSelectedHeadersEndColor;
                    }
                    else
                    {
                        gradientStartColor = _gradientHeadersStartColor;
                        gradientEndColor = _gradientHeadersEndColor;
                    }

                    // The brush spans exactly e.CellBounds, so each header cell gets its own full
                    // gradient rather than one gradient stretched across the row. The using block
                    // disposes the brush after its single fill.
                    using (System.Drawing.Drawing2D.LinearGradientBrush gradBrush =
                        new System.Drawing.Drawing2D.LinearGradientBrush(
                            e.CellBounds, gradientStartColor, gradientEndColor,
                            _headersGradientDirection))
                    {
                        // After the fill, DrawTextAndCellBounds repaints the other requested
                        // parts, such as content and borders, over the gradient. It then sets
                        // Handled so the grid does not paint this cell again.
                        e.Graphics.FillRectangle(gradBrush, e.CellBounds);
                    }

                    // フォント描画用の独自処理を実装
                    this.DrawTextAndCellBounds(e);
                }
            }
        }

        /// <summary>
        /// 独自にフォント描画を行います。
        /// </summary>
        /// <param name="e">DataGridViewCellPaintingEventArgsで返されるCell描画イベント</param>
        private void DrawTextAndCellBounds(DataGridViewCellPaintingEventArgs e)
        {

            // 背景を描画する必要はないので
            // BackGroundフラグをリセットする
            DataGridViewPaintParts paintParts =
            (e.PaintParts & ~DataGridViewPaintParts.Background);

            // 残りの描画要求をベースクラスに依頼
            e.Paint(e.ClipBounds, paintParts);

            // 処理済みフラグを立てる
            e.Handled = true;

        }
        #endregion
    }
}
