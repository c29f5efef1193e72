/*
 * Supplies the background images for an ShButton to the BtnBackImgLayer base. The constructor
 * fills one bitmap per ButtonState and hands the array to SetBackImages once, at construction
 * time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WingSALD_II.Images.Properties;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 共通ダイヤログ小ボタンの背景レイヤ
    /// </summary>
    public class CommonBtnBackImgLayer : BtnBackImgLayer
    {
        #region 変数定義
        /// <summary>
        /// Sized by the number of ButtonState values, so every state cast to int is a valid index.
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public CommonBtnBackImgLayer()
        {
            this.AddSupporControlType("ShButton");

            _backs[(int)ButtonState.Nomal] = ImgResource.btn8021n;
            _backs[(int)ButtonState.Hover] = ImgResource.btn8021h;
            _backs[(int)ButtonState.Down] = ImgResource.btn8021d;
            _backs[(int)ButtonState.Disable] = ImgResource.btn8021da;

            this.SetBackImages(_backs);
        }
        #endregion
    }
}
