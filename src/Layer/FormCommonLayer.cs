/*
 * Registers no control types, and its InitUI and PaintUI both do nothing, so every control keeps
 * its own appearance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// Common Layer
    /// </summary>
    [Serializable]
    public class FormCommonLayer : BaseLayerImpl
    {
        public FormCommonLayer()
            : base()
        {
        }

        protected override void InitUI(Control form) { }
        protected override void PaintUI(Graphics graphics, Control form) { }
    }
}
