using System.Windows.Forms;
using System.Drawing;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
	/// <summary>
	/// ツールバーのデザインを変更する。
	/// </summary>
	public class ToolBarRenderLayer : BaseLayerImpl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ToolBarRenderLayer()
		{
			this.AddSupporControlType("ShToolStrip");
		}

		/// <summary>
		/// 初期処理を行う。
		/// この時点ではコントロールの描画品質が保証されない。
		/// </summary>
		/// <param name="control">対象コントロールインスタンス　このレイヤーがサポートするコントロールのみ。</param>
		protected override void InitUI(Control control)
		{
			ToolStrip toolStrip = control as ToolStrip;

			// Controls that are not a ToolStrip are left unchanged.
			if (toolStrip == null)
			{
				return;
			}

			// Each toolbar gets its own renderer and color table. Only the colors overridden in
			// CustomToolBarRenderer change; every other toolbar color comes from the
			// ProfessionalColorTable defaults.
			toolStrip.Renderer = new ToolStripProfessionalRenderer(new CustomToolBarRenderer());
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
		#region クラス - CustomToolBarRenderer
		/// <summary>
		/// プロフェッショナルレンダラで使う色を指定します
		/// </summary>
		public class CustomToolBarRenderer : ProfessionalColorTable
		{
			/// <summary>
			/// ツールボタンのフォーカスを得たときの上部色
			/// </summary>
			private readonly Color TOOL_BUTTON_HOVER_TOP = Color.FromArgb(175, 180, 182);
			/// <summary>
			/// ツールボタンのフォーカスを得たときの下部色
			/// </summary>
			private readonly Color TOOL_BUTTON_HOVER_BUTTOM = Color.FromArgb(223, 227, 228);

			/// <summary>
			/// ツールボタンが押されたときの上部色
			/// </summary>
			private readonly Color TOOL_BUTTON_PRESS_TOP = Color.FromArgb(254, 130, 64);
			/// <summary>
			/// ツールボタンが押されたときの下部色
			/// </summary>
			private readonly Color TOOL_BUTTON_PRESS_BUTTOM = Color.FromArgb(255, 220, 151);


			/// <summary>
			/// フォーカスを得たときのツールバーのボタンの背景色の上部色
			/// </summary>
			public override Color ButtonSelectedGradientBegin
			{
				// The hover gradient runs from the darker gray at the top to the lighter gray at
				// the bottom.
				get { return TOOL_BUTTON_HOVER_TOP; }
			}
			/// <summary>
			/// フォーカスを得たときのツールバーのボタンの背景色の下部色
			/// </summary>
			public override Color ButtonSelectedGradientEnd
			{
				get { return TOOL_BUTTON_HOVER_BUTTOM; }
			}
			/// <summary>
			/// ボタンが押されたときのツールバーのボタンの背景色の上部色
			/// </summary>
			public override Color ButtonPressedGradientBegin
			{
				// The pressed gradient runs from orange at the top to a pale yellow at the bottom,
				// setting it apart from the gray hover.
				get { return TOOL_BUTTON_PRESS_TOP; }
			}
			/// <summary>
			/// ボタンが押されたときのツールバーのボタンの背景色下部の色
			/// </summary>
			public override Color ButtonPressedGradientEnd
			{
				get { return TOOL_BUTTON_PRESS_BUTTOM; }
			}
			
			/// <summary>
			/// インスタンス生成
			/// </summary>
			public CustomToolBarRenderer()
			{
			}	
		}
		#endregion
	}
}
