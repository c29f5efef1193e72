/*
 * Gives BtnBackImgLayer a set of four state background images for a ShButton. The base handlers
 * pick from them as the button is hovered, pressed, focused or disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>샘플러 버튼 UI 클래스.</summary>
    public class SampllerBtnBackImgLayer : BtnBackImgLayer
    {
        #region 필드.

        /// <summary>버튼 배경 이미지 컬렉션.</summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region 생성자.

        /// <summary>생성자.</summary>
        public SampllerBtnBackImgLayer()
        {
			base.AddSupporControlType("ShButton");
			_backs[(int)ButtonState.Nomal] = ImgResource.btn14027n;
			_backs[(int)ButtonState.Down] = ImgResource.btn14027d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn14027h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn14027da;

			// Must come after the array is filled, because the base copies the entries only at
			// this call.
			this.SetBackImages(_backs);
        }
        #endregion
    }
}
