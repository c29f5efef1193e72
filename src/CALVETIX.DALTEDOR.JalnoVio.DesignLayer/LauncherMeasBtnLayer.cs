/*
 * Defines the launcher's ShButton layers, each handing BtnBackImgLayer four background images
 * indexed by ButtonState. The measure and operation buttons use one image in every slot, so
 * hovering, pressing, focusing or disabling leaves their look unchanged. The close button reuses
 * its normal image for the disabled state, while the seven icon buttons carry a distinct image for
 * all four states. Each constructor fills its own array first and then calls SetBackImages, which
 * copies the references and throws ApplicationException only when the array length differs from
 * the ButtonState count.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
	/// <summary>런처 측정 버튼 UI 클래스.</summary>
	public class LauncherMeasBtnLayer : BtnBackImgLayer {
		#region 생성자.
		/// <summary>
		/// Local array sized to the four ButtonState values so the length check in SetBackImages
		/// passes.
		/// </summary>
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherMeasBtnLayer() {
			// The base constructor has already registered this name before this body runs.
			base.AddSupporControlType("ShButton");

			// All four states point at the same image, so the base handlers' swaps produce no
			// visible change.
			_backs[(int)ButtonState.Nomal] = ImgResource.lch_btn286149n;
			_backs[(int)ButtonState.Down] = ImgResource.lch_btn286149n;
			_backs[(int)ButtonState.Hover] = ImgResource.lch_btn286149n;
			_backs[(int)ButtonState.Disable] = ImgResource.lch_btn286149n;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>런처 조작 버튼 UI 클래스.</summary>
	public class LauncherOpBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherOpBtnLayer() {
			base.AddSupporControlType("ShButton");

			// As with the measure button, one image serves every state.
			_backs[(int)ButtonState.Nomal] = ImgResource.lch_btn11799n;
			_backs[(int)ButtonState.Down] = ImgResource.lch_btn11799n;
			_backs[(int)ButtonState.Hover] = ImgResource.lch_btn11799n;
			_backs[(int)ButtonState.Disable] = ImgResource.lch_btn11799n;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>런처 닫기 버튼 UI 클래스.</summary>
	public class LauncherCloseBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherCloseBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.lch_btn3232n;
			_backs[(int)ButtonState.Down] = ImgResource.lch_btn3232d;
			_backs[(int)ButtonState.Hover] = ImgResource.lch_btn3232h;
			// The normal image doubles as the disabled one. Because it is non-null, the base
			// EnabledChanged handler still replaces whatever image was showing.
			_backs[(int)ButtonState.Disable] = ImgResource.lch_btn3232n;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Icon-style launcher button with its own image for each of the four states.
	/// </summary>
	public class LauncherEasyIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherEasyIconBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico001n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico001d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico001h;
			// A distinct disabled image, which the base shows whenever Enabled becomes false.
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico001dis;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Same four-state pattern as LauncherEasyIconBtnLayer, with a different image set.
	/// </summary>
	public class LauncherManualIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherManualIconBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico002n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico002d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico002h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico002dis;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Four-state background set, built like the other launcher icon buttons.
	/// </summary>
	public class LauncherDxIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherDxIconBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico004n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico004d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico004h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico004dis;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Another launcher icon button with separate normal, pressed, hover and disabled images.
	/// </summary>
	public class LauncherDisperationIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherDisperationIconBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico003n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico003d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico003h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico003dis;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Follows the same fill-then-copy constructor pattern as its siblings.
	/// </summary>
	public class LauncherSimulationIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherSimulationIconBtnLayer() {
			base.AddSupporControlType("ShButton");
			
			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico005n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico005d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico005h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico005dis;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Launcher icon button whose four state slots are all distinct and non-null.
	/// </summary>
	public class LauncherConnectionIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherConnectionIconBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico006n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico006d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico006h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico006dis;

			this.SetBackImages(_backs);
		}
		#endregion
	}

	/// <summary>
	/// Last launcher icon button, built the same way as the others.
	/// </summary>
	public class LauncherOpIconBtnLayer : BtnBackImgLayer {
		#region 생성자.
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherOpIconBtnLayer() {
			base.AddSupporControlType("ShButton");

			_backs[(int)ButtonState.Nomal] = ImgResource.btn_ico007n;
			_backs[(int)ButtonState.Down] = ImgResource.btn_ico007d;
			_backs[(int)ButtonState.Hover] = ImgResource.btn_ico007h;
			_backs[(int)ButtonState.Disable] = ImgResource.btn_ico007dis;

			// The images must already be in place here. The base copies them, and its InitUI
			// applies the normal or disabled one according to Enabled.
			this.SetBackImages(_backs);
		}
		#endregion
	}
}
