/*
 * Paints ShButton controls with a vertical gradient from light blue at the top to a darker blue at
 * the bottom. It then clips the control to a region built by ShMakeGraphicsPath.GetRoundOffCorners
 * with curveRadius 10. Both steps run on every PaintUI call, so the fill and the shape follow the
 * control's current size. InitUI changes nothing.
 */
using System; 
using System.Diagnostics; 
using System.Windows.Forms;
using System.Drawing; 
using System.Drawing.Drawing2D;

using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// Draws button with the gradation color. 
    /// </summary>
    [Serializable]
    public class GradientButtonLayer : BaseLayerImpl
    {       
        #region    Constructor
        public GradientButtonLayer()
            : base()
        {
            this.AddSupporControlType(@"ShButton");
        } 
        #endregion
        #region    Private Property, Method 
        //Button Radius
        private int curveRadius = 10;
        private Color _gradientUpperColor = Color.LightBlue; 
        private Color _gradientLowerColor = Color.FromArgb(98, 131, 179); 
        
        private void SetUIStyle(Control control) 
        {
        } 

        #region [Draws the round titcke of Button, Draw the gradation color.] 
        protected void DrawLyerStyleButton(Graphics graphics, Control control) 
        { 
            graphics.SmoothingMode = SmoothingMode.AntiAlias; 
            this.DrawGradient(graphics, control); 
            // The region is rebuilt on each paint from the current Width and Height. SetRegion
            // disposes the previous Region only after the new one has been assigned.
            this.SetRegion(control); 
        }
  
        private void SetRegion(Control control) 
        { 
            Region oldRegion = control.Region;
            GraphicsPath path = ShMakeGraphicsPath.GetRoundOffCorners(control.Width, 
                control.Height, 
                curveRadius, 
                0); 
            control.Region = new Region(path); 
            path.Dispose();
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
        } 

  private void DrawGradient(Graphics gr, Control control)
  {
      // Vertical mode runs the colours from top to bottom across the full client rectangle. The
      // brush is disposed right after its single fill.
      LinearGradientBrush brush = 
          new LinearGradientBrush(control.ClientRectangle,
              _gradientUpperColor, _gradientLowerColor
              , LinearGradientMode.Vertical);
      gr.FillRectangle(brush, control.ClientRectangle); 
      brush.Dispose();
  }
  #endregion 
  #endregion 
  #region    Override Baselayer Method
	  protected override void InitUI(Control control)
        {
            this.SetUIStyle(control); 
        }
        protected override void PaintUI(Graphics graphics, Control control)
        {
            // Draw Button 
            this.DrawLyerStyleButton(graphics, control); 
        }
        [Conditional("DEBUG")] 
        private void DebugButton(Graphics g)
        {
        }
    #endregion
   } 
}
