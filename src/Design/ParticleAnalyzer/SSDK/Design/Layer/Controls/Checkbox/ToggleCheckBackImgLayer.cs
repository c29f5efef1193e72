/*
 * Turns a CheckBox into a flat image button whose BackgroundImage shows one of four bitmaps
 * depending on Checked, focus, mouse hover and Enabled. Subclasses fill the private image table
 * through SetBackImages in their constructors. InitUI then restyles the control, hooks six events
 * and picks the starting image; after that, only the event handlers change the picture. PaintUI
 * does nothing because WinForms paints BackgroundImage itself. Keyboard focus is shown with the
 * Hover image, and while enabled a checked box shows On whatever its focus or hover.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 背景画像切替を行うクラス
    /// </summary>
    public class ToggleCheckBackImgLayer : BaseLayerImpl
    {
        #region 定義
        /// <summary>
        /// 背景画像状態
        /// </summary>
        protected enum ToggleState
        {
            /// <summary>
            /// イメージ通常状態
            /// </summary>
            Off,
            /// <summary>
            /// イメージ押し下げ状態
            /// </summary>
            On,
            /// <summary>
            /// マウスボバー状態
            /// </summary>
            Hover,
            /// <summary>
            /// ディセーブル
            /// </summary>
            Disable
        }
        #endregion

        #region 変数宣言
        /// <summary>
        /// 背景画像
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(ToggleState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public ToggleCheckBackImgLayer()
        {
        }

        #region レイヤメソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(Control control)
        {
            // InitUI may be handed any control; anything that is not a CheckBox is left untouched.
            CheckBox chk = control as CheckBox;
            if (chk == null)
            {
                return;
            }

            //見た目をボタン化
            chk.Appearance = Appearance.Button;
            //枠線なし
            chk.FlatStyle = FlatStyle.Flat;
            // A zero border, together with the transparent colors below, leaves the bitmap as the
            // only visible background in every mouse and checked state.
            chk.FlatAppearance.BorderSize = 0;
            //背景画像の中央配置
            chk.BackgroundImageLayout = ImageLayout.Center;
            //背景色なし
            chk.BackColor = Color.Transparent;
            //マウスダウン、オーバー、CheckedMouseDownの背景色なし
            chk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            chk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            chk.FlatAppearance.CheckedBackColor = Color.Transparent;

            //以下のイベントで背景画像切換
            chk.EnabledChanged += new EventHandler(chk_EnabledChanged);
            // Off is a provisional default; the chk_CheckedChanged call below replaces it with the
            // image that matches the current state.
            chk.BackgroundImage = _backs[(int)ToggleState.Off];
            chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
            chk.MouseEnter += new EventHandler(chk_MouseEnter);
            chk.MouseLeave += new EventHandler(chk_MouseLeave);
            // GotFocus and LostFocus make keyboard focus show the Hover image on an unchecked box,
            // just as the mouse does.
            chk.GotFocus += new EventHandler(chk_GotFocus);
            chk.LostFocus += new EventHandler(chk_LostFocus);

            // チェック状態により画像を表示
            this.chk_CheckedChanged(control, null);

            // 無効状態なら無効画像を表示
            if (!chk.Enabled)
            {
                // This runs after the checked sync because chk_CheckedChanged ignores Enabled; the
                // order lets the Disable image win for a box that starts disabled.
                this.chk_EnabledChanged(control, null);
            }
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <remarks>
        /// 初期化時画像を設定するためこのメソッドではPaintを行わない
        /// </remarks>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            //処理なし
        }
        #endregion

        /// <summary>
        /// 背景画像を設定する
        /// </summary>
        /// <param name="BackImages">背景画像配列（ToggleState列挙体の数と順番で指定する）</param>
        protected void SetBackImages(Bitmap[] BackImages)
        {
            // The array needs exactly one entry per ToggleState, four in all, in enum order.
            // Otherwise ApplicationException is thrown before anything is copied, and a null array
            // fails here on Length.
            if (BackImages.Length != _backs.Length)
            {
                throw new ApplicationException();
            }
            for (int i = 0; i < BackImages.Length; i++)
            {
                // References are copied into the private table, so later writes to the caller's
                // array do not change the images in use.
                _backs[i] = BackImages[i];
            }

        }
        #endregion

        #region イベント
        /// <summary>
        /// ボタンのCheckedProperty変更時に背景イメージを切り替える
        /// </summary>
        /// <remarks>Checked状態をDesignerから変更する手段がないため</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }
            // Example: checked gives On (index 1); unchecked and focused gives Hover (2);
            // unchecked and unfocused gives Off (0).
            if (chk.Checked)
            {
                chk.BackgroundImage = _backs[(int)ToggleState.On];
            }
            else
            {
                //FocusはMouseHoverとして扱う。
                chk.BackgroundImage = chk.Focused ? _backs[(int)ToggleState.Hover] : _backs[(int)ToggleState.Off];
            }

        }

        /// <summary>
        /// ボタンがMousEnterした場合に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_MouseEnter(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }
            // A checked box keeps its On image under the mouse; only an unchecked box switches to
            // Hover.
            if (!chk.Checked)
            {
                chk.BackgroundImage = _backs[(int)ToggleState.Hover];
            }
        }

        /// <summary>
        /// MouseLeave時に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_MouseLeave(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }
            if(!chk.Enabled)
            {
                return;
            }
            if (!chk.Checked)
            {
                // While the box still has focus it falls back to Hover rather than Off, so moving
                // the mouse away does not hide the focus cue.
                chk.BackgroundImage = chk.Focused ? _backs[(int)ToggleState.Hover] : _backs[(int)ToggleState.Off];
            }
        }
        /// <summary>
        /// GotFocus時に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void chk_GotFocus(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }
            // Focus is shown the same way as hover: an unchecked box becomes Hover and a checked
            // one stays On.
            chk.BackgroundImage = chk.Checked ? _backs[(int)ToggleState.On] : _backs[(int)ToggleState.Hover];
        }

        /// <summary>
        /// LostFocus時に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void chk_LostFocus(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }
            // The mouse position is not consulted, so an unchecked box that loses focus while
            // hovered shows Off until the next MouseEnter.
            chk.BackgroundImage = chk.Checked ? _backs[(int)ToggleState.On] : _backs[(int)ToggleState.Off];
        }

        /// <summary>
        /// Enable状態により背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_EnabledChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null)
            {
                return;
            }

            // If the Disable slot is null, the current image is kept rather than cleared.
            if (!chk.Enabled && _backs[(int)ToggleState.Disable] != null)
            {
                chk.BackgroundImage = _backs[(int)ToggleState.Disable];
            }
            if (chk.Enabled)
            {
                // Re-enabling picks On or Off from Checked alone; focus and hover are not
                // considered here.
                chk.BackgroundImage = chk.Checked ? _backs[(int)ToggleState.On] : _backs[(int)ToggleState.Off];
            }

        }
        #endregion
    }
}
