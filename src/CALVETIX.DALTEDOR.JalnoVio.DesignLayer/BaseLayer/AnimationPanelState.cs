using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// 状態列挙子
    /// </summary>
    public enum AnimationPanelState
    {
        /// <summary>
        /// 完全に拡張された状態
        /// </summary>
        Extended,
        /// <summary>
        /// 拡張中
        /// </summary>
        Extending,
        /// <summary>
        /// 完全に閉じた状態
        /// </summary>
        Collapsed,
        /// <summary>
        /// 閉じる処理中
        /// </summary>
        Collapsing
    };
}
