/*
 * Restyles an ShMenuStrip by giving it a ToolStripProfessionalRenderer driven by a custom color
 * table. The nested table overrides only the image-margin and pressed-item gradients, each running
 * Gray to LightGray to White; every other color comes from ProfessionalColorTable. InitUI installs
 * the renderer once, and PaintUI draws nothing because the renderer paints the strip.
 */
using System.Windows.Forms;
using System.Drawing;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;


namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// メニューレンダラークラス
    /// </summary>
    public class MenuRenderLayer : BaseLayerImpl
    {
        #region 定義
        /// <summary>
        /// カスタムカラーテーブルクラス
        /// </summary>
        public class CustomProfessionalRenderer : ProfessionalColorTable
        {
            /// <summary>
            /// メニューイメージマージン背景グラデーション（始点）
            /// </summary>
            public override Color ImageMarginGradientBegin { get { return Color.Gray; } }
            /// <summary>
            /// メニューイメージマージン背景グラデーション（中間）
            /// </summary>
            public override Color ImageMarginGradientMiddle { get { return Color.LightGray; } }
            /// <summary>
            /// メニューイメージマージン背景グラデーション（終点）
            /// </summary>
            public override Color ImageMarginGradientEnd { get { return Color.White; } }

            /// <summary>
            /// 押下したアイテムの背景グラデーション（始点）
            /// </summary>
            public override Color MenuItemPressedGradientBegin { get { return Color.Gray; } }
            /// <summary>
            /// 押下したアイテムの背景グラデーション（中間）
            /// </summary>
            public override Color MenuItemPressedGradientMiddle { get { return Color.LightGray; } }
            /// <summary>
            /// 押下したアイテムの背景グラデーション（終点）
            /// </summary>
            public override Color MenuItemPressedGradientEnd { get { return Color.White; } }
            
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        public MenuRenderLayer()
        {
            // MenuStripが適用可能
            this.AddSupporControlType("ShMenuStrip");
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
            //コントロールをMenuStripクラスにキャスト
            MenuStrip mnuStrip = control as MenuStrip;

            //MenuStripクラスにキャストできなかった場合は処理終了
            if (mnuStrip == null)
            {
                // A control that is not a MenuStrip keeps its existing renderer.
                return;
            }

            // Despite its name, CustomProfessionalRenderer is the color table, not the renderer. A
            // new renderer and a new table are created for every control initialized.
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer(new CustomProfessionalRenderer());
            // Assigning Renderer replaces whatever renderer the strip had before, including one
            // set in the designer.
            mnuStrip.Renderer = renderer;
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <remarks>
        /// 初期化時レンダラを設定するためこのメソッドではPaintを行わない
        /// </remarks>
        /// <param name="graphics">描画イメージ</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(Graphics graphics, Control control)
        {
            //処理なし
        }
        #endregion
    }


}
