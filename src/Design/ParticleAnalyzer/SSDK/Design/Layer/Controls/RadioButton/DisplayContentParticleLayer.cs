/*
 * Provides the four RadioState background images for an ShRadioButtonFlat to RadioBackImgLayer.
 * That base swaps the BackgroundImage on check, hover and enable changes, and the table is filled
 * once in the constructor.
 */
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 表示内容ラジオ粒度分布ボタンの背景画像設定を行うクラス
    /// </summary>
    public class DisplayContentParticleLayer : RadioBackImgLayer
    {
        #region 変数定義
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public DisplayContentParticleLayer()
        {
            this.AddSupporControlType("ShRadioButtonFlat");

            _backs[(int)RadioState.UnChecked] = ImgResource.btnc13127n;
            _backs[(int)RadioState.Checked] = ImgResource.btnc13127d;
            _backs[(int)RadioState.Hover] = ImgResource.btnc13127h;
            // Disabled repeats the UnChecked resource, so disabled and unselected buttons share
            // one image.
            _backs[(int)RadioState.Disabled] = ImgResource.btnc13127n;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
