/*
 * Sets a control's background to red in InitUI and paints nothing; the constructor registers
 * ShMainForm as the supported type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// Preview for example
    /// </summary>
    [Serializable]
    public class ExFormLayer : BaseLayerImpl
    {
        public ExFormLayer()
            : base()
        {
            base.AddSupporControlType("ShMainForm");
        }

        protected override void InitUI(Control form)
        {
            // There is no type check here, so any control passed in gets the colour.
            form.BackColor = Color.Red;
        }

        protected override void PaintUI(Graphics graphics, Control form) { }
    }
}
