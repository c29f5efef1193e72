/*
 * Turns a RadioButton into a flat image button whose BackgroundImage switches among four bitmaps
 * for unchecked, checked, hover and disabled. Subclasses fill the private table through
 * SetBackImages in their constructors. InitUI restyles the control, hooks CheckedChanged,
 * MouseEnter, MouseLeave and EnabledChanged, and sets the starting image; after that, only those
 * handlers change it. PaintUI draws nothing because WinForms paints BackgroundImage. Unlike the
 * check box layer, this one has no focus handling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ラジオボタンの背景画像切替を行うクラス
    /// </summary>
    public class RadioBackImgLayer : BaseLayerImpl
    {
        #region 定義
        /// <summary>
        /// 背景画像状態
        /// </summary>
        protected enum RadioState
        {
            /// <summary>
            /// イメージ非選択状態
            /// </summary>
            UnChecked,
            /// <summary>
            /// イメージ選択状態
            /// </summary>
            Checked,
            /// <summary>
            /// マウスボバー状態
            /// </summary>
            Hover,
            /// <summary>
            /// ディセーブル状態
            /// </summary>
            Disabled
        }
        #endregion

        #region 変数宣言
        /// <summary>
        /// 背景画像
        /// </summary>
        private Bitmap[] _backs = new Bitmap[Enum.GetValues(typeof(RadioState)).Length];
        #endregion

        #region メソッド定義
        /// <summary>
        /// 初期化
        /// </summary>
        public RadioBackImgLayer()
        {
        }

        #region レイヤメソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(Control control)
        {
            // Non-RadioButton controls are left untouched.
            RadioButton rdo = control as RadioButton;
            if (rdo == null)
            {
                return;
            }

            //見た目をボタン化
            rdo.Appearance = Appearance.Button;
            //枠線なし
            rdo.FlatStyle = FlatStyle.Flat;
            // A zero border and the transparent colors below keep the bitmap as the only visible
            // background in hover, pressed and checked states.
            rdo.FlatAppearance.BorderSize = 0;
            //背景画像の中央配置
            rdo.BackgroundImageLayout = ImageLayout.Center;
            //背景色なし
            rdo.BackColor = Color.Transparent;
            //マウスダウン、オーバー、CheckedMouseDownの背景色なし
            rdo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            rdo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            rdo.FlatAppearance.CheckedBackColor = Color.Transparent;

            // 画像を初期化
            rdo.BackgroundImage = _backs[(int)RadioState.UnChecked];

            //以下のイベントで背景画像切換
            rdo.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            rdo.MouseEnter += new EventHandler(rdo_MouseEnter);
            rdo.MouseLeave += new EventHandler(rdo_MouseLeave);
            // After subscribing, the enabled handler runs before the checked one. For a disabled
            // button it picks Disabled, and the checked handler then returns early, so that image
            // stays. For an enabled button both set the same image.
            rdo.EnabledChanged += new EventHandler(rdo_EnabledChanged);

            // Enabled状態により画像を表示
            this.rdo_EnabledChanged(control, null);

            // チェック状態により画像を表示
            this.rdo_CheckedChanged(control, null);
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <remarks>
        /// 初期化時背景画像を設定するためこのメソッドではPaintを行わない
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
        /// <param name="BackImages">背景画像配列（RadioState列挙体の数と順番で指定する）</param>
        protected void SetBackImages(Bitmap[] BackImages)
        {
            // The array needs one entry per RadioState, four in all, in enum order. Otherwise
            // ApplicationException is thrown with nothing copied, and a null array fails on
            // Length.
            if (BackImages.Length != _backs.Length)
            {
                throw new ApplicationException();
            }
            for (int i = 0; i < BackImages.Length; i++)
            {
                // References are copied into the private table, so the caller's array can be
                // reused without affecting this layer.
                _backs[i] = BackImages[i];
            }

        }
        #endregion

        #region イベント
        /// <summary>
        /// ラジオボタンのEnabledProperty変更時に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo == null)
            {
                return;
            }
            // Example: enabled and checked gives Checked (index 1); enabled and unchecked gives
            // UnChecked (0). Disabled gives index 3 even when that slot is null, which clears the
            // image.
            if (rdo.Enabled)
            {
                rdo.BackgroundImage = rdo.Checked ? _backs[(int)RadioState.Checked] : _backs[(int)RadioState.UnChecked];
            }
            else
            {
                rdo.BackgroundImage = _backs[(int)RadioState.Disabled];
            }
        }

        /// <summary>
        /// ラジオボタンのCheckedProperty変更時に背景イメージを切り替える
        /// </summary>
        /// <remarks>Checked状態をDesignerから変更する手段がないため</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo == null)
            {
                return;
            }
            // A disabled button keeps its Disabled image when its checked state changes;
            // re-enabling picks the matching image.
            if (!rdo.Enabled)
            {
                return;
            }
            rdo.BackgroundImage = rdo.Checked ? _backs[(int)RadioState.Checked] : _backs[(int)RadioState.UnChecked];
        }

        /// <summary>
        /// ラジオボタンがMousEnterした場合に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_MouseEnter(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo == null)
            {
                return;
            }
            // A checked button keeps its Checked image under the mouse.
            if (!rdo.Checked)
            {
                rdo.BackgroundImage = _backs[(int)RadioState.Hover];
            }
        }

        /// <summary>
        /// ラジオボタンがMouseLeave時に背景イメージを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdo_MouseLeave(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo == null)
            {
                return;
            }
            // Skipped while disabled, so the Disabled image is not replaced by UnChecked.
            if (!rdo.Enabled)
            {
                return;
            }
            if (!rdo.Checked)
            {
                // Restores UnChecked after a hover; a checked button is unaffected.
                rdo.BackgroundImage = _backs[(int)RadioState.UnChecked];
            }
        }
        #endregion
    }
}
