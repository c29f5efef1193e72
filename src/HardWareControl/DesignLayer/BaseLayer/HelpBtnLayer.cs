/*
 * Paints ShButton controls solid blue. The constructor registers the "ShButton" type name, InitUI
 * does nothing, and every PaintUI call fills the button's client rectangle.
 */
using System.Drawing;

using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// HelpBtnLayer
    /// </summary>
    public class HelpBtnLayer : BaseLayerImpl
    {
        /// <summary>
        /// HelpBtnLayer
        /// </summary>
        public HelpBtnLayer()
        {
            //　Layer適用対象UI（Button）を記述し登録する。                                                 
            base.AddSupporControlType("ShButton");
        }

        /// <summary>
        /// コントロールの初期化時に行う表示を記述します。
        /// </summary>
        /// <param name="control">コントロール</param>
        protected override void InitUI(System.Windows.Forms.Control control)
        {

        }


        /// <summary>
        /// コントロールの再描画時に行う表示を記述します。
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="control">コントロール</param>
        protected override void PaintUI(System.Drawing.Graphics graphics, System.Windows.Forms.Control control)
        {
            System.Windows.Forms.Button btn = control as System.Windows.Forms.Button;
            if (btn == null)
            {
                return;
            }

            // The fill covers the whole client area, and nothing is drawn after it here. Controls
            // that are not Buttons are skipped by the check above.
            graphics.FillRectangle(Brushes.Blue, btn.ClientRectangle);
        }
    }
}
