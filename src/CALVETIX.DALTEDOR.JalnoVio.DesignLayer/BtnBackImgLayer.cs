using System;
using System.Windows.Forms;
using System.Drawing;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer {
    /// <summary>
    /// 버튼 배경 이미지 관련 UI 정의 클래스.
    /// </summary>
    public class BtnBackImgLayer : BaseLayerImpl {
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

        /// <summary>버튼 배경 이미지 컬렉션.</summary>
		private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ButtonState)).Length];
        #endregion

        #region 생성자.
        /// <summary>생성자.</summary>
        public BtnBackImgLayer() {
			// ShButton is the control type key this layer applies to. The derived button layers
			// register the same key again in their own constructors.
			this.AddSupporControlType("ShButton");
		}
        #endregion

        #region 메소드.
        /// <summary>컨트롤 UI 초기화.</summary>
        /// <param name="control">컨트롤.</param>
        protected override void InitUI(Control control) {
			// Controls that are not Buttons are left untouched. The mouse and focus handlers below
			// also return early for any other sender.
			Button btn = control as Button;
			if(btn == null) {
				return;
			}

			// A flat style with a zero border and transparent down and over colours keeps the
			// framework from tinting the button. Only the state images change its look.
			btn.FlatStyle = FlatStyle.Flat;
			btn.BackColor = Color.Transparent;
			btn.FlatAppearance.BorderSize = 0;
			// Center does not scale the image, so each state image is drawn at its own pixel size.
			btn.BackgroundImageLayout = ImageLayout.Center;
			btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			
			// These handlers swap BackgroundImage for the image of the current state. All of them
			// share this instance's _backs array and its single _mouseDown flag.
			btn.MouseEnter += new EventHandler(btn_MouseEnter);
			btn.MouseMove += new MouseEventHandler(btn_MouseMove);
			btn.MouseDown += new MouseEventHandler(btn_MouseDown);
			btn.MouseUp += new MouseEventHandler(btn_MouseUp);
			btn.MouseLeave += new EventHandler(btn_MouseLeave);
			btn.GotFocus += new EventHandler(btn_GotFocus);
			btn.LostFocus += new EventHandler(btn_LostFocus);
			btn.EnabledChanged += new EventHandler(btn_EnabledChanged);

			// 초기 이미지 설정.
			this.btn_EnabledChanged(control, null);
		}

		/// <summary>버튼 배경 이미지 컬렉션 셋팅.</summary>
		/// <param name="BackImages">버튼 배경 이미지 컬렉션.</param>
		protected void SetBackImages(Bitmap[] BackImages) {
			// The array needs exactly one entry per ButtonState value, which is four with the
			// current enum. Any other length throws ApplicationException, and a null array throws
			// NullReferenceException here.
			if(BackImages.Length != _backs.Length) {
				throw new ApplicationException();
			}

			// Entries are copied into this layer's own array, so later changes to slots of the
			// caller's array have no effect. Null entries are stored as given.
			for(int IndexNo = 0; IndexNo < BackImages.Length; IndexNo++) {
				_backs[IndexNo] = BackImages[IndexNo];
			}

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
        #endregion

        #region 이벤트.

        /// <summary>버튼 컨트롤 이용바뀜.</summary>
        /// <param name="sender">개체.</param>
        /// <param name="e">이벤트 데이터.</param>
        private void btn_EnabledChanged(object sender, EventArgs e) {
            Button btn = sender as Button;
            if(btn == null) {
                return;
            }

            // 이용 불가 시.
            if(!btn.Enabled && _backs[(int)ButtonState.Disable] != null) {
                // A null Disable image leaves the current image in place while disabled, instead
                // of blanking the button.
                btn.BackgroundImage = _backs[(int)ButtonState.Disable];
            }

            // 이용 가능 시.
            if(btn.Enabled) {
                btn.BackgroundImage = _backs[(int)ButtonState.Nomal];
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

			btn.BackgroundImage = _backs[(int)ButtonState.Nomal];
		}

		/// <summary>버튼 포커스 진입.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_GotFocus(object sender, EventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

			btn.BackgroundImage = _backs[(int)ButtonState.Hover];
		}
			
		/// <summary>버튼 마우스 진입.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseEnter(object sender, EventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

			btn.BackgroundImage = _backs[(int)ButtonState.Hover];
		}

		/// <summary>버튼 마우스 이동.</summary>
		/// <param name="sender">개체.</param>
		/// <param name="e">이벤트 데이터.</param>
		private void btn_MouseMove(object sender, MouseEventArgs e) {
			Button btn = sender as Button;
			if(btn == null) {
				return;
			}

            // MouseEventArgs coordinates are client-relative. While the left button is held the
            // button keeps mouse capture, so moves outside still arrive and show Normal. Moving
            // back in shows Down again.
            if(btn.ClientRectangle.Contains(e.X, e.Y)) {
				btn.BackgroundImage = (_mouseDown)? _backs[(int)ButtonState.Down] : _backs[(int)ButtonState.Hover];
            }
            else {
				btn.BackgroundImage = _backs[(int)ButtonState.Nomal];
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

            // Only the left button drives the pressed image. Other buttons change neither the
            // image nor _mouseDown.
            if(e.Button != MouseButtons.Left) {
                return;
            }

            _mouseDown = true;

			btn.BackgroundImage = _backs[(int)ButtonState.Down];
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
                // Disabled buttons keep the image EnabledChanged chose. Otherwise the button shows
                // Hover while it still holds capture, and Normal if it does not.
                btn.BackgroundImage = (btn.Capture)? _backs[(int)ButtonState.Hover] : _backs[(int)ButtonState.Nomal];
            }

            // This is cleared after the image is chosen, so later moves show Hover rather than
            // Down.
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

			// Leaving a disabled button keeps the Disable image set by EnabledChanged.
			if(!btn.Enabled) {
				return;
			}

			// A focused button keeps the Hover image after the mouse leaves, matching what
			// GotFocus sets.
			btn.BackgroundImage = (btn.Focused)? _backs[(int)ButtonState.Hover] : _backs[(int)ButtonState.Nomal];
        }
        #endregion
    }
}
