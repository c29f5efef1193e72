using System;
using System.Windows.Forms;
using System.Drawing;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
    /// <summary>
    /// 버튼 아이콘 이미지 관련 UI 정의 클래스.
    /// </summary>
    public class BtnIconImgLayer : BaseLayerImpl {
        #region 필드.

        /// <summary>버튼 상태.</summary>
        protected enum ButtonState {
            /// <summary>기본.</summary>
            Nomal = 0,
            /// <summary>눌림.</summary>
            Down,
            /// <summary>호버.</summary>
            Hover,
            /// <summary>비활성.</summary>
            Disable,
        }

        /// <summary>마우스다운 상태.</summary>
        private bool _mouseDown = false;

        /// <summary>버튼 아이콘 이미지 컬렉션.</summary>
        private Bitmap[] _icons = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region 생성자.

        /// <summary>생성자.</summary>
        public BtnIconImgLayer() {
			// This is the same control type key as BtnBackImgLayer. The derived icon layers
			// register it again.
			this.AddSupporControlType("ShButton");
		}
        #endregion

        #region 메소드.

        /// <summary>컨트롤 UI 초기화.</summary>
        /// <param name="control">컨트롤.</param>
        protected override void InitUI(Control control) {
			// Unlike BtnBackImgLayer, this layer keeps the button's style and colours. It swaps
			// the foreground Image instead of BackgroundImage.
			Button btn = control as Button;
			if(btn == null) {
				return;
			}

			btn.MouseEnter += new EventHandler(btn_MouseEnter);
			btn.MouseMove += new MouseEventHandler(btn_MouseMove);
			btn.MouseDown += new MouseEventHandler(btn_MouseDown);
			btn.MouseUp += new MouseEventHandler(btn_MouseUp);
			btn.MouseLeave += new EventHandler(btn_MouseLeave);
			btn.GotFocus += new EventHandler(btn_GotFocus);
			btn.LostFocus += new EventHandler(btn_LostFocus);
			btn.EnabledChanged += new EventHandler(btn_EnabledChanged);

            // The first image is always Normal, even for a button that starts disabled. The
            // Disable icon appears only once Enabled changes afterwards.
            btn.Image = _icons[(int)ButtonState.Nomal];
		}

		/// <summary>버튼 컨트롤 이용바뀜.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_EnabledChanged(object sender, EventArgs e) {
            Button btn = sender as Button;
            if(btn == null) {
                return;
            }

            // 이용 불가 시.
            if(!btn.Enabled && _icons[(int)ButtonState.Disable] != null) {
                // A null Disable icon leaves the current icon shown while disabled.
                btn.Image = _icons[(int)ButtonState.Disable];
            }
 
            // 이용 가능 시.
            if(btn.Enabled) {
                btn.Image = _icons[(int)ButtonState.Nomal];
            }
		}

		/// <summary>버튼 포커스 벗어남.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_LostFocus(object sender, EventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

			btn.Image = _icons[(int)ButtonState.Nomal];
		}

		/// <summary>버튼 포커스 진입.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_GotFocus(object sender, EventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

			btn.Image = _icons[(int)ButtonState.Hover];
		}

        /// <summary>컨트롤 UI CoustomPaint.</summary>
        /// <param name="graphics">그래픽스.</param>
        /// <param name="control">컨트롤.</param>
        protected override void PaintUI(Graphics graphics, Control control) {
            Button button = control as Button;
            if(button == null) {
                return;
            }
        }

		/// <summary>버튼 아이콘 이미지 컬렉션 셋팅.</summary>
		/// <param name="BackImages">버튼 아이콘 이미지 컬렉션.</param>
		protected void SetBackImages(Bitmap[] BackImages) {
			// Despite its name, this fills the icon array. The length must equal the ButtonState
			// count, four now, or ApplicationException is thrown.
			if(BackImages.Length != _icons.Length) {
				throw new ApplicationException();
			}

			// Entries are copied, so later slot changes in the caller's array are not seen. Null
			// entries are kept.
			for(int IndexNo = 0; IndexNo < BackImages.Length; IndexNo++) {
				_icons[IndexNo] = BackImages[IndexNo];
			}

		}
		#endregion

		#region 이벤트.

		/// <summary>버튼 마우스 진입.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseEnter(object sender, EventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

			btn.Image = _icons[(int)ButtonState.Hover];
		}

		/// <summary>버튼 마우스 이동.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseMove(object sender, MouseEventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

            // Coordinates are client-relative, and capture keeps moves arriving while the left
            // button is held outside.
            if(btn.ClientRectangle.Contains(e.X, e.Y)) {
				btn.Image = (_mouseDown)? _icons[(int)ButtonState.Down] : _icons[(int)ButtonState.Hover];
            }
            else {
				btn.Image = _icons[(int)ButtonState.Nomal];
            }
			
        }

		/// <summary>버튼 마우스 누름.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseDown(object sender, MouseEventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

            // Only the left button sets _mouseDown and the Down icon.
            if(e.Button != MouseButtons.Left) {
                return;
            }

            _mouseDown = true;

			btn.Image = _icons[(int)ButtonState.Down];
        }

		/// <summary>버튼 마우스 뗌.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseUp(object sender, MouseEventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

			if(e.Button != MouseButtons.Left) {
                return;
            }

            if(btn.Enabled) {
                // Disabled buttons keep their Disable icon. Holding capture gives Hover, and
                // otherwise the icon is Normal.
                btn.Image = (btn.Capture)? _icons[(int)ButtonState.Hover] : _icons[(int)ButtonState.Nomal];
            }

            // This is cleared after the icon is chosen, so later moves show Hover.
            _mouseDown = false;
        }

		/// <summary>버튼 마우스 이탈.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseLeave(object sender, EventArgs e) {
			Button btn = sender as Button; 
			if(btn == null) {
				return;
			}

			// Disabled buttons keep the icon set by EnabledChanged.
			if(!btn.Enabled) {
				return;
			}

			// Unlike BtnBackImgLayer, focus is ignored here. Leaving always shows Normal, even on
			// a focused button.
			btn.Image = _icons[(int)ButtonState.Nomal];
        }
		#endregion
	}
}
