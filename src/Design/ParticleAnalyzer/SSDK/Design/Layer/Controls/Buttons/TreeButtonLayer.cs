/*
 * Configures the ShButton background images for the tree display button. The constructor fills a
 * ButtonState-indexed array and hands it to the BtnBackImgLayer base through SetBackImages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ツリー表示ボタンの背景レイヤ
    /// </summary>
    public class TreeButtonLayer : BtnBackImgLayer
    {
        #region 変数定義
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public TreeButtonLayer()
        {
            this.AddSupporControlType("ShButton");

            // Nomal and Disable are deliberately null, so only the Hover and Down states carry an
            // image.
            _backs[(int)ButtonState.Nomal] = null;
            _backs[(int)ButtonState.Hover] = ImgResource.btnt2618h;
            _backs[(int)ButtonState.Down] = ImgResource.btnt2618d;
            _backs[(int)ButtonState.Disable] = null;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
