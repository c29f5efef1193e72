/*
 * Paints a control's client area with a two-color linear gradient whose colors and angle a derived
 * class registers through SetLinearBrush in its constructor. InitUI hooks SizeChanged and builds
 * the brush at once, and each resize disposes the brush and rebuilds it to span the new client
 * rectangle. PaintUI fills the client area with whatever brush exists, so it draws nothing before
 * the control first has a width and a height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ShPanel,UserControl用のLinearGradientBrushを利用したレイヤークラス
    /// </summary>
    public class LinearGradientLayer : BaseLayerImpl
    {
        #region メンバ変数
        private LinearGradientBrush _linearBrush;
        private Color _beginColor;
        private Color _endColor;
        private float _angle;
        #endregion

        #region サブルーチン
        /// <summary>
        /// LinearGrediantBrushに使用するパラメータを登録する。
        /// </summary>
        /// <remarks>
        /// 子クラスのコンストラクタからこのメソッドを呼び出し、パラメータを登録してください。
        /// </remarks>
        protected void SetLinearBrush(Color beginColor, Color endColor, float angle)
        {
            // Only stores the values; the brush is built in control_SizeChanged, so values changed
            // after InitUI take effect on the next resize.
            _beginColor = beginColor;
            _endColor = endColor;
            _angle = angle;
        }
        /// <summary>
        /// 制御対象(侍従コントロール)の初期化を行ないます。
        /// </summary>
        /// <param name="control">侍従コントロール</param>
        protected override void InitUI(Control control)
        {
            // サイズが変更された時にブラシを作り直せるように
            // SizeChangedのイベントハンドラを登録
            control.SizeChanged += new EventHandler(control_SizeChanged);
            // レイヤーを解除して再度適用させた時の対応
            this.control_SizeChanged(control, EventArgs.Empty);
            // Invalidate asks for a repaint so that the freshly built brush shows at once.
            control.Invalidate();
        }
        /// <summary>
        /// 制御対象(侍従)コントロールの描画を行ないます。
        /// </summary>
        /// <param name="graphics">Graphicsインスタンス</param>
        /// <param name="control">侍従コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            if (_linearBrush == null)
            {
                return;
            }
            graphics.FillRectangle(_linearBrush, control.ClientRectangle);
        }
        #endregion
        /// <summary>
        /// コントロールのリサイズに合わせてブラシを作り直すイベントハンドラ
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントオブジェクト</param>
        private void control_SizeChanged(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null)
            {
                return;
            }
            // 幅もしくは高さが0の時はブラシの生成をしない
            if (ctrl.ClientRectangle.Width == 0 || ctrl.ClientRectangle.Height == 0)
            {
                // LinearGradientBrush throws on a rectangle with zero width or height, so a
                // zero-size client area keeps the previous brush, or none.
                return;
            }
            if (_linearBrush != null)
            {
                _linearBrush.Dispose();
            }
            // The angle is measured clockwise from the x axis, so the 90 that the derived layers
            // pass runs from the begin color at the top to the end color at the bottom.
            _linearBrush = new LinearGradientBrush(ctrl.ClientRectangle, _beginColor, _endColor, _angle);
        }

        /// <summary>
        /// 既定値を使用して、LinearGradientLayerクラスのインスタンスを初期化します。
        /// </summary>
        public LinearGradientLayer()
        {
        }
    }
}
