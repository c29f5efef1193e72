using System.Drawing;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ウィザードナビゲーションコントロール用のLinearGradientBrushを利用したレイヤークラス
    /// </summary>
    /// <remarks>ナビゲーションコントロールの背景部分のグローヴへの追加</remarks>
    public class CreateSeaquenceGradientLayer : LinearGradientLayer
    {
        #region コンストラクタ

        /// <summary>
        /// 既定値を使用して、CreateSeaquenceGradientLayerクラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>ナビゲーションコントロールの背景部分のグローヴへの追加</remarks>
        public CreateSeaquenceGradientLayer()
            : base()
        {
            // 対象コントロールを追加
            AddSupporControlType("ShPanel");

            // paramを保存
            SetLinearBrush(Color.FromArgb(0x00, 0x30, 0xA7), Color.FromArgb(0x26, 0x68, 0xCB), 90F);
        }
        #endregion
    }
}
