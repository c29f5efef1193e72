/*
 * Fills a UserControl or Panel with a round-cornered rectangle in the control's ForeColor. InitUI
 * builds the outline and the brush and hooks SizeChanged and ForeColorChanged so that each is
 * rebuilt when its source changes. PaintUI fills the stored path with anti-aliasing, and it does
 * nothing until InitUI has created both objects.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// タスク作成のタスクアイテムレイヤークラス。
    /// タスク作成のタスクアイテム集団の丸近似の四角図形を表示します。
    /// </summary>
    public class CreateSequenceListUCLayer : BaseLayerImpl
    {
        #region メンバ変数
        /// <summary>
        /// Corner radius in pixels; with scaleDown 0, a 100x30 control gets a top edge from (4,0)
        /// to (95,0) and 8x8 corner arcs.
        /// </summary>
        private readonly int CORNER_RADIUS = 4;

        private SolidBrush _innerBrush = new SolidBrush(Color.White);
        private SolidBrush _backBrush;
        private GraphicsPath _backPath;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 既定値を使用して、CreateSequenceListUCLayerクラスのインスタンスを初期化します。
        /// </summary>
        public CreateSequenceListUCLayer()
            : base()
        {
            // 対象コントロールを追加
            AddSupporControlType("ShUserControl");
            AddSupporControlType("ShPanel");
        }
        #endregion

        #region サブルーチン

        /// <summary>
        /// 制御対象(侍従コントロール)の初期化を行ないます。
        /// </summary>
        /// <param name="control">侍従コントロール</param>
        protected override void InitUI(Control control)
        {
            // Tests the base types rather than the names registered with AddSupporControlType, so
            // any control deriving from UserControl or Panel passes.
            if (!(control is UserControl) && !(control is Panel))
            {
                return;
            }
            _backPath = BaseLayer.ShCreateGraphicsPath.CreateRoundOffCornersPath(control.Width, control.Height, CORNER_RADIUS, 0);
            // ForeColor, not BackColor, sets the color of the shape.
            _backBrush = new SolidBrush(control.ForeColor);
            control.SizeChanged += new EventHandler(uc_SizeChanged);
            control.ForeColorChanged += new EventHandler(uc_ForeColorChanged);
        }

        /// <summary>
        /// 制御対象(侍従)コントロールの描画を行ないます。
        /// </summary>
        /// <param name="graphics">Graphicsインスタンス</param>
        /// <param name="control">侍従コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            if (_backBrush == null || _backPath == null)
            {
                return;
            }
            // Anti-aliasing smooths the curved corners; the mode is assigned only when it differs.
            if (graphics.SmoothingMode != SmoothingMode.AntiAlias)
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
            }
            graphics.FillPath(_backBrush, _backPath);
        }
        #endregion

        #region イベント ハンドラで使うプライベートメソッド
        /// <summary>
        /// SizeChanged発生時に呼ばれるイベントハンドラ
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントオブジェクト</param>
        private void uc_SizeChanged(Object sender, System.EventArgs e)
        {
            if (!(sender is UserControl) && !(sender is Panel))
            {
                return;
            }
            Control ctrl = sender as Control;
            // The old path is disposed before it is replaced, and the new one is sized to the
            // control's current width and height, so the edges again sit on the last pixel row and
            // column.
            _backPath.Dispose();
            _backPath = BaseLayer.ShCreateGraphicsPath.CreateRoundOffCornersPath(ctrl.Width, ctrl.Height, CORNER_RADIUS, 0);
        }

        /// <summary>
        /// ForeColor属性が変更された際に呼ばれ、セットされたForeColorを再生する。
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントオブジェクト</param>
        private void uc_ForeColorChanged(object sender, EventArgs e)
        {
            if (!(sender is UserControl) && !(sender is Panel))
            {
                return;
            }

            Control ctrl = sender as Control;
            // The previous brush is disposed and a new one is made from the new ForeColor, which
            // the next PaintUI uses.
            _backBrush.Dispose();
            _backBrush = new SolidBrush(ctrl.ForeColor);
        }
        #endregion
    }
}
