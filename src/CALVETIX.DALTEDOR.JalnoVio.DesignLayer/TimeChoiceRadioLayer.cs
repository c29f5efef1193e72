/*
 * Supplies a flat radio button's images to RadioBackImgLayer, one bitmap each for the unchecked,
 * checked, hover and disabled states, loaded from the resource images in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// TimeChoiceRadioLayer
    /// </summary>
    public class TimeChoiceRadioLayer : RadioBackImgLayer
    {
        #region メンバ変数
        /// <summary>
        /// Sized to the number of RadioState members, with each slot indexed by casting the
        /// matching member to int.
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioBackImgLayer.RadioState)).Length];

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 既定値を使用して初期化するコンストラクタ
        /// </summary>
        public TimeChoiceRadioLayer()
            : base()
        {
            // ボタンを追加
            AddSupporControlType("ShRadioButtonFlat");

            // ボタンイメージを設定
            _backs[(int)RadioBackImgLayer.RadioState.UnChecked] = ImgResource.btn_time_nomal; // off
            _backs[(int)RadioBackImgLayer.RadioState.Checked] = ImgResource.btn_time_press; // on
            _backs[(int)RadioBackImgLayer.RadioState.Hover] = ImgResource.btn_time_over;  // focus
            _backs[(int)RadioBackImgLayer.RadioState.Disabled] = ImgResource.btn_time_disable; // select and focus
            // イメージ名を登録
            SetBackImages(_backs);
        }
        #endregion
    }
}
