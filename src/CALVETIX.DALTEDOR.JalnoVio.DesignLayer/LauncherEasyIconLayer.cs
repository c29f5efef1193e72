/*
 * Supplies per-state icons to BtnIconImgLayer for two ShButton variants. The base sets these as
 * the button's Image (foreground) rather than its background. The Disable slot reuses the normal
 * icon, so a disabled button looks like an idle one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using WingSALD_II.Images.Properties;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
	/// <summary>런처 간편 아이콘 UI 클래스.</summary>
	public class LauncherEasyIconLayer : BtnIconImgLayer {
		#region 생성자.

		/// <summary>버튼 아이콘 이미지 컬렉션.</summary>
		private Bitmap[] _icons = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherEasyIconLayer() {
			this.AddSupporControlType("ShButton");
			_icons[(int)ButtonState.Nomal] = ImgResource.ico001n;
			_icons[(int)ButtonState.Down] = ImgResource.ico001d;
			_icons[(int)ButtonState.Hover] = ImgResource.ico001h;
			// Because this entry is non-null, the base EnabledChanged handler installs it when the
			// button is disabled instead of leaving the previous icon.
			_icons[(int)ButtonState.Disable] = ImgResource.ico001n;

			this.SetBackImages(_icons);
		}
		#endregion
	}

	/// <summary>런처 매뉴얼 아이콘 UI 클래스.</summary>
	public class LauncherManualIconLayer : BtnIconImgLayer {
		#region 생성자.

		/// <summary>버튼 아이콘 이미지 컬렉션.</summary>
		private Bitmap[] _icons = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];

		/// <summary>생성자.</summary>
		public LauncherManualIconLayer() {
			this.AddSupporControlType("ShButton");
			_icons[(int)ButtonState.Nomal] = ImgResource.ico002n;
			_icons[(int)ButtonState.Down] = ImgResource.ico002d;
			_icons[(int)ButtonState.Hover] = ImgResource.ico002h;
			_icons[(int)ButtonState.Disable] = ImgResource.ico002n;

			// Copied into the base icon array; the base InitUI shows the Nomal entry at once.
			this.SetBackImages(_icons);
		}
		#endregion
	}
}
