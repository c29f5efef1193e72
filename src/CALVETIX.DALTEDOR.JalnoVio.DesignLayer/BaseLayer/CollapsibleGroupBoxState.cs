using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
	/// <summary>
	/// 状態列挙
	/// </summary>
	public enum CollapsibleGroupBoxState
	{
		/// <summary>
		/// 完全に拡張された状態
		/// </summary>
		Extended	= 0,
		/// <summary>
		/// 完全に閉じた状態
		/// </summary>
		Collapsed	= 1
	};
}
