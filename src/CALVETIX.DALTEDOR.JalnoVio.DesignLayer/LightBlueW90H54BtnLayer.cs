/*
 * Provides four state background images to BtnBackImgLayer. ExecTaskButtonLayer shares them by
 * inheriting this class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
    /// <summary>연한 파랑 버튼 UI 클래스(가로90, 세로54 픽셀).</summary>
    public class LightBlueW90H54BtnLayer : BtnBackImgLayer {
        #region 필드.

        /// <summary>버튼 배경 이미지 컬렉션.</summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region 생성자.

        /// <summary>생성자.</summary>
        public LightBlueW90H54BtnLayer() {
			base.AddSupporControlType("ShButton");
			_backs[(int)ButtonState.Nomal] = ImgResource.btn9054n;
			_backs[(int)ButtonState.Down] = ImgResource.btn9054d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn9054h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn9054da;

			// Runs after the assignments so the base receives all four images.
			this.SetBackImages(_backs);
        }
        #endregion
    }

	/// <summary>
	/// Empty subclass. Construction runs the parent constructor, so it gets the same images and
	/// handlers.
	/// </summary>
	public class ExecTaskButtonLayer : LightBlueW90H54BtnLayer {

	}
}
