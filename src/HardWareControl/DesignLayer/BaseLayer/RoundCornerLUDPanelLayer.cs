/*
 * Rounds an ShPanel's outline by assigning it a Region built by ShMakeGraphicsPath from its
 * current size. The constructor registers the "ShPanel" type name, InitUI only checks that the
 * control is a Panel, and each PaintUI call rebuilds the region. Because the shape is recomputed
 * on every paint, it follows resizes without needing a resize handler. Its trailing flags are
 * true, false, true, true, which is the only difference from RoundCornerDPanelLayer.
 */
using System.Windows.Forms;


namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// RoundCornerLUDPanelLayer
    /// </summary>
    public class RoundCornerLUDPanelLayer : LayerInterface.Interface.BaseLayerImpl
    {
        /// <summary>
        /// 曲線の半径を取得または設定します。
        /// </summary>
        private int curveRadius = 12;

        /// <summary>
        /// RoundCornerLUDPanelLayer
        /// </summary>
        public RoundCornerLUDPanelLayer()
        {
            //　Layer適用対象UI（ShPanel）を記述し登録する。                                                 
            base.AddSupporControlType("ShPanel");
        }


        #region 初期表示
        /// <summary>
        /// コントロールの初期化時に行う表示を記述します。
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(System.Windows.Forms.Control control)
        {
            Panel panel = control as Panel;
            if (panel == null)
            {
                return;
            }

            // Nothing shape-related happens at initialisation; the region is set in PaintUI.
            SetEvents(panel);
        }

        /// <summary>
        /// コントロールの再描画時に行う表示を記述します。
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(System.Drawing.Graphics graphics, System.Windows.Forms.Control control)
        {
            // Controls that are not Panels are skipped and keep their current region.
            System.Windows.Forms.Panel panel = control as System.Windows.Forms.Panel;
            if (panel == null)
            {
                return;
            }

            DrawPanel(graphics, panel);
        }
        #endregion

        #region Function
        /// <summary>
        /// イベントの設定を行います。
        /// </summary>
        /// <param name="panel">制御する対象のパネル</param>
        private void SetEvents(System.Windows.Forms.Panel panel)
        {
        }

        /// <summary>
        /// 描画処理を行います
        /// </summary>
        /// <param name="graphics">System.Drawing.Graphics</param>
        /// <param name="panel">ShPanel</param>
        private void DrawPanel(System.Drawing.Graphics graphics, System.Windows.Forms.Panel panel)
        {
            // This smoothing mode applies to the Graphics for the rest of this paint pass. The
            // region is assigned to the control separately.
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            SetRegion(panel);
        }

        /// <summary>
        /// RoundCorner処理を行います。
        /// </summary>
        /// <param name="control">コントロール</param>
        private void SetRegion(System.Windows.Forms.Control control)
        {
            // Holding the previous region lets it be released only after the control has switched
            // to the new one.
            System.Drawing.Region oldRegion = control.Region;
            // The width and height come from the panel at paint time, and both radius values are
            // curveRadius (12). The flags true, false, true, true select which corners
            // ShMakeGraphicsPath shapes.
            System.Drawing.Drawing2D.GraphicsPath graph = ShMakeGraphicsPath.GetRoundOffEachCornersXY(control.Width, control.Height, this.curveRadius, this.curveRadius, 0, true, false, true, true);
            control.Region = new System.Drawing.Region(graph);
            graph.Dispose();
            // On a panel that had no region, there is nothing to dispose.
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
        }
        #endregion
    }
}
