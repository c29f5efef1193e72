using System.Drawing;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ウィザードナビゲーションコントロール用のLinearGradientBrushを利用したレイヤークラス
    /// </summary>
    /// <remarks>ナビゲーションコントロールの背景部分のグローヴへの追加</remarks>
    public class WizNaviGradientLayer : LinearGradientLayer
    {
        #region コンストラクタ

        /// <summary>
        /// 既定値を使用して、WizNaviGradientLayerクラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>ナビゲーションコントロールの背景部分のグローヴへの追加</remarks>
        public WizNaviGradientLayer()
            : base()
        {
            // 対象コントロールを追加
            AddSupporControlType("ShPanel");

            // paramを保存
            SetLinearBrush(Color.FromArgb(0x47, 0x6D, 0xC3), Color.FromArgb(0x49, 0x8C, 0xCE), 90F);
        }
        #endregion
    }
}
