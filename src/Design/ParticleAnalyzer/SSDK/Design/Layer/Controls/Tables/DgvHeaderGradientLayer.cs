/*
 * Paints the column header cells of an ShDataGridView or CommonLoadGrd with a vertical two-color
 * gradient that flips while a mouse button is held. InitUI sets a single header border and hooks
 * CellPainting plus three cell mouse events. The mouse handlers only set the shared _mouseDown
 * flag, which CellPainting reads to choose the gradient direction. CellPainting fills the
 * background itself, lets the grid draw the other parts, and marks the event handled.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// One _mouseDown flag serves every header cell of every grid this instance is applied to.
    /// </summary>
    public class DgvHeaderGradientLayer : BaseLayerImpl
    {
        #region 変数定義
        /// <summary>
        /// マウス押下の状態を格納する変数
        /// </summary>
        private bool _mouseDown = false;

        /// <summary>
        /// ヘッダーのグラデーション（明）
        /// </summary>
        private readonly Color LIGHT_COLOR = Color.FromArgb(240, 242, 246);

        /// <summary>
        /// ヘッダーのグラデーション（暗）
        /// </summary>
        private readonly Color DARK_COLOR = Color.FromArgb(199, 218, 235);
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public DgvHeaderGradientLayer()
        {
            // Dgvページビューコントロールが適用可能
            this.AddSupporControlType("ShDataGridView");
            this.AddSupporControlType("CommonLoadGrd");
        }

        #region レイヤメソッド
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(Control control)
        {
            // Dgvページビューコントロールにキャスト
            DataGridView dgvPager = control as DataGridView;
            // Controls that are not DataGridViews get no border change and no handlers.
            if (dgvPager == null)
            {
                return;
            }

            // ヘッダーのボーダースタイルを設定
            dgvPager.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // ヘッダーの描画を行うイベント
            dgvPager.CellPainting += new DataGridViewCellPaintingEventHandler(dgv_CellPainting);
            // マウス押下時の処理
            dgvPager.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_CellMouseDown);
            // マウス移動時の処理
            dgvPager.CellMouseMove += new DataGridViewCellMouseEventHandler(dgv_CellMouseMove);
            // マウス解放時の処理
            dgvPager.CellMouseUp += new DataGridViewCellMouseEventHandler(dgv_CellMouseUp);
        }

        /// <summary>
        /// セルのマウス移動イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgv_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any mouse move over a cell clears the flag, so the pressed look lasts only until the
            // pointer moves or the button is released.
            this._mouseDown = false;
        }

        /// <summary>
        /// セルのマウス解放イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgv_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this._mouseDown = false;
        }

        /// <summary>
        /// セルのマウス押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This is set for a press on any cell, data cells included, not only on headers.
            this._mouseDown = true;
        }

        /// <summary>
        /// セルの描画イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A RowIndex below zero selects the header row, including the top-left corner cell;
            // row headers of data rows have RowIndex 0 or more and keep default painting. Calls
            // that do not request the background are also skipped.
            if (e.RowIndex < 0 &&
                (e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                // Example: when released, the top is light and the bottom dark; while pressed they
                // swap, with dark on top.
                Color topColor = this._mouseDown ? DARK_COLOR : LIGHT_COLOR;
                Color bottomColor = this._mouseDown ? LIGHT_COLOR : DARK_COLOR;

                // 設定した範囲にグラデーションを塗る
                using (LinearGradientBrush gradientBrush = new LinearGradientBrush(
                    e.CellBounds, topColor, bottomColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(gradientBrush, e.CellBounds);
                }

                {
                    // 背景以外の描画パーツを設定
                    DataGridViewPaintParts parts = e.PaintParts;
                    // Background is removed so only the other requested parts, such as content and
                    // borders, are drawn over the gradient. Handled then stops the grid's default
                    // painting, which would otherwise cover the gradient.
                    parts &= ~DataGridViewPaintParts.Background;

                    // 背景以外を描画
                    e.Paint(e.ClipBounds, parts);

                    // グラデーションを有効にする
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <remarks>
        /// 非対象
        /// </remarks>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            // 処理なし
        }
        #endregion
    }
}
