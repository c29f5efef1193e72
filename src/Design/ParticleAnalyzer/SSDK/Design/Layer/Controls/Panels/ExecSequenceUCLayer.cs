/*
 * Fills an ShUserControl or ShPanel with a rounded rectangle in the control's own ForeColor.
 * InitUI builds the path at the current size and the brush from ForeColor, then hooks SizeChanged
 * and ForeColorChanged. Those handlers dispose and rebuild the path or the brush. PaintUI fills
 * the path with anti-aliasing on every paint, so the shape follows both size and color changes.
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
    /// The path and brush are single fields, so one instance holds only the shape and color last
    /// built for any control it was applied to.
    /// </summary>
    public class ExecSequenceUCLayer : BaseLayerImpl
    {
        #region 変数定義
        /// <summary>
        /// 外枠の塗りつぶしブラシ
        /// </summary>
        private SolidBrush _backBrush;

        /// <summary>
        /// 外枠フォーム
        /// </summary>
        private GraphicsPath _backPath;

        /// <summary>
        /// 角の丸み
        /// </summary>
        private readonly int CORNER_RADIUS = 4;

        /// <summary>
        /// 内側の塗りつぶし色
        /// </summary>
        private SolidBrush _innerBrush = new SolidBrush(Color.White);
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public ExecSequenceUCLayer()
        {
            // ShUserControl、ShPanelの適用を許可
            this.AddSupporControlType("ShUserControl");
            // Both names are registered because InitUI and the handlers accept either a
            // UserControl or a Panel.
            this.AddSupporControlType("ShPanel");
        }

        #region レイヤメソッド
        /// <summary>
        /// レイヤ初期化
        /// </summary>
        /// <remarks>
        /// レイヤ適用時に自動コール
        /// </remarks>
        /// <param name="control">コントロール</param>
        protected override void InitUI(Control control)
        {
            // 作業実行シーケンスUCの場合
            if (!(control is UserControl) && !(control is Panel))
            {
                // Any other control returns before the path, brush or handlers are created.
                return;
            }

            // 外枠のフォームを生成
            _backPath = ShCreateGraphicsPath.CreateRoundOffCornersPath(control.Width, control.Height, CORNER_RADIUS, 0);
            // The fill uses ForeColor, not BackColor, so changing the control's ForeColor recolors
            // the shape.
            this._backBrush = new SolidBrush(control.ForeColor);

            // 受け皿のサイズ変化
            control.SizeChanged += new EventHandler(uc_SizeChanged);

            // 受け皿の前景色変化
            control.ForeColorChanged += new EventHandler(uc_ForeColorChanged);
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            if (this._backBrush == null || this._backPath == null)
            {
                return;
            }

            //　背景を塗りつぶす
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath(this._backBrush, this._backPath);
        }
        #endregion

        #region イベント
        /// <summary>
        /// 受け皿が変化した場合のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        void uc_SizeChanged(object sender, EventArgs e)
        {
            if (!(sender is UserControl) && !(sender is Panel))
            {
                return;
            }

            Control control = sender as Control;
            // Disposing without a null check relies on InitUI having built the path before it
            // hooked this handler.
            this._backPath.Dispose();
            // The full height is used here, unlike ConfirmTaskUCLayer: a 300×120 control gets a
            // 300×120 path with corner radius 4.
            this._backPath = ShCreateGraphicsPath.CreateRoundOffCornersPath(control.Width, control.Height, CORNER_RADIUS, 0);
        }

        /// <summary>
        /// 前景色が変更した場合のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        void uc_ForeColorChanged(object sender, EventArgs e)
        {
            if (!(sender is UserControl) && !(sender is Panel))
            {
                return;
            }

            Control control = sender as Control;
            // The old brush is disposed before it is replaced; InitUI created it before hooking
            // this handler.
            this._backBrush.Dispose();
            this._backBrush = new SolidBrush(control.ForeColor);
        }
        #endregion
    }
}
