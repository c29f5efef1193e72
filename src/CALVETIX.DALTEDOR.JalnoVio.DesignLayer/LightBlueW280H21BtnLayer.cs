/*
 * Gives BtnBackImgLayer a distinct background image for each of the four button states of a
 * ShButton.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
    /// <summary>연한 파랑 버튼 UI 클래스(가로280, 세로21 픽셀).</summary>
    public class LightBlueW280H21BtnLayer : BtnBackImgLayer {
        #region 생성자.
        /// <summary>버튼 배경 이미지 컬렉션.</summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

        /// <summary>생성자.</summary>
        public LightBlueW280H21BtnLayer() {
			base.AddSupporControlType("ShButton");
			_backs[(int)ButtonState.Nomal] = ImgResource.btn28021n;
			_backs[(int)ButtonState.Down] = ImgResource.btn28021d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn28021h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn28021da;

			// Copying happens only here, so the array must be complete beforehand. A missing entry
			// would leave that state's slot null in the base.
			this.SetBackImages(_backs);
        }
        #endregion
    }
}
