/*
 * Keeps a check box's foreground color in step with its checked state. A subclass first stores one
 * color per state through SetForeColor. InitUI then applies the color for the current state and
 * subscribes to CheckedChanged, which applies the matching color on each later toggle. PaintUI
 * draws nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// チェックボックスにチェックのあるなしによって前景色を指定して返すプロパティを持つ抽象クラス
    /// </summary>
    public abstract class CheckForeColorLayer : BaseLayerImpl
    {
        #region 列挙
        protected enum CheckState
        {
            Checked = 0,
            Unchecked = 1
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Holds one slot per CheckState value, indexed by that value's integer (Checked 0,
        /// Unchecked 1), so its length is 2. Slots stay at the default Color until SetForeColor
        /// fills them.
        /// </summary>
        private Color[] _foreColors = new Color[Enum.GetValues(typeof(CheckState)).Length];
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckForeColorLayer()
        {
        }

        /// <summary>
        /// 初期処理を行う。
        /// この時点ではコントロールの描画品質が保証されない。
        /// </summary>
        /// <param name="control">対象コントロールインスタンス　このレイヤーがサポートするコントロールのみ。</param>
        protected override void InitUI(Control control)
        {
            CheckBox chk = control as CheckBox;

            if (chk == null)
            {
                return;
            }

            chk.CheckedChanged += new EventHandler(chk_CheckedChanged);
            // Sets the color for the starting state now, because the handler only runs on later
            // changes.
            chk.ForeColor = chk.Checked ? _foreColors[(int)CheckState.Checked] : _foreColors[(int)CheckState.Unchecked];
        }

        /// <summary>
        /// コントロールの描画品質が保証された段階で呼ばれるメソッド。
        /// ペイント処理を行う。
        /// </summary>
        /// <param name="graphics">グラフィック</param>
        /// <param name="control">コントロールインスタンス このレイヤーがサポートするコントロールのみ。</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            
        }
        #endregion

        #region プロテクト メソッド
        protected void SetForeColor(Color[] foreColors)
        {
            // Needs exactly one color per state. Any other length throws before anything is
            // copied, so the stored colors stay as they were.
            if (foreColors.Length != _foreColors.Length)
            {
                throw new ApplicationException();
            }

            for (int i = 0; i < foreColors.Length; i++)
            {
                _foreColors[i] = foreColors[i];
            }
        }
        #endregion

        #region プライベート メソッド
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (chk == null)
            {
                return;
            }

            // Applies the color for the new state on every toggle.
            chk.ForeColor = chk.Checked ? _foreColors[(int)CheckState.Checked] :
                _foreColors[(int)CheckState.Unchecked];
        }
        #endregion
    }
}
