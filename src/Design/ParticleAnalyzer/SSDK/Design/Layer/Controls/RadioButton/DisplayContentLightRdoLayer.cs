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
    /// 表示内容ラジオ光散乱ボタンの背景画像設定を行うクラス
    /// </summary>
    public class DisplayContentLightRdoLayer : RadioBackImgLayer
    {
        #region 変数定義
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public DisplayContentLightRdoLayer()
        {
            this.AddSupporControlType("ShRadioButtonFlat");

            _backs[(int)RadioState.UnChecked] = ImgResource.btnc10227n;
            _backs[(int)RadioState.Checked] = ImgResource.btnc10227d;
            _backs[(int)RadioState.Hover] = ImgResource.btnc10227h;
            // Disabled takes the UnChecked resource, so a disabled button is drawn like an
            // unselected one.
            _backs[(int)RadioState.Disabled] = ImgResource.btnc10227n;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
