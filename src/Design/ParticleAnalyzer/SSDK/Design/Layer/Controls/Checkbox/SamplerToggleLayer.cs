/*
 * Defines two ShCheckBox toggle skins, one full-width and one half-width. Each constructor passes
 * four images to ToggleCheckBackImgLayer through SetBackImages. From then on, the base swaps the
 * check box's BackgroundImage on check, hover, focus and enable changes.
 */
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// サンプラトグルボタンの背景レイヤ
    /// </summary>
    public class SamplerToggleLayer : ToggleCheckBackImgLayer
    {
        #region 変数定義
        /// <summary>
        /// Must match the base table's length, because SetBackImages throws ApplicationException on
        /// any other length.
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ToggleState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public SamplerToggleLayer()
        {
            this.AddSupporControlType("ShCheckBox");

            // Slots follow ToggleState order: Off, On, Hover, Disable, which are indices 0 to 3.
            _backs[(int)ToggleState.Off] = ImgResource.btn14027n;
            _backs[(int)ToggleState.On] = ImgResource.btn14027cd;
            _backs[(int)ToggleState.Hover] = ImgResource.btn14027h;
            _backs[(int)ToggleState.Disable] = ImgResource.btn14027da;

            this.SetBackImages(_backs);
        }
        #endregion
    }

    /// <summary>
    /// サンプラトグルボタン(半幅)の背景レイヤ
    /// </summary>
    public class SamplerHalfWidthToggleLayer : ToggleCheckBackImgLayer
    {
        #region 変数定義
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ToggleState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public SamplerHalfWidthToggleLayer()
        {
            this.AddSupporControlType("ShCheckBox");

            // Uses the same slot layout as the full-width layer, with the btn6827 resources
            // instead.
            _backs[(int)ToggleState.Off] = ImgResource.btn6827n;
            _backs[(int)ToggleState.On] = ImgResource.btn6827cd;
            _backs[(int)ToggleState.Hover] = ImgResource.btn6827h;
            _backs[(int)ToggleState.Disable] = ImgResource.btn6827da;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
