/*
 * Builds the icon set for a launcher ShButton on top of BtnIconImgLayer. The constructor fills a
 * ButtonState-indexed array from the ico006 resources and passes it to SetBackImages once.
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
    /// ランチャーのシミュレーションコントロールのレイヤ
    /// </summary>
    public class LauncherSimulationIconLayer : BtnIconImgLayer
    {
        #region 変数定義
        private Bitmap[] _icons = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public LauncherSimulationIconLayer()
        {
            this.AddSupporControlType("ShButton");

            _icons[(int)ButtonState.Nomal] = ImgResource.ico006n;
            _icons[(int)ButtonState.Hover] = ImgResource.ico006h;
            _icons[(int)ButtonState.Down] = ImgResource.ico006d;
            // Disable is given the same resource as Nomal, so the normal and disabled states share
            // one bitmap.
            _icons[(int)ButtonState.Disable] = ImgResource.ico006n;

            this.SetBackImages(_icons);
        }
        #endregion
    }
}
