using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface
{
    /// <summary>
    /// Base class of every design layer (skin).
    /// A layer restyles the controls of the types it registered: once when it is applied (InitUI)
    /// and on every paint of the control (PaintUI).
    /// </summary>
    [Serializable]
    public abstract class BaseLayerImpl
    {
        #region     Private Fields
        /// <summary>Names of the control types this layer supports; none means any control.</summary>
        private readonly List<string> _supportControlTypes = new List<string>();
        #endregion

        #region     Public Methods
        /// <summary>
        /// Applies this layer to a control: calls InitUI now, and PaintUI on every paint of the control.
        /// </summary>
        /// <param name="control">The control to restyle.</param>
        /// <returns>false, leaving the control as it was, when this layer does not support the control's type.</returns>
        public bool ApplyLayer(Control control)
        {
            if (_supportControlTypes.Count > 0 && !_supportControlTypes.Contains(control.GetType().Name))
            {
                return false;
            }

            this.InitUI(control);
            control.Paint += delegate(object sender, PaintEventArgs e) { this.PaintUI(e.Graphics, control); };
            control.Invalidate();
            return true;
        }
        #endregion

        #region     Protected Methods
        /// <summary>
        /// Registers a control type (its class name, such as "ShButton") that this layer supports.
        /// </summary>
        /// <param name="controlTypeName">The name of the control type.</param>
        protected void AddSupporControlType(string controlTypeName)
        {
            _supportControlTypes.Add(controlTypeName);
        }

        /// <summary>
        /// Initializes the control; called once at the end of applying, before its drawing is guaranteed.
        /// </summary>
        /// <param name="control">The control, of a type this layer supports.</param>
        protected abstract void InitUI(Control control);

        /// <summary>
        /// Paints the control; called on every paint of the control.
        /// </summary>
        /// <param name="graphics">The control's graphics.</param>
        /// <param name="control">The control, of a type this layer supports.</param>
        protected abstract void PaintUI(Graphics graphics, Control control);
        #endregion
    }
}
