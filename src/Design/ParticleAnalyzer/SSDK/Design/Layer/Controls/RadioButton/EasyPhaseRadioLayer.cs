/*
 * Gives an ShRadioButtonFlat its four RadioState background images, passed to RadioBackImgLayer
 * through SetBackImages in the constructor.
 */
using System;
using System.Drawing;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 計測条件イージーフェーズ用ラジオボタン背景画像設定クラス
    /// </summary>
    public class EasyPhaseRadioLayer : RadioBackImgLayer
    {
        #region 変数定義
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public EasyPhaseRadioLayer()
        {
            this.AddSupporControlType("ShRadioButtonFlat");

            // Reuses the btn8021 resources of CommonBtnBackImgLayer in other slots. Its Disable
            // image serves as both UnChecked and Disabled, and its normal image serves as Hover.
            _backs[(int)RadioState.UnChecked] = ImgResource.btn8021da;
            _backs[(int)RadioState.Checked] = ImgResource.btn8021d;
            _backs[(int)RadioState.Hover] = ImgResource.btn8021n;
            _backs[(int)RadioState.Disabled] = ImgResource.btn8021da;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
