/*
 * Gives BtnBackImgLayer separate normal, pressed, hover and disabled background images for a
 * ShButton.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>취소 버튼 UI 클래스.</summary>
    public class CMCancelBtnLayer : BtnBackImgLayer {
		#region 필드.

		/// <summary>버튼 배경 이미지 컬렉션.</summary>
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
		#endregion

		#region 생성자.

		/// <summary>생성자.</summary>
		public CMCancelBtnLayer()
        {
			// This is the same type name the base constructor already registered.
			base.AddSupporControlType("ShButton");
			_backs[(int)ButtonState.Nomal] = ImgResource.btn_stop_nomal;
			_backs[(int)ButtonState.Down] = ImgResource.btn_stop_press;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_stop_over;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_stop_disable;

			// Must follow the four assignments, because SetBackImages copies references at call
			// time. Its length check passes because both arrays are sized from ButtonState.
			this.SetBackImages(_backs);
        }
        #endregion
    }
}
