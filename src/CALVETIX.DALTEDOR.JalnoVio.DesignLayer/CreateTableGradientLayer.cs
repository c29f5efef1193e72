using System.Drawing;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// ウィザードナビゲーションコントロール用のLinearGradientBrushを利用したレイヤークラス
    /// </summary>
    /// <remarks>ナビゲーションコントロールの背景部分のグローヴへの追加</remarks>
    public class CreateTableGradientLayer : LinearGradientLayer
    {
        #region コンストラクタ
        /// <summary>
        /// 既定値を使用して、CreateTableGradientLayerクラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>ナビゲーションコントロールの背景部分のグローヴへの追加</remarks>
        public CreateTableGradientLayer()
            : base()
        {
            // 対象コントロールを追加
            AddSupporControlType("ShPanel");

            // paramを保存
            SetLinearBrush(Color.FromArgb(0xA2, 0xA9, 0xB1), Color.FromArgb(0xC3, 0xCA, 0xD1), 90F);
        }
        #endregion
    }
}
