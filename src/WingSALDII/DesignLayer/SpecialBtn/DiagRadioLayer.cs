/*
 * Supplies four flat radio-button images, for the unchecked, checked, hover and disabled states,
 * to RadioBackImgLayer and registers the ShRadioButtonFlat control type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 詳細設定画面上部のXRawDataOutputRdo.
    /// </summary>
    public class DiagRadioLayer : RadioBackImgLayer
    {

        #region メンバ変数
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioBackImgLayer.RadioState)).Length];
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagRadioLayer()
            :base()
        {
            AddSupporControlType("ShRadioButtonFlat");

            _backs[(int)RadioBackImgLayer.RadioState.UnChecked] = ImgResource.btn14027n;   // off
            _backs[(int)RadioBackImgLayer.RadioState.Checked] = ImgResource.btn14027cd; // on
            _backs[(int)RadioBackImgLayer.RadioState.Hover] = ImgResource.btn14027h;  // focus
            _backs[(int)RadioBackImgLayer.RadioState.Disabled] = ImgResource.btn14027da; // selectfocus
            // Passes this layer's own array, whose slots were filled by casting RadioState members
            // to int, so the image order follows that enum's values.
            SetBackImages(_backs);
        }
        #endregion
    }
}
