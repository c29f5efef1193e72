/*
 * Sets up the check-box foreground layer for ShCheckBox controls, so checked boxes show white text
 * and unchecked ones black.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 共通デザイン - チェックボックスのチェックの有無によって前景色を指定して返すプロパティを持つクラス
    /// </summary>
    public class CommonCheckForeColorLayer : CheckForeColorLayer
    {
        #region フィールド
        private Color[] _foreColors = new Color[System.Enum.GetValues(typeof(CheckForeColorLayer.CheckState)).Length];
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommonCheckForeColorLayer()
        {
            // このレイヤーのサポートUI
            this.AddSupporControlType("ShCheckBox");

            _foreColors[(int)CheckForeColorLayer.CheckState.Checked] = Color.White;
            _foreColors[(int)CheckForeColorLayer.CheckState.Unchecked] = Color.Black;

            // Copies this class's own array into the base layer. The length check passes because
            // both arrays are sized from the same enum.
            SetForeColor(_foreColors);
        }
        #endregion
    }
}
