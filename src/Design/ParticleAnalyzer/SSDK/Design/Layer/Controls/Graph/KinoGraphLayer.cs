/*
 * Paints a vertical gray gradient over the left part of an ShPanel, with the painted width taken
 * as a fraction of the panel width from its Tag. All the work happens in PaintUI on each paint: it
 * reads the fraction, computes the pixel width, builds a brush, fills the area and disposes the
 * brush. InitUI does nothing.
 */
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// キノ粒多スライド画像の表示レイヤー
    /// </summary>
    public class KinoGraphLayer : BaseLayerImpl
    {
        #region 変数定義
        /// <summary>
        /// グラデーションを描画するためのクラス
        /// </summary>
        private LinearGradientBrush _kinoGradientBrush;
        /// <summary>
        /// グラデーションの幅
        /// </summary>
        private int _gradientWidth;
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public KinoGraphLayer()
        {
            // このレイヤーがアサイン可能なコントロールを設定する。
            base.AddSupporControlType("ShPanel");
        }

        #region レイヤメソッド
        /// <summary>
        /// レイヤ初期化
        /// </summary>
        /// <remarks>
        /// 非対象
        /// </remarks>
        /// <param name="control">コントロール</param>
        protected override void InitUI(System.Windows.Forms.Control control)
        {
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <remarks>
        /// Tagプロパティによってグラデーション幅を分岐させる
        /// </remarks>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            Panel panel = control as Panel;
            if(panel == null)
            {
                return;
            }
            
            // A null Tag leaves the fraction at 0, which gives a zero width, and painting is
            // skipped.
            double width_rate = 0d;
            try
            {
                if (panel.Tag != null)
                {
                    // Tag must hold a boxed double; a boxed int or float fails this unboxing cast,
                    // and the paint is skipped.
                    width_rate = (double)panel.Tag;
                }
            }
            catch(InvalidCastException)
            {
                return;
            }

            // The result is truncated toward zero. For example, Width 201 with Tag 0.5 gives
            // 100.5, stored as 100 pixels; a fraction above 1 gives a width beyond the panel.
            _gradientWidth = (int)(panel.Width * width_rate);

            if (_gradientWidth <= 0 || panel.Height <= 0)
            {
                return;
            }

            // At 90 degrees the gradient runs from top to bottom, lighter gray at the top edge to
            // near-black at the bottom.
            _kinoGradientBrush = new LinearGradientBrush(
                new Rectangle(0, 0, _gradientWidth, panel.Height), Color.FromArgb(146, 146, 146), Color.FromArgb(20, 20, 20), 90f);

            graphics.FillRectangle(_kinoGradientBrush, 0, 0, _gradientWidth, panel.Height);
            if (_kinoGradientBrush != null)
            {
                _kinoGradientBrush.Dispose();
            }
        }
        #endregion
    }
}
