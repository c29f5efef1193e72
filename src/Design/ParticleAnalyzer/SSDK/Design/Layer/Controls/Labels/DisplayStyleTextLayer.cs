/*
 * Sets the text color of an ShRadioButtonFlat radio button from its Checked state: white when
 * checked, black otherwise. InitUI centers the text, hooks CheckedChanged and applies the starting
 * color. After that, only the handler changes the color, and PaintUI draws nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 表示形態ラジオのコントロールのレイヤ
    /// </summary>
    public class DisplayStyleTextLayer : BaseLayerImpl
    {
        /// <summary>
        /// 通常時表示色
        /// </summary>
        private readonly Color NOMAL_TEXT_COLOR = Color.Black;
        /// <summary>
        /// チェックオン時表示色
        /// </summary>
        private readonly Color CHECKED_TEXT_COLOR = Color.White;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DisplayStyleTextLayer()
        {
            this.AddSupporControlType("ShRadioButtonFlat");
        }

        #region レイヤメソッド
        /// <summary>
        /// レイヤ初期化
        /// </summary>
        /// <remarks>
        /// レイヤ適用時に自動コール
        /// </remarks>
        /// <param name="control">コントロール</param>
        protected override void InitUI(Control control)
        {
            // Controls that are not RadioButtons get neither the alignment nor the handler.
            RadioButton rdo = control as RadioButton;
            if (rdo == null)
            {
                return;
            }

            // テキストのアラインを変更
            rdo.TextAlign = ContentAlignment.MiddleCenter;

            //以下のイベントで文字色切換
            rdo.CheckedChanged += new EventHandler(rdo_CheckedChanged);

            // チェック状態により色を変更
            rdo.ForeColor = rdo.Checked ? CHECKED_TEXT_COLOR : NOMAL_TEXT_COLOR;

        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <remarks>
        /// 初期化時に表示色を設定するためこのメソッドではPaintを行わない
        /// </remarks>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
        }
        #endregion

        #region ファンクション
        /// <summary>
        /// チェックボックス状態変更イベント
        /// </summary>
        /// <remarks>ラジオボタンの表示文字の色をチェック状態により変更する</remarks>
        /// <param name="sender">チェックボタン状態変更を行ったボタン</param>
        /// <param name="e"></param>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            // In a group this fires both for the button that becomes checked and for the one that
            // becomes unchecked, so each button using this layer updates its own color.
            RadioButton rdo = sender as RadioButton;
            if (rdo == null)
            {
                return;
            }
            // Example: when the button becomes checked it turns White; when another button in its
            // group is checked, this one goes back to Black.
            rdo.ForeColor = rdo.Checked ? CHECKED_TEXT_COLOR : NOMAL_TEXT_COLOR;
        }
        #endregion        
    }
}
