/*
 * Gives BtnBackImgLayer per-state background images for a ShButton, reusing the normal image for
 * the disabled state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
	/// <summary>측정 버튼 UI 클래스.</summary>
	public class MeasButtonLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public MeasButtonLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btnm14054n;
			_backs[(int)ButtonState.Down] = ImgResource.btnm14054d;
			_backs[(int)ButtonState.Hover] = ImgResource.btnm14054h;
			// This entry is non-null, so disabling the button switches back to the normal image
			// rather than keeping the last hover or pressed one.
			_backs[(int)ButtonState.Disable] = ImgResource.btnm14054n;

			this.SetBackImages(_backs);
		}
        #endregion
	}
}
