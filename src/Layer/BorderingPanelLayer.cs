/*
 * Draws a stepped frame and a title strip onto a Panel whenever PaintUI receives one. The frame
 * fades over one-pixel rectangles from _borderEdgeColor at the outer edge to _borderColor, then
 * continues inward with a solid band of _borderColor of the same width. The title strip is a path
 * from ShMakeGraphicsPath placed near the top, with the panel's Text centred on it. InitUI
 * attaches no events.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// Draws the border for ShPanel instance.
    /// </summary>
    public class BorderingPanelLayer : BaseLayerImpl
    {
        private Color _borderEdgeColor = Color.FromArgb(0x58, 121, 169);
        private Color _borderColor = Color.DarkGray;
        /// <summary>
        /// _borderWidth sets both the number of blend steps and the depth of the solid inner band.
        /// It is also the divisor of the colour blend, so it must not be zero.
        /// </summary>
        private int _borderWidth = 4;

        public BorderingPanelLayer()
            : base()
        {
            base.AddSupporControlType("ShPanel");
        }

        /// <summary>
        /// Change layer style.
        /// </summary>
        /// <param name="control"></param>
                 protected override void InitUI(Control control)
        {
            Panel panel = control as Panel;
            if (panel == null)
                return;
            SetEvents(panel);
        }
        protected override void PaintUI(Graphics graphics, Control control)
        {
            // Draw only when control type is ShPanel.
            Panel panel = control as Panel;
            if(panel == null)
                return;
            DrawPanel(graphics, panel);
            DrawTitle(graphics, panel);
        }
        private void SetEvents(Panel panel)
        {
        }

        private void DrawTitle(Graphics graphics, Panel panel)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            int sp = 13;
            int h = 20;
            int offset = 15;
            // The strip is 20 pixels high and panel.Width - 26 wide. The matrix moves it to x 13,
            // y 15, leaving a 13-pixel margin on each side.
            GraphicsPath path = ShMakeGraphicsPath.GetRoundOffCorners(panel.Width - sp * 2, h, 4, 0);

            Matrix mat = new Matrix();
            mat.Translate(sp, offset);
            path.Transform(mat);
            mat.Dispose();

            SolidBrush brush = new SolidBrush(Color.FromArgb(0x3e, 0x65, 0xa3));
            graphics.FillPath(brush, path);

            if (panel.Text != null)
            {
                SizeF strSize = graphics.MeasureString(panel.Text, panel.Font);

                // Text is centred across the whole panel width and vertically within the 20-pixel
                // strip, shifted down by the same 15-pixel offset. MeasureString sizes are
                // truncated to whole pixels.
                Point strPoint = new Point((panel.Width - (int)strSize.Width) / 2,(h - (int)strSize.Height) / 2 + offset);
                using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(0xa0, 0xb7, 0xe5)))
                {
                    graphics.DrawString(panel.Text, panel.Font, textBrush, strPoint);
                }
            }
            path.Dispose();
            brush.Dispose();
        }

        private void DrawPanel(Graphics graphics, Panel panel)
        {
            for (int i = 0; i <= _borderWidth; i++)
            {
                // Linear blend: step i weights the edge colour by (width - i) / width and the
                // border colour by i / width. With width 4, step 0 is the edge colour, step 2 the
                // midpoint and step 4 the border colour. Each rectangle is inset by i on every
                // side.
                Color color = Color.FromArgb(((_borderWidth - i) * _borderEdgeColor.R + i * _borderColor.R) / _borderWidth
                    , ((_borderWidth - i) * _borderEdgeColor.G + i * _borderColor.G) / _borderWidth
                    , ((_borderWidth - i) * _borderEdgeColor.B + i * _borderColor.B) / _borderWidth);
                Rectangle rectangle = new Rectangle(i, i, panel.Width - i*2, panel.Height - i * 2);
                using (Pen pen = new Pen(color))
                {
                    graphics.DrawRectangle(pen, rectangle);
                }
            }

            // The solid band starts one pixel inside the last blended rectangle, at inset
            // _borderWidth + 1. With width 4 it covers insets 5 through 8.
            for(int i=0; i < _borderWidth; i++)
            {
                Rectangle rectangle = new Rectangle(
                    _borderWidth + 1 + i, _borderWidth+1+ i, 
                    panel.Width - (i + _borderWidth + 1) * 2, 
                    panel.Height - (i + _borderWidth + 1) * 2);
                using (Pen pen = new Pen(_borderColor))
                {
                    graphics.DrawRectangle(pen, rectangle);
                }
            }
        }
    }
}
