/*
 * Paints ShButton controls as a layered shape clipped to a path. On every PaintUI call it fills
 * the client area with _borderEdgeColor and sets the control's Region. It then fills stacked paths
 * whose colours move from _borderEdgeColor to _borderColor, then part of the way toward the
 * control's BackColor, finishing with a diagonal gradient face. Every path comes from
 * ShMakeGraphicsPath.GetRoundOffCornersXY with corner sizes just under half the width and height,
 * and the last argument increases by one per layer. InitUI changes nothing.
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
    /// Change button style as round shape.
    /// </summary>
    [Serializable]
    public class ButtonLayer : BaseLayerImpl
  { 
    #region     Constructor
        public ButtonLayer()
	    : base()
    {
      this.AddSupporControlType(@"ShButton");
    } 
    #endregion
    #region    Private Property, Method 
    private Color _borderEdgeColor = Color.FromArgb(0x58, 121, 169); 
        private Color _borderColor = Color.LightBlue; 
        private Color _insideLUColor = Color.White; 
        private Color _insideRDColor = Color.LightBlue; 
        //Button border width; 
        private int _borderWidth = 3;

        private void SetUIStyle(Control control) 
    {
    } 

    #region    Draws the round shape of Button 
        protected void DrawLyerStyleButton(Graphics graphics, Control control) 
    { 
      // The edge-colour fill comes first, so every later path is painted over it.
      this.DrawBackImage(graphics, control); 

      graphics.SmoothingMode = SmoothingMode.AntiAlias; 

      // The region is rebuilt on every paint, so it follows the control's current width and
      // height.
      this.SetRegion(control); 
      this.DrawBorderAndShadow(graphics, control); 
    }
 
        private void SetRegion(Control control) 
    { 
      Region oldRegion = control.Region;
      GraphicsPath path = ShMakeGraphicsPath.GetRoundOffCornersXY( 
          control.Width, 
          control.Height, 
          control.Width / 2 - 2 , 
          control.Height / 2 - 2, 
          0); 

      // The new Region replaces the old one, which is disposed only after the swap. The path is
      // released once the Region has been built from it.
      control.Region = new Region(path); 
      path.Dispose();
      if (oldRegion != null)
      {
        oldRegion.Dispose();
      }
    } 

        private void DrawBorderAndShadow(Graphics gr, Control control) 
    { 
      for ( int i = 0; i <= _borderWidth; i++) 
      { 
        // Outer pass, i = 0 to _borderWidth: the colour moves in equal steps from _borderEdgeColor
        // to _borderColor. With width 3, i = 0 is pure edge colour and i = 3 pure border colour,
        // and each path uses scaleDown i.
        Color color = Color.FromArgb( 
            ((_borderWidth - i) * _borderEdgeColor.R + i * _borderColor.R) / _borderWidth, 
            ((_borderWidth - i) * _borderEdgeColor.G + i * _borderColor.G) / _borderWidth, 
            ((_borderWidth - i) * _borderEdgeColor.B + i * _borderColor.B) / _borderWidth); 

        GraphicsPath path = GetCornerGraphicsPath(control, i);

        using (SolidBrush brush = new SolidBrush(color))
        {
          gr.FillPath(brush, path); 
        }
        path.Dispose();
      }

      for (int i = 0; i < _borderWidth; i++) 
      { 
        // The inner pass continues with scaleDown _borderWidth + 1 upward (4 to 6 with width 3).
        // Its first _borderWidth - 1 layers weight BackColor by i / _borderWidth, so with width 3
        // they reach one third of the way from _borderColor to BackColor. The last layer is the
        // gradient face.
        GraphicsPath path = GetCornerGraphicsPath(control, _borderWidth + 1 + i); 

        if (i < _borderWidth - 1)
        { 
          Color color = Color.FromArgb( 
              ((_borderWidth - i) * _borderColor.R + i * control.BackColor.R ) / _borderWidth, 
              ((_borderWidth - i) * _borderColor.G + i * control.BackColor.G ) / _borderWidth, 
              ((_borderWidth - i) * _borderColor.B + i * control.BackColor.B ) / _borderWidth); 

          using (SolidBrush brush = new SolidBrush(color))
          {
            gr.FillPath(brush, path); 
          }
        } 
        else 
        { 
          // The face gradient spans the whole client rectangle rather than the path's bounds, so
          // the face shows only the part of the gradient beneath it.
          LinearGradientBrush brush = new LinearGradientBrush(control.ClientRectangle ,
              _insideLUColor, _insideRDColor, LinearGradientMode.ForwardDiagonal); 
          gr.FillPath(brush, path); 
          brush.Dispose();
        } 
        path.Dispose();
      } 
    } 

        private GraphicsPath GetCornerGraphicsPath(Control control, int scaleDown) 
    { 
      // Corner sizes match those used in SetRegion; only scaleDown changes between layers.
      return ShMakeGraphicsPath.GetRoundOffCornersXY( 
          control.Width,
          control.Height,
          control.Width / 2 -2 ,
          control.Height / 2-2 ,
          scaleDown); 
    } 

        private void DrawBackImage(Graphics gr, Control control) 
    { 
      using (SolidBrush brush = new SolidBrush(_borderEdgeColor))
      {
        gr.FillRectangle(brush, control.ClientRectangle); 
      }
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
