/*
 * Fills a control's client area, inset 5 pixels on every side, with a diagonal green-to-gray
 * gradient on each PaintUI call. InitUI does nothing, and the constructor registers no control
 * type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// Draw gradient green and gray rectangle
    /// </summary>
    [Serializable]
    public class ControlCommonLayer : BaseLayerImpl
    {
        public ControlCommonLayer() : base() {  }

        protected override void InitUI(Control control) { }
        protected override void PaintUI(Graphics graphics, Control control)
        {
            Int32 width;
            Int32 height;
            Rectangle rect;
            LinearGradientBrush brush;

            // Set location, width and height of the draws area.
            width = control.ClientRectangle.Width;
            height = control.ClientRectangle.Height;

            rect = new Rectangle(5, 5, width - 10, height - 10);
            // A client area 10 pixels or smaller in either dimension yields an empty or negative
            // rectangle. That case is skipped because a LinearGradientBrush cannot be built from
            // an empty rectangle.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // Create brush.
            brush = new LinearGradientBrush(rect,
                  Color.Green, Color.Gray, LinearGradientMode.ForwardDiagonal);

            graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }
    }
}
