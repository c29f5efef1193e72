/*
 * Provides the four RadioState background images for an ShRadioButtonFlat to RadioBackImgLayer.
 * That base changes the BackgroundImage on check, hover and enable events, and the table is filled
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
    /// 表示形態ラジオボタンの背景画像設定を行うクラス
    /// </summary>
    public class DisplayStyleRadioLayer : RadioBackImgLayer
    {
        #region 変数定義
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public DisplayStyleRadioLayer()
        {
            this.AddSupporControlType("ShRadioButtonFlat");

            _backs[(int)RadioState.UnChecked] = ImgResource.btns14020n;
            _backs[(int)RadioState.Checked] = ImgResource.btns14020d;
            _backs[(int)RadioState.Hover] = ImgResource.btns14020h;
            // Disabled shares the UnChecked resource, so a disabled button matches an unselected
            // one.
            _backs[(int)RadioState.Disabled] = ImgResource.btns14020n;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
