using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// ShDataGridViewCellクラスを表します。
    /// </summary>
    public class ShDataGridViewCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// 新しいCALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer.ShDataGridViewCellインスタンスを初期化します。
        /// </summary>
        public ShDataGridViewCell()
        {

        }
    }
}
