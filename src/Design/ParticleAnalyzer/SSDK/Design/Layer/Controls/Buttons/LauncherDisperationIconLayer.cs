/*
 * Builds the icon set for a launcher ShButton on top of BtnIconImgLayer. The constructor fills a
 * ButtonState-indexed array from the ico003 resources and passes it to SetBackImages once.
 */
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ランチャーの分散液コントロールのレイヤ
    /// </summary>
    public class LauncherDisperationIconLayer : BtnIconImgLayer
    {
        #region 変数定義
        private Bitmap[] _icons = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public LauncherDisperationIconLayer()
        {
            this.AddSupporControlType("ShButton");

            _icons[(int)ButtonState.Nomal] = ImgResource.ico003n;
            _icons[(int)ButtonState.Hover] = ImgResource.ico003h;
            _icons[(int)ButtonState.Down] = ImgResource.ico003d;
            // Disable reuses the Nomal resource, so the same bitmap is supplied for both the
            // normal and the disabled state.
            _icons[(int)ButtonState.Disable] = ImgResource.ico003n;

            this.SetBackImages(_icons);
        }
        #endregion
    }
}
