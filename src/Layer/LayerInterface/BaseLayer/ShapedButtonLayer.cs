/*
 * Makes a ButtonBase control look like a shaped button: a rounded rectangle, an ellipse or a left
 * or right half-ellipse, with gradient borders and surfaces, its text and an optional icon. InitUI
 * binds the control, copies the default colours into five state sets (up, enter, down, disabled,
 * plus the working copy), builds the clip region, outline paths, shadow path and brushes, and
 * subscribes to the control's size, mouse, enabled and back-colour events. Those events choose
 * which colour set becomes _drawColors, rebuild the brushes from it and invalidate. PaintUI then
 * draws the background, the shape, the text and the icon in that order, and draws nothing when the
 * style is Nomal. Most setters dereference _ownerCtrl, so InitUI must have run with a ButtonBase
 * before they are used.
 */
#region Using

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    ///        独自の形をしたボタンのデザインを定義するクラスです。
    /// </summary>
    [Serializable()]
    public class ShapedButtonLayer:LayerInterface.Interface.BaseLayerImpl
    {

#region レイヤの構成要素

        /// <summary>
        /// Default colour set filled by the static constructor. ButtonColors is a struct, so
        /// InitializeColors hands each state set its own copy, and later edits to one state never
        /// reach INIT_COLORS or the other states.
        /// </summary>
        private static readonly ButtonColors INIT_COLORS;

        /// <summary>
        /// The button this layer draws on. It stays null until InitUI receives a ButtonBase, and
        /// PaintUI rebinds it to whichever control is being painted.
        /// </summary>
        private ButtonBase _ownerCtrl;

        /// <summary>
        ///     実際に描画する際に使用するカラー
        /// </summary>
        private ButtonColors _drawColors;

        /// <summary>
        ///     マウスUp時に描画するカラー
        /// </summary>
        private ButtonColors _upColors;

        /// <summary>
        ///     マウスEnter時に描画するカラー
        /// </summary>
        private ButtonColors _enterColors;

        /// <summary>
        ///     マウスDown時に描画するカラー
        /// </summary>
        private ButtonColors _downColors;

        /// <summary>
        ///     ボタンのマウスが非活性時に描画するカラー
        /// </summary>
        private ButtonColors _disabledColors;

        /// <summary>
        ///     ボタンのスタイル
        /// </summary>
        private ShapeStyle _shapeStyle;

        /// <summary>
        ///     ボタンの背景を描画するブラシ
        /// </summary>
        private SolidBrush _backBrush;

#region 各描画に使用するコンポーネント

        /// <summary>
        ///     ボタンの外形を定義するソリッドパス
        /// </summary>
        private GraphicsPath _outerPath;

        /// <summary>
        ///     ボタンの外形の線を描画するペン
        /// </summary>
        private Pen _outerPen;

        /// <summary>
        ///     ボタンの外形の影を描画するための楕円状のパス
        /// </summary>
        private GraphicsPath _outerShadowGradationPath;

        /// <summary>
        ///     ボタンの外形の影を描画するブラシ
        /// </summary>
        private PathGradientBrush _outerBrush;

        /// <summary>
        ///     ボタンの内形を定義するソリッドパス
        /// </summary>
        private GraphicsPath _innerPath;

        /// <summary>
        ///     ボタンの内形の線を描画するペン
        /// </summary>
        private Pen _innerPen;

        /// <summary>
        ///     外形の線のペンが使うブラシ（ペンが使う間は破棄しない）
        /// </summary>
        private LinearGradientBrush _outerPenBrush;

        /// <summary>
        ///     内形の線のペンが使うブラシ（ペンが使う間は破棄しない）
        /// </summary>
        private LinearGradientBrush _innerPenBrush;
          
        /// <summary>
        ///     ボタンの内形の影を描画するブラシ
        /// </summary>
        private LinearGradientBrush _innerBrush;

#endregion

#region テキストの描画に使うコンポーネント

        /// <summary>
        ///     テキストを中央寄せするかどうか。
        ///     このプロパティがTrueの場合、TextAlignの値を無視してアイコンを基準に
        ///     テキストを中央に表示する
        /// </summary>
        private bool _autoTextAlign;

        /// <summary>
        ///     テキストの表示位置のピクセル単位のインデント
        /// </summary>
        private Point _textIndent;

        /// <summary>
        ///     クリック時にテキストを下げるピクセル単位のインデント
        /// </summary>
        private int _textClickIndent;

        /// <summary>
        ///     テキストのブラシ
        /// </summary>
        private SolidBrush _textBrush;

        /// <summary>
        ///     ボタンのテキスト描画に使用するフォーマット
        /// </summary>
        private StringFormat _textFormat;

        /// <summary>
        ///     マウスオーバー時、太字にするかどうか
        /// </summary>
        private bool _boldText;
#endregion

#region アイコンの描画に使用するコンポーネント

        /// <summary>
        ///     表示に使用する内部アイコン画像
        /// </summary>
        private Bitmap _displayIcon;

        /// <summary>
        ///     ボタンに設定されたアイコン画像
        /// </summary>
        private Bitmap _sourceIcon;

        /// <summary>
        ///     アイコンの表示位置のピクセル単位のインデント
        /// </summary>
        private Point _iconLocation;

        /// <summary>
        ///     アイコンの表示位置のピクセル単位のインデント
        /// </summary>
        private Point _iconIndent;

        /// <summary>
        ///     アイコンのサイズを指定するかどうか。
        /// </summary>
        private bool _autoIconSize;

        /// <summary>
        ///     アイコンのサイズ
        /// </summary>
        private Size _iconSize;

#endregion

        /// <summary>
        ///     外面のピクセル幅
        /// </summary>
        private int _outerWidth = 10;

        /// <summary>
        ///     角丸四角形の場合の四角形の角の半径
        /// </summary>
        private int _roundOffRadius = 5;

        /// <summary>
        ///     マウスがボタンの上にのっているかどうか
        /// </summary>
        private bool _mouseOver;

        /// <summary>
        ///     マウスでボタンがクリックされたかどうか
        /// </summary>
        private bool _mouseDown;

#endregion

#region パブリックデータ

        /// <summary>
        ///     ボタンの上部分が描画されるときの内側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン内側の線の上側の色です")]
        public Color UpInnerBorderTopColor
        {
            get
            {
                return _upColors.InnerBorderTop;
            }
            // Every Up* colour setter follows the same pattern: store the value, make the up set
            // the displayed set, rebuild the brushes and repaint.
            set
            {
                // An unchanged value returns early, which avoids rebuilding four brushes and a
                // repaint.
                if (value == _upColors.InnerBorderTop)
                {
                    return;
                }

                // _upColors is a struct field, so assigning its member changes the stored set in
                // place rather than a temporary copy.
                _upColors.InnerBorderTop = value;
                // The displayed set is replaced by a copy of the up set even if the pointer is
                // over the button or pressing it. The edit shows at once, and the hover or down
                // colours come back at the next mouse event.
                _drawColors = _upColors;
                // The pens and brushes are built from _drawColors, so they have to be rebuilt
                // after the copy or the old colours would keep painting.
                UpdateShapedBrushes();
                
                // This dereferences _ownerCtrl without a check, so this setter needs InitUI to
                // have run first.
                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの内側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン内側の線の下側の色です")]
        public Color UpInnerBorderBottomColor
        {
            get
            {
                return _upColors.InnerBorderBottom;
            }
            set
            {
                if (value == _upColors.InnerBorderBottom)
                {
                    return;
                }

                // Both inner border colours feed _innerPenBrush, the vertical gradient that
                // UpdateShapedBrushes builds for _innerPen.
                _upColors.InnerBorderBottom = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの外側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン外側の線の上側の色です")]
        public Color UpOuterBorderTopColor
        {
            get
            {
                return _upColors.OuterBorderTop;
            }
            set
            {
                if (value == _upColors.OuterBorderTop)
                {
                    return;
                }

                // The outer border colours feed _outerPenBrush, which strokes _outerPath on top of
                // everything else.
                _upColors.OuterBorderTop = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの外側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン外側の線の下側の色です")]
        public Color UpOuterBorderBottomColor
        {
            get
            {
                return _upColors.OuterBorderBottom;
            }
            set
            {
                if (value == _upColors.OuterBorderBottom)
                {
                    return;
                }

                _upColors.OuterBorderBottom = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();

                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの内側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン内側の面の上側の色です")]
        public Color UpInnerSurfaceTopColor
        {
            get 
            {
                return _upColors.InnerSurfaceTop;
            }
            set
            {
                if (value == _upColors.InnerSurfaceTop)
                {
                    return;
                }

                // The inner surface colours become the top and bottom of _innerBrush, which fills
                // _innerPath.
                _upColors.InnerSurfaceTop = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの内側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン内側の面の下側の色です")]
        public Color UpInnerSurfaceBottomColor
        {
            get
            {
                return _upColors.InnerSurfaceBottom;
            }
            set
            {
                if (value == _upColors.InnerSurfaceBottom)
                {
                    return;
                }

                _upColors.InnerSurfaceBottom = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                // Unlike its neighbours, this setter checks for null. UpdateShapedBrushes also
                // returns early without an owner, so this property can be set before InitUI.
                if(_ownerCtrl != null)
                {
                    _ownerCtrl.Invalidate();
                }

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの外側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン外側の面の上側の色です")]
        public Color UpOuterSurfaceTopColor
        {
            get
            {
                return _upColors.OuterSurfaceTop;
            }
            set
            {
                if (value == _upColors.OuterSurfaceTop)
                {
                    return;
                }

                // The outer surface colours go to the PathGradientBrush built on the six-point
                // shadow path, not to a linear gradient.
                _upColors.OuterSurfaceTop = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときの外側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のボタン外側の面の下側の色です")]
        public Color UpOuterSurfaceBottomColor
        {
            get
            {
                return _upColors.OuterSurfaceBottom;
            }
            set
            {
                if (value == _upColors.OuterSurfaceBottom)
                {
                    return;
                }

                _upColors.OuterSurfaceBottom = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの上部分が描画されるときのテキストのカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスUp時)"),
        DescriptionAttribute("マウスUP時のテキストの色です")]
        public Color UpTextColor
        {
            get
            {
                return _upColors.Text;
            }
            set
            {
                if (value == _upColors.Text)
                {
                    return;
                }

                // The text colour is not held by any prebuilt brush. DrawText copies
                // _drawColors.Text into _textBrush on every paint, so the brush rebuild here
                // matters only for the other colours.
                _upColors.Text = value;
                _drawColors = _upColors;
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();

            }
        }
        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの内側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン内側の線の上側の色です")]
        public Color EnterInnerBorderTopColor
        {
            get
            {
                return _enterColors.InnerBorderTop;
            }
            // The Enter*, Down* and Disabled* setters only store the value, with no brush rebuild
            // and no repaint. The new colour appears the next time an event selects that set as
            // _drawColors.
            set
            {
                if (value == _enterColors.InnerBorderTop)
                {
                    return;
                }

                // _enterColors is selected by MouseEnter, by MouseMove while the cursor is inside
                // the region and the button is not pressed, and by MouseUp while the control still
                // holds the capture.
                _enterColors.InnerBorderTop = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの内側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン内側の線の下側の色です")]
        public Color EnterInnerBorderBottomColor
        {
            get
            {
                return _enterColors.InnerBorderBottom;
            }
            set
            {
                if (value == _enterColors.InnerBorderBottom)
                {
                    return;
                }

                _enterColors.InnerBorderBottom = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの外側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン外側の線の上側の色です")]
        public Color EnterOuterBorderTopColor
        {
            get
            {
                return _enterColors.OuterBorderTop;
            }
            set
            {
                if (value == _enterColors.OuterBorderTop)
                {
                    return;
                }

                _enterColors.OuterBorderTop = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの外側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン外側の線の下側の色です")]
        public Color EnterOuterBorderBottomColor
        {
            get
            {
                return _enterColors.OuterBorderBottom;
            }
            set
            {
                if (value == _enterColors.OuterBorderBottom)
                {
                    return;
                }

                _enterColors.OuterBorderBottom = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの内側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン内側の面の上側の色です")]
        public Color EnterInnerSurfaceTopColor
        {
            get
            {
                return _enterColors.InnerSurfaceTop;
            }
            set
            {
                if (value == _enterColors.InnerSurfaceTop)
                {
                    return;
                }

                // If the pointer is already over the button, this change is not visible until a
                // later mouse event copies _enterColors again.
                _enterColors.InnerSurfaceTop = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの内側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン内側の面の下側の色です")]
        public Color EnterInnerSurfaceBottomColor
        {
            get
            {
                return _enterColors.InnerSurfaceBottom;
            }
            set
            {
                if (value == _enterColors.InnerSurfaceBottom)
                {
                    return;
                }

                _enterColors.InnerSurfaceBottom = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの外側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン外側の面の上側の色です")]
        public Color EnterOuterSurfaceTopColor
        {
            get
            {
                return _enterColors.OuterSurfaceTop;
            }
            set
            {
                if (value == _enterColors.OuterSurfaceTop)
                {
                    return;
                }

                _enterColors.OuterSurfaceTop = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときの外側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のボタン外側の面の下側の色です")]
        public Color EnterOuterSurfaceBottomColor
        {
            get
            {
                return _enterColors.OuterSurfaceBottom;
            }
            set
            {
                if (value == _enterColors.OuterSurfaceBottom)
                {
                    return;
                }

                _enterColors.OuterSurfaceBottom = value;

            }
        }

        /// <summary>
        ///     ボタンの上にマウスがエンターしたときのテキストのカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスEnter時)"),
        DescriptionAttribute("マウスEnter時のテキストの色です")]
        public Color EnterTextColor
        {
            get
            {
                return _enterColors.Text;
            }
            set
            {
                if (value == _enterColors.Text)
                {
                    return;
                }

                _enterColors.Text = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの内側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン内側の線の上側の色です")]
        public Color DownInnerBorderTopColor
        {
            get
            {
                return _downColors.InnerBorderTop;
            }
            // _downColors is selected by MouseDown with the left button, and by MouseMove inside
            // the region while _mouseDown is still true.
            set
            {
                if (value == _downColors.InnerBorderTop)
                {
                    return;
                }

                _downColors.InnerBorderTop = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの内側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン内側の線の下側の色です")]
        public Color DownInnerBorderBottomColor
        {
            get
            {
                return _downColors.InnerBorderBottom;
            }
            set
            {
                if (value == _downColors.InnerBorderBottom)
                {
                    return;
                }

                _downColors.InnerBorderBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの外側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン外側の線の上側の色です")]
        public Color DownOuterBorderTopColor
        {
            get
            {
                return _downColors.OuterBorderTop;
            }
            set
            {
                if (value == _downColors.OuterBorderTop)
                {
                    return;
                }

                _downColors.OuterBorderTop = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの外側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン外側の線の下側の色です")]
        public Color DownOuterBorderBottomColor
        {
            get
            {
                return _downColors.OuterBorderBottom;
            }
            set
            {
                if (value == _downColors.OuterBorderBottom)
                {
                    return;
                }

                _downColors.OuterBorderBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの内側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン内側の面の上側の色です")]
        public Color DownInnerSurfaceTopColor
        {
            get
            {
                return _downColors.InnerSurfaceTop;
            }
            set
            {
                if (value == _downColors.InnerSurfaceTop)
                {
                    return;
                }

                // Stored only. It is seen on the next left-button press or the next in-region move
                // while pressed.
                _downColors.InnerSurfaceTop = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの内側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン内側の面の下側の色です")]
        public Color DownInnerSurfaceBottomColor
        {
            get
            {
                return _downColors.InnerSurfaceBottom;
            }
            set
            {
                if (value == _downColors.InnerSurfaceBottom)
                {
                    return;
                }

                _downColors.InnerSurfaceBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの外側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン外側の面の上側の色です")]
        public Color DownOuterSurfaceTopColor
        {
            get
            {
                return _downColors.OuterSurfaceTop;
            }
            set
            {
                if (value == _downColors.OuterSurfaceTop)
                {
                    return;
                }

                _downColors.OuterSurfaceTop = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときの外側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のボタン外側の面の下側の色です")]
        public Color DownOuterSurfaceBottomColor
        {
            get
            {
                return _downColors.OuterSurfaceBottom;
            }
            set
            {
                if (value == _downColors.OuterSurfaceBottom)
                {
                    return;
                }

                _downColors.OuterSurfaceBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがクリックされたときのテキストのカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDown時)"),
        DescriptionAttribute("マウスDown時のテキストの色です")]
        public Color DownTextColor
        {
            get
            {
                return _downColors.Text;
            }
            set
            {
                if (value == _downColors.Text)
                {
                    return;
                }

                // Applied only through _drawColors.Text in DrawText, so it shows while the button
                // is pressed.
                _downColors.Text = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での内側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン内側の線の上側の色です")]
        public Color DisabledInnerBorderTopColor
        {
            get
            {
                return _disabledColors.InnerBorderTop;
            }
            // _disabledColors is selected only by the EnabledChanged handler when the control
            // becomes disabled. Setting it while already disabled has no visible effect until that
            // handler runs again.
            set
            {
                if (value == _disabledColors.InnerBorderTop)
                {
                    return;
                }

                _disabledColors.InnerBorderTop = value;
				
            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での内側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン内側の線の下側の色です")]
        public Color DisabledInnerBorderBottomColor
        {
            get
            {
                return _disabledColors.InnerBorderBottom;
            }
            set
            {
                if (value == _disabledColors.InnerBorderBottom)
                {
                    return;
                }

                _disabledColors.InnerBorderBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での外側の線の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン外側の線の上側の色です")]
        public Color DisabledOuterBorderTopColor
        {
            get
            {
                return _disabledColors.OuterBorderTop;
            }
            set
            {
                if (value == _disabledColors.OuterBorderTop)
                {
                    return;
                }

                _disabledColors.OuterBorderTop = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での外側の線の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン外側の線の下側の色です")]
        public Color DisabledOuterBorderBottomColor
        {
            get
            {
                return _disabledColors.OuterBorderBottom;
            }
            set
            {
                if (value == _disabledColors.OuterBorderBottom)
                {
                    return;
                }

                _disabledColors.OuterBorderBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での内側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン内側の面の上側の色です")]
        public Color DisabledInnerSurfaceTopColor
        {
            get
            {
                return _disabledColors.InnerSurfaceTop;
            }
            set
            {
                if (value == _disabledColors.InnerSurfaceTop)
                {
                    return;
                }

                _disabledColors.InnerSurfaceTop = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での内側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン内側の面の下側の色です")]
        public Color DisabledInnerSurfaceBottomColor
        {
            get
            {
                return _disabledColors.InnerSurfaceBottom;
            }
            set
            {
                if (value == _disabledColors.InnerSurfaceBottom)
                {
                    return;
                }

                _disabledColors.InnerSurfaceBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での外側の面の上側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン外側の面の上側の色です")]
        public Color DisabledOuterSurfaceTopColor
        {
            get
            {
                return _disabledColors.OuterSurfaceTop;
            }
            set
            {
                if (value == _disabledColors.OuterSurfaceTop)
                {
                    return;
                }

                _disabledColors.OuterSurfaceTop = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態での外側の面の下側のカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のボタン外側の面の下側の色です")]
        public Color DisabledOuterSurfaceBottomColor
        {
            get
            {
                return _disabledColors.OuterSurfaceBottom;
            }
            set
            {
                if (value == _disabledColors.OuterSurfaceBottom)
                {
                    return;
                }

                _disabledColors.OuterSurfaceBottom = value;

            }
        }

        /// <summary>
        ///     ボタンがマウスの非アクティブな状態でのテキストのカラー
        /// </summary>
        [CategoryAttribute("ボタンの色(マウスDisabled時)"),
        DescriptionAttribute("マウスDisabled時のテキストの色です")]
        public Color DisabledTextColor
        {
            get
            {
                return _disabledColors.Text;
            }
            set
            {
                if (value == _disabledColors.Text)
                {
                    return;
                }

                // The disabled text colour reaches the screen through DrawText, which copies
                // _drawColors.Text into _textBrush.
                _disabledColors.Text = value;

            }
        }

        /// <summary>
        ///     角丸四角形の角の半径
        /// </summary>
        [CategoryAttribute("ボタンの形状"),
        DescriptionAttribute("角丸四角形の角の半径の大きさです")]
        public int RoundOffRadias
        {
            get
            {
                return _roundOffRadius;
            }
            set
            {
                // The equality check runs before the clamp, so setting 0 while the radius is 1
                // still clamps to 1 and triggers a full rebuild.
                if(value == _roundOffRadius)
                {
                    return;
                }

                // Zero and negative radii become 1. For example, -3 and 0 both store 1, so the
                // rounded-corner path always gets a positive radius.
                if(value <= 0)
                {
                    value = 1;
                }

                _roundOffRadius = value;

                // The radius shapes the clip region, both outline paths and, for rounded corners,
                // the shadow path's downOffset. Shadow then brushes come last because _outerBrush
                // is built from the shadow path.
                UpdateShapeRegion();
                UpdateShapedPathes();
                UpdateOuterShadowPath();
                UpdateShapedBrushes();
                
                _ownerCtrl.Invalidate();
            }
        }

        /// <summary>
        ///     外形のサイズ
        /// </summary>
        [CategoryAttribute("ボタンの形状"),
        DescriptionAttribute("外面のピクセル幅です")]
        public int OuterSurfaceWidth
        {
            get
            {
                return _outerWidth;
            }
            set
            {
                // Negative widths are clamped to 0 only after the equality test. A width of 0 puts
                // the inner path at the same 1-pixel inset as the outer path, which leaves no
                // outer surface band.
                if(value == _outerWidth)
                {
                    return;
                }

                if (value < 0)
                {
                    value = 0;
                }

                _outerWidth = value;

                // The icon's X position starts at _outerWidth, and the inner path is inset by
                // _outerWidth + SHAPED_CUTTING_WIDTH, so both must follow the width. The region,
                // shadow path and brushes do not depend on this width.
                UpdateIconLocation();
                UpdateShapedPathes();

                _ownerCtrl.Invalidate();

            }
        }

        /// <summary>
        ///     ボタンの形
        /// </summary>
        [CategoryAttribute("ボタンの形状"),
        DescriptionAttribute("ボタンの形です")]
        public ShapeStyle ButtonShape
        {
            get
            {
                return _shapeStyle;
            }
            set
            {
                if(value == _shapeStyle)
                {
                    return;
                }

                // Changing the shape rebuilds the same chain as the radius setter: region, outline
                // paths, shadow path, then the brushes that read that path.
                _shapeStyle = value;

                UpdateShapeRegion();
                UpdateShapedPathes();
                UpdateOuterShadowPath();
                UpdateShapedBrushes();

                _ownerCtrl.Invalidate();
            }
        }

        /// <summary>
        ///     テキストの表示位置のピクセル単位のインデント
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("テキストの表示位置のピクセル単位のインデントです")]
        public Point TextIndent
        {
            get
            {
                return _textIndent;
            }
            set
            {
                if(value == _textIndent)
                {
                    return;
                }

                // TextIndent is used only when DrawText does not take the auto-align branch. If
                // AutoTextAlign is true and an icon is shown, the icon indent positions the text
                // instead.
                _textIndent = value;

                _ownerCtrl.Invalidate();
            }
        }

        /// <summary>
        ///     ボタンクリック時にテキストの表示位置のインデントに追加するピクセル単位のインデント
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("テキストの表示位置のクリック時に下げるピクセル単位のインデントです")]
        public int TextClickIndent
        {
            get
            {
                return _textClickIndent;
            }
            set
            {
                if(value == _textClickIndent)
                {
                    return;
                }

                // No repaint here. The indent is added to both X and Y of the text while
                // _mouseDown is set, and to the icon only while the pointer is also over the
                // button.
                _textClickIndent = value;
            }
        }

        /// <summary>
        ///     マウスオーバー時に、テキストを太字にするかどうかを設定する
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("マウスオーバー時に太字にするかどうかを設定します")]
        public bool BoldText
        {
            get
            {
                return _boldText;
            }
            set
            {
                if(value == _boldText)
                {
                    return;
                }

                // Takes effect at the next paint. DrawText makes a bold font only while the
                // pointer is over the button and it is not pressed.
                _boldText = value;
            }
        }

        /// <summary>
        ///     アイコンの表示位置のピクセル単位のインデント
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("アイコンの表示位置のピクセル単位のインデントです")]
        public Point IconIndent
        {
            get
            {
                return _iconIndent;
            }
            set
            {
                if(value == _iconIndent)
                {
                    return;
                }

                // The icon position is cached in _iconLocation, so it has to be recomputed here.
                // DrawText also reads this indent directly when auto-aligning.
                _iconIndent = value;

                UpdateIconLocation();
                _ownerCtrl.Invalidate();
            }
        }

        /// <summary>
        ///     アイコン
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("ボタンに表示されるアイコン画像です")]
        public Bitmap Icon
        {
            get
            {
                return _sourceIcon;
            }
            set
            {
                // The old source is held aside so that it can be disposed only after the
                // replacement is in place.
                Bitmap oldIcon = _sourceIcon;

                if(value != null)
                {
                    // The layer keeps its own copy at the same pixel size, so it owns and disposes
                    // _sourceIcon while the caller keeps the bitmap it passed.
                    _sourceIcon = new Bitmap(value, value.Width, value.Height);
                }
                else
                {
                    _sourceIcon = null;
                }

                // The previous copy belongs to this layer, so it is released here. Assigning null
                // also disposes the old icon.
                if(oldIcon != null)
                {
                    oldIcon.Dispose();
                }

                // UpdateIcon derives the drawn bitmap from the new source, or clears it when the
                // source is null, and repositions it.
                UpdateIcon();

                _ownerCtrl.Invalidate();
            }
        }

        /// <summary>
        ///     テキストをアイコンを差し引いた長さの中央に自動で配置するか
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("自動的にアイコンを差し引いた長さの中央に設定するかどうか。この値がTrueの時、TextAlignのプロパティ値は無視されます")]
        public bool AutoTextAlign
        {
            get
            {
                return _autoTextAlign;
            }
            set
            {
                if(value == _autoTextAlign)
                {
                    return;
                }

                // No repaint. The flag is read at the next DrawText and matters only when an icon
                // is displayed.
                _autoTextAlign = value;
            }
        }

        /// <summary>
        ///     ボタンの大きさに合わせて画像のサイズを変わるのか
        ///     もし、サイズを変えたいときはFalseにしてIconSizeプロパティを参照すること
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("アイコンのサイズを指定するかどうかを取得または設定します。")]
        public bool AutoIconSize
        {
            get
            {
                return _autoIconSize;
            }
            set
            {
                if(value == _autoIconSize)
                {
                    return;
                }

                // Switching modes rebuilds the display bitmap. True copies the source at its own
                // size, and false uses IconSize.
                _autoIconSize = value;

                UpdateIcon();

                _ownerCtrl.Invalidate();
            }
        }

        /// <summary>
        ///     アイコン画像のサイズ。
        ///     AutoIconSizeプロパティがFalseの時のみこの値は有効です
        /// </summary>
        [CategoryAttribute("ボタンのデザイン"),
        DescriptionAttribute("アイコンのサイズです。IsAutoIconSizeプロパティがFalseの時のみこの値は有効です。")]
        public Size IconSize
        {
            get
            {
                return _iconSize;
            }
            set
            {
                if(value == _iconSize)
                {
                    return;
                }

                // Negative sides are raised to INVALID_ICON_SIZE (0). For example, (-5, 16)
                // becomes (0, 16), and a zero side makes UpdateIcon show no icon while
                // AutoIconSize is false.
                if(value.Width < INVALID_ICON_SIZE)
                {
                    value.Width = INVALID_ICON_SIZE;
                }

                if(value.Height < INVALID_ICON_SIZE)
                {
                    value.Height = INVALID_ICON_SIZE;
                }

                _iconSize = value;

                // Rebuilding here means a new size shows immediately when AutoIconSize is false.
                // When it is true, the rebuilt bitmap keeps the source size.
                UpdateIcon();

                _ownerCtrl.Invalidate();
            }
        }

#endregion

#region 構造体と定数

        /// <summary>
        ///    ボタンのそれぞれのマウスアクション時の色を保持する構造体です
        /// </summary>
        private struct ButtonColors
        {
            /// <summary>
            ///     ボタン内側の線の上側の色
            /// </summary>
            public Color InnerBorderTop;

            /// <summary>
            ///     ボタン内側の線の下側の色
            /// </summary>
            public Color InnerBorderBottom;

            /// <summary>
            ///     ボタン外側の線の上側の色
            /// </summary>
            public Color OuterBorderTop;

            /// <summary>
            ///     ボタン外側の線の下側の色
            /// </summary>
            public Color OuterBorderBottom;

            /// <summary>
            ///     ボタン内側の面の上側の色
            /// </summary>
            public Color InnerSurfaceTop;

            /// <summary>
            ///     ボタン内側の面の下側の色
            /// </summary>
            public Color InnerSurfaceBottom;

            /// <summary>
            ///     ボタン外側の面の上側の色
            /// </summary>
            public Color OuterSurfaceTop;

            /// <summary>
            ///     ボタン外側の面の下側の色
            /// </summary>
            public Color OuterSurfaceBottom;

            /// <summary>
            ///     テキストの色
            /// </summary>
            public Color Text;
        }

        /// <summary>
        ///     ボタンの形状を列挙する列挙型です
        /// </summary>
        public enum ShapeStyle
        {
            /// <summary>
            ///     ふつうの四角形
            /// </summary>
            Nomal,

            /// <summary>
            ///     角丸四角形
            /// </summary>
            RoundOffCorners,

            /// <summary>
            ///     楕円形
            /// </summary>
            SharpEllipse,

            /// <summary>
            ///     楕円形の左半分だけ
            /// </summary>
            LeftHalfSharpEllipse,

            /// <summary>
            ///     楕円形の右半分だけ
            /// </summary>
            RightHalfSharpEllipse,
        }

        /// <summary>
        ///     ボタンの形を描くための切り取りに使う値
        /// </summary>
        private static readonly int SHAPED_CUTTING_WIDTH;

        /// <summary>
        ///     ボタンの内形のデフォルトのグラデーションの描画角度
        /// </summary>
        private static readonly int INNER_SURFACE_GRADATION_ANGLE;

        /// <summary>
        ///     アイコンサイズの無効値
        /// </summary>
        private static readonly int INVALID_ICON_SIZE;

        /// <summary>
        ///     定数と初期カラーの初期化
        /// </summary>
        static ShapedButtonLayer()
        {
            // Inset in pixels for the outer outline path. The inner path is inset by _outerWidth
            // plus this, and the clip region uses 0, so the outer stroke stays inside the clipped
            // shape.
            SHAPED_CUTTING_WIDTH = 1;
            // A 90-degree angle makes every LinearGradientBrush here run from its first colour at
            // the top to its second at the bottom.
            INNER_SURFACE_GRADATION_ANGLE = 90;
            // A size of 0 marks an icon size as unusable, both when IconSize clamps input and when
            // UpdateIcon decides whether to scale.
            INVALID_ICON_SIZE = 0;

            // The border and text defaults are fixed colours, while the surfaces and outer border
            // come from the system palette.
            INIT_COLORS.InnerBorderTop = Color.White;
            INIT_COLORS.InnerBorderBottom = Color.DarkGray;
            INIT_COLORS.OuterBorderTop = SystemColors.ActiveBorder;
            INIT_COLORS.OuterBorderBottom = SystemColors.InactiveBorder;
            INIT_COLORS.InnerSurfaceTop = SystemColors.ControlLightLight;
            INIT_COLORS.InnerSurfaceBottom = SystemColors.ControlLight;
            INIT_COLORS.OuterSurfaceTop = SystemColors.Control;
            INIT_COLORS.OuterSurfaceBottom = SystemColors.ControlDarkDark;
            INIT_COLORS.Text = Color.Black;
        }

        #endregion 構造体と定数

        #region パブリック メソッド

        /// <summary>
        ///     レイヤの初期化
        /// </summary>
        public ShapedButtonLayer()
        {
            // The name passed to the base class's AddSupporControlType. InitUI and PaintUI still
            // check that the control is a ButtonBase before doing anything.
            AddSupporControlType("ShBaseButton");
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        ///     ボタンの各マウスの状態の色の初期化
        /// </summary>
        private void InitializeColors()
        {
            // All five sets start identical, so hover, press and disable look the same until their
            // properties are set.
            _upColors = INIT_COLORS;
            _drawColors = INIT_COLORS;
            _downColors = INIT_COLORS;
            _enterColors = INIT_COLORS;
            _disabledColors = INIT_COLORS;
        }

        /// <summary>
        ///     ボタンの描画に使用するコンポーネントの初期化
        /// </summary>
        private void InitializeButtonDraw()
        {
            // The region and paths come first because they depend only on size and shape. The
            // shadow path must exist before UpdateShapedBrushes builds _outerBrush from it.
            UpdateShapeRegion();
            UpdateShapedPathes();
            UpdateOuterShadowPath(); 
            UpdateShapedBrushes();
            UpdateBackBrush();
        }

        /// <summary>
        ///     テキスト描画に使用する機構の初期化
        /// </summary>
        private void InitializeText()
        {
            // The brush's colour is overwritten with _drawColors.Text before every DrawString, so
            // ForeColor only seeds it.
            _textBrush = new SolidBrush(_ownerCtrl.ForeColor);
            _textFormat = new StringFormat();
            // Show makes an ampersand underline the following character as a mnemonic, instead of
            // printing the ampersand.
            _textFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
        }

        /// <summary>
        ///     ボタンの形を切り抜くための領域を生成する
        /// </summary>
        private void UpdateShapeRegion()
        {
            // The path is only a temporary used to build the Region. It is disposed in finally
            // whether or not building the region succeeds.
            GraphicsPath regionalPath = null;

            try
            {
                switch (_shapeStyle)
                {
                    case ShapeStyle.RoundOffCorners:

                        // An inset of 0 makes the clip region follow the full client area, while
                        // the drawn outlines sit 1 pixel inside it.
                        regionalPath = ShCreateGraphicsPath.CreateRoundOffCornersPath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, _roundOffRadius, 0);

                        break;

                    case ShapeStyle.SharpEllipse:

                        regionalPath = ShCreateGraphicsPath.CreateSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, 0);

                        break;

                    case ShapeStyle.LeftHalfSharpEllipse:

                        regionalPath = ShCreateGraphicsPath.CreateLeftHalfSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, 0);

                        break;

                    case ShapeStyle.RightHalfSharpEllipse:

                        regionalPath = ShCreateGraphicsPath.CreateRightHalfSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, 0);

                        break;

                    // Nomal leaves regionalPath null, so the else branch gives a plain rectangular
                    // region.
                    case ShapeStyle.Nomal:

                        break;
                }

                if(regionalPath != null)
                {
                    // The control is clipped to the shape, so clicks and painting outside it never
                    // reach the control. MouseMove also hit-tests against this region.
                    _ownerCtrl.Region = new System.Drawing.Region(regionalPath);
                }
                else
                {
                    // For a client rectangle, Left and Top are 0, so this region is exactly the
                    // control's client area.
                    _ownerCtrl.Region = new System.Drawing.Region(new Rectangle(_ownerCtrl.ClientRectangle.Left, _ownerCtrl.ClientRectangle.Top, _ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height));
                }
            }
            finally
            {
                // Disposing the path after the Region has been built from it leaves the control's
                // region unaffected.
                if(regionalPath != null)
                {
                    regionalPath.Dispose();         
                }
            }
            
        }

        /// <summary>
        ///     アイコンの表示位置を更新する
        /// </summary>
        private void UpdateIconLocation()
        {
            // With no display icon the cached location is left as it is. DrawIcon returns early in
            // that case, so the stale value is never used.
            if (_displayIcon == null)
            {
                return;
            }

            // X starts at the inner edge of the outer surface. With _outerWidth 10 and indent X 4,
            // the icon is drawn at X 14.
            _iconLocation.X = _outerWidth + _iconIndent.X;
            // Centres the icon vertically using integer division. A height of 40 and an icon
            // height of 16 give (40-16)/2 = 12, and a height of 41 also gives 12, before indent Y
            // is added.
            _iconLocation.Y = ((_ownerCtrl.Height - _displayIcon.Height) / 2) + _iconIndent.Y;
        }

        /// <summary>
        ///     ボタンの背景を描画するブラシを更新する
        /// </summary>
        private void UpdateBackBrush()
        {
            // The existing brush is reused with a new colour instead of being recreated.
            if (_backBrush != null)
            {
                _backBrush.Color = _ownerCtrl.BackColor;
            }
            else
            {
                _backBrush = new SolidBrush(_ownerCtrl.BackColor);
            }
        }

        /// <summary>
        ///     ボタンの形をつくるそれぞれのパスを作成する
        /// </summary>
        private void UpdateShapedPathes()
        {
            // Both old paths are disposed before being replaced, because each rebuild creates new
            // GraphicsPath objects.
            if(_outerPath != null)
            {
                _outerPath.Dispose();
            }

            if(_innerPath != null)
            {
                _innerPath.Dispose();
            }

            switch(_shapeStyle)
            {
                case ShapeStyle.RoundOffCorners:

                    // The outer path is inset by 1 pixel and the inner path by _outerWidth + 1.
                    // With the default width of 10, the inner path sits 11 pixels in, leaving a
                    // 10-pixel band that _outerBrush fills as the outer surface.
                    _outerPath = ShCreateGraphicsPath.CreateRoundOffCornersPath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, _roundOffRadius, SHAPED_CUTTING_WIDTH);
                    _innerPath = ShCreateGraphicsPath.CreateRoundOffCornersPath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, _roundOffRadius, _outerWidth + SHAPED_CUTTING_WIDTH);

                    break;

                case ShapeStyle.SharpEllipse:

                    _outerPath = ShCreateGraphicsPath.CreateSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, SHAPED_CUTTING_WIDTH);
                    _innerPath = ShCreateGraphicsPath.CreateSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, _outerWidth + SHAPED_CUTTING_WIDTH);

                    break;

                case ShapeStyle.LeftHalfSharpEllipse:

                    _outerPath = ShCreateGraphicsPath.CreateLeftHalfSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, SHAPED_CUTTING_WIDTH);
                    _innerPath = ShCreateGraphicsPath.CreateLeftHalfSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, _outerWidth + SHAPED_CUTTING_WIDTH);

                    break;

                case ShapeStyle.RightHalfSharpEllipse:

                    _outerPath = ShCreateGraphicsPath.CreateRightHalfSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, SHAPED_CUTTING_WIDTH);
                    _innerPath = ShCreateGraphicsPath.CreateRightHalfSharpEllipsePath(_ownerCtrl.ClientRectangle.Width, _ownerCtrl.ClientRectangle.Height, _outerWidth + SHAPED_CUTTING_WIDTH);

                    break;

                // For Nomal nothing is rebuilt. PaintUI returns before DrawShapedButton for this
                // style, so the paths are not drawn.
                case ShapeStyle.Nomal:
                    
                    break;
            }
        }

        /// <summary>
        ///     ボタンを形づくるブラシを更新する
        /// </summary>
        private void UpdateShapedBrushes()
        {
            // Returns before any brush is made when no control is bound, because every brush spans
            // the control's client rectangle.
            if(_ownerCtrl == null)
            {
                return;
            }

            // A vertical gradient across the whole client rectangle, from OuterBorderTop at the
            // top to OuterBorderBottom at the bottom, used to stroke the outer outline.
            LinearGradientBrush outerBrush = new LinearGradientBrush(_ownerCtrl.ClientRectangle, _drawColors.OuterBorderTop, _drawColors.OuterBorderBottom, INNER_SURFACE_GRADATION_ANGLE);
            // The existing pen is kept and only its brush is swapped, so the pen object survives
            // colour changes.
            if (_outerPen != null)
            {
                _outerPen.Brush = outerBrush;
            }
            else
            {
                _outerPen = new Pen(outerBrush);
            }
            // The previous pen brush is disposed only after the pen has been pointed at the new
            // one, so the pen never refers to a disposed brush.
            if (_outerPenBrush != null)
            {
                _outerPenBrush.Dispose();
            }
            _outerPenBrush = outerBrush;
            
            // The same swap sequence is used for the inner outline pen, with the inner border
            // colours.
            LinearGradientBrush innerPenBrush = new LinearGradientBrush(_ownerCtrl.ClientRectangle, _drawColors.InnerBorderTop, _drawColors.InnerBorderBottom, INNER_SURFACE_GRADATION_ANGLE);
            if (_innerPen != null)
            {
                _innerPen.Brush = innerPenBrush;
            }
            else
            {
                _innerPen = new Pen(innerPenBrush);
            }
            if (_innerPenBrush != null)
            {
                _innerPenBrush.Dispose();
            }
            _innerPenBrush = innerPenBrush;

            // The inner surface brush is not referenced by a pen, so it is simply disposed and
            // recreated.
            if(_innerBrush != null)
            {
                _innerBrush.Dispose();
            }

            _innerBrush = new LinearGradientBrush(_ownerCtrl.ClientRectangle, _drawColors.InnerSurfaceTop, _drawColors.InnerSurfaceBottom, INNER_SURFACE_GRADATION_ANGLE);

            if (_outerBrush != null)
            {
                _outerBrush.Dispose();
            }

            // _outerBrush needs the shadow path, so the path is created here if this runs before
            // UpdateOuterShadowPath.
            if(_outerShadowGradationPath == null)
            {
                UpdateOuterShadowPath();
            }

            // The gradient follows the six-point shadow path, so each point can take its own
            // colour.
            _outerBrush = new PathGradientBrush(_outerShadowGradationPath);
            // The colours map to the path points in order: the top-left and top-right corners take
            // OuterSurfaceTop, and the right edge at downOffset, the bottom-right and the
            // bottom-left take OuterSurfaceBottom. The left edge at height minus downOffset takes
            // OuterSurfaceTop, so the light-to-dark boundary runs diagonally.
            _outerBrush.SurroundColors = new Color[6]
            {
                _drawColors.OuterSurfaceTop,
                _drawColors.OuterSurfaceTop,
                _drawColors.OuterSurfaceBottom,
                _drawColors.OuterSurfaceBottom,
                _drawColors.OuterSurfaceBottom,
                _drawColors.OuterSurfaceTop
            };
            // The interior blends toward white at the path's centre point. Most of that middle
            // area is covered afterwards by the inner surface fill.
            _outerBrush.CenterColor = Color.White;
        }

        /// <summary>
        ///     ボタンの外周の影の描画に使うパスを更新する
        /// </summary>
        private void UpdateOuterShadowPath()
        {
            // downOffset is how far the right edge's colour change drops below the top, and how
            // far the left edge's rises above the bottom. It stays 0 for Nomal.
            int downOffset = 0;

            switch(_shapeStyle)
            {
                case ShapeStyle.RoundOffCorners:

                    // For rounded corners the split follows the corner radius. With radius 5, the
                    // right-side point sits 5 pixels below the top.
                    downOffset = _roundOffRadius;

                    break;

                case ShapeStyle.SharpEllipse:

                    // For a full ellipse the split is at half the height. A height of 40 gives 20,
                    // so the right point is mid-height and the left point is also 20 pixels above
                    // the bottom.
                    downOffset = _ownerCtrl.Height/2;

                    break;

                case ShapeStyle.LeftHalfSharpEllipse:

                    // Both half-ellipses use an eighth of the height. A height of 40 gives 5.
                    downOffset = _ownerCtrl.Height / 8;

                    break;

                case ShapeStyle.RightHalfSharpEllipse:

                    downOffset = _ownerCtrl.Height / 8;

                    break;

                case ShapeStyle.Nomal:

                    break;
            }


            // Six points trace the client rectangle clockwise with an extra point on each vertical
            // edge. Because a client rectangle's Top is 0, Height equals Bottom here.
            Point[] points = new Point[]
            {
                new Point(_ownerCtrl.ClientRectangle.Left, _ownerCtrl.ClientRectangle.Top),
                new Point(_ownerCtrl.ClientRectangle.Right, _ownerCtrl.ClientRectangle.Top),
                new Point(_ownerCtrl.ClientRectangle.Right, _ownerCtrl.ClientRectangle.Top+downOffset),
                new Point(_ownerCtrl.ClientRectangle.Right, _ownerCtrl.ClientRectangle.Height),
                new Point(_ownerCtrl.ClientRectangle.Left, _ownerCtrl.ClientRectangle.Height),
                new Point(_ownerCtrl.ClientRectangle.Left, _ownerCtrl.ClientRectangle.Height-downOffset)
            };

            // The existing path is reused and cleared. Callers rebuild the brushes afterwards so
            // _outerBrush reflects the new points.
            if(_outerShadowGradationPath != null)
            {
                _outerShadowGradationPath.Reset();
            }
            else
            {
                _outerShadowGradationPath = new GraphicsPath();
            }

            // CloseFigure joins the last point back to the first, so the left edge from the offset
            // point to the top is part of the outline.
            _outerShadowGradationPath.AddLines(points);
            _outerShadowGradationPath.CloseFigure();
        }

        /// <summary>
        ///     ボタンの背景を描画する
        /// </summary>
        /// <param name="g">ボタンを描画するグラフィックスオブジェクト</param>
        private void DrawBackGround(Graphics g)
        {
            // The brush is created lazily in case painting starts before it has been built.
            if(_backBrush == null)
            {
                UpdateBackBrush();
            }

            // Fills the whole client rectangle. Only the part inside the control's Region shows,
            // so corners outside the shape stay unpainted.
            g.FillRectangle(_backBrush, _ownerCtrl.ClientRectangle);
        }

        /// <summary>
        ///     ボタンを描画する
        /// </summary>
        /// <param name="g">ボタンを描画するグラフィックスオブジェクト</param>
        private void DrawShapedButton(Graphics g)
        {
            // Anti-aliasing is set on the caller's Graphics and stays set for the text and icon
            // drawn afterwards.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Missing brushes or paths are rebuilt before drawing, so each FillPath and DrawPath
            // gets a non-null object.
            if(_outerBrush == null || _outerPen == null || _innerBrush == null || _innerPen == null)
            {
                UpdateShapedBrushes();
            }
            if(_outerPath == null || _innerPath == null)
            {
                UpdateShapedPathes();
            }
            
            // The fill and stroke order matters: the outer surface first, the inner surface over
            // its middle, then the inner stroke, then the outer stroke last so no fill covers the
            // outlines.
            g.FillPath(_outerBrush, _outerPath);                  
            g.FillPath(_innerBrush, _innerPath);
            g.DrawPath(_innerPen, _innerPath);
            g.DrawPath(_outerPen, _outerPath);
        }

        /// <summary>
        ///     ボタンのテキストを描画する
        /// </summary>
        /// <param name="g">ボタンを描画するグラフィックスオブジェクト</param>
        private void DrawText(Graphics g)
        {
            // The text area starts as the client area shrunk by the outer surface on both sides.
            // For example, 100 by 40 with width 10 gives 80 by 20 before X and Y are set.
            RectangleF textArea = _ownerCtrl.ClientRectangle;
            textArea.Width -= _outerWidth * 2;
            textArea.Height -= _outerWidth * 2;

            // With auto-align and an icon, the text is centred in the space to the right of the
            // icon, and the control's TextAlign is ignored.
            if(_autoTextAlign && _displayIcon != null)
            {
                _textFormat.Alignment = StringAlignment.Center;
                _textFormat.LineAlignment = StringAlignment.Center;

                // Continuing the example with an icon indent X of 4 and an icon 16 wide: width is
                // 80-4-16 = 60 and X is 10+4+16 = 30, so the area ends at 90, the inner edge of
                // the outer surface.
                textArea.Width = textArea.Width - _iconIndent.X - _displayIcon.Width;
                textArea.X = _outerWidth + _iconIndent.X + _displayIcon.Width;
                textArea.Y = _outerWidth + _iconIndent.Y;
            }
            else
            {
                // Without auto-align, TextAlign decides the alignment. Only X and Y move by the
                // text indent, and the width and height keep their inset size.
                GetTextAlignment(_textFormat);

                textArea.X = _outerWidth + _textIndent.X;
                textArea.Y = _outerWidth + _textIndent.Y;
            }

            // While pressed, the text moves right and down by the same amount. For example, an
            // indent of 2 moves X from 30 to 32 and Y from 14 to 16.
            if(_mouseDown)
            {
                textArea.X += _textClickIndent;
                textArea.Y += _textClickIndent;
            }

            // A new Font is made on each paint so that the bold style can vary with state. The
            // finally block disposes it even if DrawString throws.
            Font textFont = null;

            try
            {
                // Bold is used only while hovering and not pressed, so a pressed button shows the
                // regular weight.
                if(_boldText && _mouseOver && !_mouseDown)
                {
                    textFont = new Font(_ownerCtrl.Font, _ownerCtrl.Font.Style | FontStyle.Bold);
                }
                else
                {
                    textFont = new Font(_ownerCtrl.Font, _ownerCtrl.Font.Style);
                }

                // This is where the current state's text colour is applied, because no prebuilt
                // brush carries it.
                _textBrush.Color = _drawColors.Text;

                g.DrawString(_ownerCtrl.Text, textFont, _textBrush, textArea, _textFormat);
            }
            finally
            {
                if (textFont != null)
                {
                    textFont.Dispose();
                }
            }

            
        }

        /// <summary>
        ///     ボタンのアイコンを描画する
        /// </summary>
        /// <param name="g">ボタンを描画するグラフィックスオブジェクト</param>
        private void DrawIcon(Graphics g)
        {
            if(_displayIcon == null)
            {
                return;
            }

            // Point is a struct, so the click shift changes only this local copy and leaves the
            // cached location intact.
            Point writeLocation = _iconLocation;

            // The icon shifts only when the pointer is over the button and pressed. The text
            // shifts whenever _mouseDown is set.
            if(_mouseOver && _mouseDown)
            {
                writeLocation.X += _textClickIndent;
                writeLocation.Y += _textClickIndent;
            }

            // A disabled control gets a greyed-out rendering of the same bitmap, drawn against a
            // white background colour, instead of the normal image.
            if(_ownerCtrl.Enabled)
            {
                g.DrawImage(_displayIcon, writeLocation);  
            }
            else
            {
                ControlPaint.DrawImageDisabled(g, _displayIcon, writeLocation.X, writeLocation.Y, Color.White);
            }
        }

        /// <summary>
        ///     TextAlignの値によって描画位置を設定する
        /// </summary>
        /// <param name="sf">描画位置を設定するフォーマット</param>
        private void GetTextAlignment(StringFormat sf)
        {
            // Maps ContentAlignment onto the StringFormat: the vertical part (Top, Middle, Bottom)
            // sets LineAlignment to Near, Center or Far, and the horizontal part (Left, Center,
            // Right) sets Alignment the same way.
            switch (_ownerCtrl.TextAlign)
            {
                case ContentAlignment.BottomCenter:

                    sf.LineAlignment = StringAlignment.Far;
                    sf.Alignment = StringAlignment.Center;

                    break;

                case ContentAlignment.BottomLeft:

                    sf.LineAlignment = StringAlignment.Far;
                    sf.Alignment = StringAlignment.Near;

                    break;

                case ContentAlignment.BottomRight:

                    sf.LineAlignment = StringAlignment.Far;
                    sf.Alignment = StringAlignment.Far;

                    break;

                case ContentAlignment.MiddleCenter:

                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;

                    break;

                case ContentAlignment.MiddleLeft:

                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Near;

                    break;
                case ContentAlignment.MiddleRight:

                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Far;

                    break;
                case ContentAlignment.TopCenter:

                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Center;

                    break;
                case ContentAlignment.TopLeft:

                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Near;

                    break;
                case ContentAlignment.TopRight:

                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Far;

                    break;

                // Any value not matched above falls back to centring in both directions.
                default:

                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;

                    break;
            }
        }

        /// <summary>
        ///     アイコン画像の表示を更新する
        /// </summary>
        private void UpdateIcon()
        {
            // The previous display bitmap is always released first, because each path below either
            // makes a new one or sets the field to null.
            if(_displayIcon != null)
            {
                _displayIcon.Dispose();
            }

            // Without a source there is nothing to show. Returning here skips UpdateIconLocation,
            // which would also return for a null icon.
            if(_sourceIcon == null)
            {
                _displayIcon = null;

                return;
            }

            // In auto mode the display copy keeps the source's own pixel size. It is not scaled to
            // the button.
            if(_autoIconSize)
            {
                _displayIcon = new Bitmap(_sourceIcon, _sourceIcon.Width, _sourceIcon.Height);
            }else if(_iconSize.Width != INVALID_ICON_SIZE && _iconSize.Height != INVALID_ICON_SIZE)
            {
                _displayIcon = new Bitmap(_sourceIcon, _iconSize.Width, _iconSize.Height);
            }else
            {
                // If auto sizing is off and either side is 0, no icon is displayed even though a
                // source exists.
                _displayIcon = null;
            }

            // The vertical centring depends on the display icon's height, so the location is
            // recomputed after every rebuild.
            UpdateIconLocation();
        }

        /// <summary>
        ///     イベント コールバックの設定
        /// </summary>
        private void SetEventCallbacks()
        {
            // Each call adds another set of handlers to the control. InitUI is the caller that
            // runs this.
            _ownerCtrl.SizeChanged += new EventHandler(_ownerCtrl_SizeChanged);

            _ownerCtrl.MouseEnter += new System.EventHandler(this._ownerCtrl_MouseEnter);
            _ownerCtrl.MouseMove += new MouseEventHandler(this._ownerCtrl_MouseMove);
            _ownerCtrl.MouseDown += new MouseEventHandler(this._ownerCtrl_MouseDown);
            _ownerCtrl.MouseUp += new MouseEventHandler(this._ownerCtrl_MouseUp);
            _ownerCtrl.MouseLeave += new System.EventHandler(this._ownerCtrl_MouseLeave);
            _ownerCtrl.EnabledChanged += new System.EventHandler(this._ownerCtrl_EnabledChanged);
            _ownerCtrl.BackColorChanged += new EventHandler(_ownerCtrl_BackColorChanged);
        }

        /// <summary>
        /// Only the brush colour is updated here. No repaint is requested in this handler.
        /// </summary>
        private void _ownerCtrl_BackColorChanged(object sender, EventArgs e)
        {
            UpdateBackBrush();
        }

        private void _ownerCtrl_EnabledChanged(object sender, EventArgs e)
        {
            // Enabling returns to the up colours and disabling switches to the disabled set,
            // whatever the pointer is doing.
            _drawColors = _ownerCtrl.Enabled ? _upColors : _disabledColors;

            UpdateShapedBrushes();

            _ownerCtrl.Invalidate();
        }

        private void _ownerCtrl_MouseLeave(object sender, EventArgs e)
        {
            // While disabled, leaving is ignored, so the disabled colours and _mouseOver stay as
            // they are.
            if (!_ownerCtrl.Enabled)
            {
                return;
            }

            _mouseOver = false;
            _drawColors = _upColors;

            UpdateShapedBrushes();

            _ownerCtrl.Invalidate();
        }

        private void _ownerCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button ends a press, which matches MouseDown, the only place that sets
            // _mouseDown.
            if(e.Button != MouseButtons.Left)
            {
                return;
            }

            if (_ownerCtrl.Enabled)
            {
                // Capture is checked to choose between the enter colours and the up colours after
                // release.
                _drawColors = _ownerCtrl.Capture ? _enterColors : _upColors;
                UpdateShapedBrushes();
                _ownerCtrl.Invalidate();
            }

            // The pressed flag is cleared even when the control is disabled, so text stops
            // shifting once the button is released.
            _mouseDown = false;
        }

        private void _ownerCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Other buttons leave the press state and colours untouched.
            if(e.Button != MouseButtons.Left)
            {
                return;
            }

            _mouseDown = true;
            _drawColors = _downColors;

            UpdateShapedBrushes();

            _ownerCtrl.Invalidate();
        }

        private void _ownerCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test uses the control's shaped Region, so a pointer in a clipped-off corner
            // counts as outside. For example, a pointer at the top-left corner of an ellipse
            // button gets the up colours.
            if (_ownerCtrl.Region.IsVisible(e.X, e.Y))
            {
                _mouseOver = true;
                
                // While the left button is held, moving inside keeps the down colours. Otherwise,
                // hovering uses the enter colours.
                _drawColors = _mouseDown ? _downColors : _enterColors;

                UpdateShapedBrushes();
            }
            else
            {
                _mouseOver = false;
                _drawColors = _upColors;

                // Brushes are rebuilt on every move, in both branches, even if the selected set
                // has not changed.
                UpdateShapedBrushes();
            }

            _ownerCtrl.Invalidate();
        }

        private void _ownerCtrl_MouseEnter(object sender, EventArgs e)
        {
            // Entering sets hover immediately. MouseMove then refines it using the shaped region.
            _mouseOver = true;
            _drawColors = _enterColors;

            UpdateShapedBrushes();

            _ownerCtrl.Invalidate();
        }

        private void _ownerCtrl_SizeChanged(object sender, EventArgs e)
        {
            // Every cached shape object spans the client size, so all of them are rebuilt in
            // dependency order, followed by the icon whose vertical centre depends on the height.
            UpdateShapeRegion();
            UpdateShapedPathes();
            UpdateOuterShadowPath();
            UpdateShapedBrushes();
            UpdateIconLocation();
        }

        #endregion

        #region protected メソッド

        /// <inheritdoc/>
        protected override void InitUI(Control control)
        {
            // Only ButtonBase controls are supported. Any other control leaves the layer unbound,
            // with no colours, brushes or handlers set up.
            _ownerCtrl = control as ButtonBase;

            if (_ownerCtrl == null)
            {
                return;
            }

            // Colours must be set first because InitializeButtonDraw builds the brushes from
            // _drawColors.
            InitializeColors();
            InitializeButtonDraw();
            // InitializeText reads the bound control's ForeColor, so it must run after _ownerCtrl
            // is set.
            InitializeText();
            SetEventCallbacks();
            // These calls repeat the updates InitializeButtonDraw already made, and then place the
            // icon.
            UpdateShapeRegion();
            UpdateShapedPathes();
            UpdateOuterShadowPath();
            UpdateShapedBrushes();
            UpdateIconLocation();
        }

        /// <inheritdoc/>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            // Painting rebinds _ownerCtrl to the painted control, so later setters and handlers
            // act on that control.
            _ownerCtrl = control as ButtonBase;

            if (_ownerCtrl == null)
            {
                return;
            }

            // For the plain rectangle style this layer paints nothing at all, not even the
            // background.
            if (_shapeStyle == ShapeStyle.Nomal)
            {
                return;
            }

            // The order is background, shape, text, then icon, so the icon is drawn on top of the
            // text where the two overlap.
            DrawBackGround(graphics);
            DrawShapedButton(graphics);
            DrawText(graphics);
            DrawIcon(graphics);
        }

        #endregion
    }
}
