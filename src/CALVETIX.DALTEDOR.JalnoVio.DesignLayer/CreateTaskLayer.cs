/*
 * Gives a user control a pentagon background, a rectangle whose lower edge comes to a point, drawn
 * in the control's ForeColor on a Bitmap that becomes its BackgroundImage. InitUI hooks
 * ForeColorChanged and SizeChanged and then calls both handlers once. The first call only makes
 * the brush, because SetBackImg waits until a path exists, and the second makes the path and
 * renders the first image. After that, a color change rebuilds the brush, a size change rebuilds
 * the path, and either one renders a new image.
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
    /// タスク作成のタスクアイテムの背景に五角形の画像を表示します。
    /// </summary>
    /// <remarks>タスク作成のタスクアイテムのイメージ画像追加</remarks>
    public class CreateTaskLayer : BaseLayerImpl
    {
        #region メンバ変数
        private SolidBrush _fillBrush;
        private GraphicsPath _fillPath;
        /// <summary>
        /// The bitmap currently set as the control's BackgroundImage, kept so that it can be
        /// disposed when the next one replaces it.
        /// </summary>
        private Bitmap _backImg;
#endregion

        #region コンストラクタ

        /// <summary>
        /// 既定値を使用して、CreateTaskLayerクラスのインスタンスを初期化します。
        /// </summary>
        public CreateTaskLayer()
            : base()
        {
            // ボタンを追加
            AddSupporControlType("ShUserControl");
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// forecolorが変更されたときに呼ばれるイベントハンドラ
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントオブジェクト</param>
        private void control_ForeColorChanged(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;

            if (ctrl == null)
            {
                return;
            }

            //1色で塗りつぶし
            if (_fillBrush != null)
            {
                _fillBrush.Dispose();
            }
            _fillBrush = new SolidBrush(ctrl.ForeColor);

            this.SetBackImg(ctrl);
        }

        /// <summary>
        /// SizeChangedのイベントハンドラ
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

            if (_fillPath != null)
            {
                _fillPath.Dispose();
            }

            // The vertex height is 15 pixels: a 200x60 client area gives corners (0,0), (200,0)
            // and (200,45), a tip at (100,60), and (0,45). For a client area shorter than 15, the
            // call returns false, _fillPath is left as an empty path and the current image stays.
            if (!MakePentagonPath.GetPentagonPath(out _fillPath, ctrl.ClientRectangle, 15))
            {
                return;
            }
            this.SetBackImg(ctrl);
        }

        /// <summary>
        /// 背景の画像をセットします。
        /// </summary>
        /// <param name="ctrl">コントロール</param>
        private void SetBackImg(Control ctrl)
        {
            if (_fillBrush == null || _fillPath == null)
            {
                return;
            }

            Bitmap bmp = new Bitmap(ctrl.Width, ctrl.Height);
            Graphics grp = Graphics.FromImage(bmp);
            grp.SmoothingMode = SmoothingMode.AntiAlias;
            grp.FillPath(_fillBrush, _fillPath);
            // The new bitmap goes onto the control before the previous one is disposed, so the
            // control never holds a disposed image.
            ctrl.BackgroundImage = bmp;
            grp.Dispose();
            if (_backImg != null)
            {
                _backImg.Dispose();
            }
            _backImg = bmp;
        }
        #endregion

        #region サブルーチン

        /// <summary>
        /// 制御対象(侍従コントロール)の初期化を行ないます。
        /// </summary>
        /// <param name="control">侍従コントロール</param>
        protected override void InitUI(Control control)
        {
            control.ForeColorChanged += new EventHandler(control_ForeColorChanged);
            control.SizeChanged += new EventHandler(control_SizeChanged);
            // The brush is made first so that the size handler that follows finds both the brush
            // and the path and draws the first image.
            control_ForeColorChanged(control, null);
            control_SizeChanged(control, null);

        }

        /// <summary>
        /// 制御対象(侍従)コントロールの描画を行ないます。
        /// </summary>
        /// <param name="graphics">Graphicsインスタンス</param>
        /// <param name="control">侍従コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
        }
        #endregion
    }
}
