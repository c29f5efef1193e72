/*
 * Gives BtnBackImgLayer four state background images for a ShButton, and declares
 * AdjustButtonLayer as a plain subclass of LightBlueW140H21BtnLayer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
	/// <summary>블랭크 측정 버튼 UI 클래스.</summary>
	public class MeasBlankButtonLayer : BtnBackImgLayer
    {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public MeasBlankButtonLayer() {
			base.AddSupporControlType("ShButton");
			_backs[(int)ButtonState.Nomal] = ImgResource.btn14054n;
			_backs[(int)ButtonState.Down] = ImgResource.btn14054d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn14054h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn14054da;

			// Copied into the base array by position.
			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Takes its images from LightBlueW140H21BtnLayer, not from the class above.
	/// </summary>
	public class AdjustButtonLayer : LightBlueW140H21BtnLayer {
	}
}
