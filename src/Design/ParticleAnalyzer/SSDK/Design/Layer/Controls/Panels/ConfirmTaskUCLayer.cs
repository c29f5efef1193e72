/*
 * Paints a rounded rectangle in the fixed BACK_COLOR as the backdrop of an ShUserControl. InitUI
 * creates the fill brush and hooks SizeChanged, but the outline path is built only in the
 * SizeChanged handler. So nothing is painted until the control is resized after the layer is
 * applied. PaintUI then fills the current path with anti-aliasing on each paint.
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
    ///  受け皿のレイヤ
    /// </summary>
    public class ConfirmTaskUCLayer : BaseLayerImpl
    {
        #region 変数定義
        /// <summary>
        /// 塗りつぶしブラシ
        /// </summary>
        private SolidBrush _backBrush;

        /// <summary>
        /// 外枠フォーム
        /// </summary>
        private GraphicsPath _backPath;

        /// <summary>
        /// 外枠色
        /// </summary>
        private readonly Color BACK_COLOR = Color.FromArgb(224, 229, 234);

        /// <summary>
        /// 角の丸み
        /// </summary>
        private readonly int CORNER_RADIUS = 4;
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public ConfirmTaskUCLayer()
        {
            // ShUserControlの適用を許可
            this.AddSupporControlType("ShUserControl");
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
            //コントロールをユーザコントロールにキャスト
            UserControl usrControl = control as UserControl;

            //ユーザコントロールにキャストできなかった場合は処理終了
            if (usrControl == null)
            {
                // Non-UserControl controls get neither the handler nor the brush, so PaintUI
                // returns early for them.
                return;
            }

            // 受け皿のサイズ変化
            usrControl.SizeChanged += new EventHandler(uc_SizeChanged);

            this._backBrush = new SolidBrush(this.BACK_COLOR);
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            // Both objects must exist before painting: the brush comes from InitUI and the path
            // from the first SizeChanged.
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
            UserControl usrControl = sender as UserControl;

            //ユーザコントロールにキャストできなかった場合は処理終了
            if (usrControl == null)
            {
                return;
            }

            // The previous path is disposed before it is replaced. Only one path exists per layer
            // instance, and it follows whichever control using this instance was resized last.
            if (this._backPath != null)
            {
                this._backPath.Dispose();
            }
            // The path is requested 10 pixels shorter than the control: a 300×120 control gets a
            // 300×110 path with corner radius 4.
            this._backPath = ShCreateGraphicsPath.CreateRoundOffCornersPath(
                usrControl.Width, usrControl.Height - 10, this.CORNER_RADIUS, 0);
        }
        #endregion
    }
}
