/*
 * Lets a ShPanel collapse to its caption band and expand back, animating the height with a
 * WinForms timer. InitUI creates the timer, hooks the timer's Tick and the panel's MouseUp, and
 * records the panel's current height as the expanded height. A left-button release inside the
 * caption band starts an animation, but only from a settled state. Each tick speeds up the step,
 * moves the height toward its target, and stops the timer once the state settles at Extended or
 * Collapsed. The timer, the animated panel and the expanded height are single fields shared by
 * every call on the layer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// This class implements the collapsing session style for ShPanel.
    /// </summary>
    public class CollapsiblePanelLayer : BaseLayerImpl
    {
        #region     Private Constants
        /// <summary>
        /// This value is the starting timer interval in milliseconds and also the starting value of
        /// opacityRatio.
        /// </summary>
        private const int ANIMATION_STARTING_INTERVAL = 50;
        #endregion

        #region     Private Fields
        private Panel thisPanel;

        /// <summary>
        /// opacityRatio starts at 50 and rises by 5 per tick. It stops at 250, because a step is
        /// taken only while the result stays below 255.
        /// </summary>
        private int opacityRatio;//control opacity value

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer animationTimer;
        #endregion

        #region     Private Properties

        /// <summary>
        /// Get or set the Offset of ShPanel caption
        /// </summary>
        [Browsable(true)]
        [Description("キャプションのオフセットを取得または設定します。規定値は10です。")]
        [DefaultValue(10)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public Int32 CaptionOffset
        {
            // There is no range check. CaptionOffset + CaptionHeight is used directly as both the
            // lower edge of the click band and the collapsed height.
            set { _captionOffset = value; }
            get { return _captionOffset; }
        }

        /// <summary>
        /// Get or set the Height of ShPanel caption
        /// </summary>
        [Browsable(true)]
        [Description("キャプションの高さを取得または設定します。規定値は40です。")]
        [DefaultValue(40)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Category("UIFramework Category")]
        public Int32 CaptionHeight
        {
            set { _captionHeight = value; }
            get { return _captionHeight; }
        }

        /// <summary>
        /// Get extanding state of ShPanel.
        /// </summary>
        public AnimationPanelState PanelState
        {
            // Changed only by Caption_MouseUp and the timer ticks; during an animation it reads
            // Extending or Collapsing.
            get { return _panelState; }
        }

        /// <summary>
        /// animationHeightAdjustment is the pixel step per tick. It is reset to 1 at each start and
        /// grown by AccelerateAnimation.
        /// </summary>
        private int animationHeightAdjustment;
        /// <summary>
        /// extendedHeight is the height captured by InitUI and is the target of every expansion.
        /// </summary>
        private int extendedHeight;
        private AnimationPanelState _panelState;
        private Int32 _captionOffset = 10;
        private Int32 _captionHeight = 40;
        private Int32 currOpacity = 255;//form current opacity value
        private Color curtainColor = Color.White;
        #endregion

        #region Constructor
        public CollapsiblePanelLayer()
            : base()
        {
            base.AddSupporControlType("ShPanel");
        }
        #endregion
        #region     Private Methods

        /// <summary>
        /// Change layer style.
        /// </summary>
                protected override void InitUI(Control control)
        {
            //only Panel
            Panel panel = control as Panel;
            if (panel == null)
                return;
            // The timer must exist before SetEvents subscribes to its Tick event, so these calls
            // must stay in this order.
            this.SetAnimationTimer();
            this.SetEvents(panel);

            // The height is captured once here; resizing the panel afterwards does not change the
            // height an expansion returns to.
            extendedHeight = panel.Height;
        }
        protected override void PaintUI(Graphics graphics, Control control)
        {
            //only Panel
            Panel panel = control as Panel;
            if (panel == null)
                return;
        }
        private void SetEvents(Panel panel)
        {
            animationTimer.Tick += new EventHandler(animationTimer_Tick);
            panel.MouseUp += new MouseEventHandler(Caption_MouseUp);
        }
        /// <summary>
        /// Sets animation timer
        /// </summary>
        private void SetAnimationTimer()
        {
            components = new System.ComponentModel.Container();
            animationTimer = new System.Windows.Forms.Timer(this.components);
        }
        /// <summary>
        /// draws caption bar on panel
        /// </summary>

        private void DrawCaptionBar(Graphics graphics, Panel panel)
        {            

            Rectangle captionRectangle =
                new Rectangle(0, _captionOffset, panel.Width, _captionHeight);

            graphics.FillRectangle(Brushes.LemonChiffon, captionRectangle);

        }

        /// <summary>
        /// draws Rectangle box contents panel
        /// </summary>

        private void DrawContentsBox(Graphics panelGraphics, Panel panel )
        { 

            Rectangle contentsRectangle = GetContentsBoxRect(panel);

            if (_captionHeight + _captionOffset < panel.Height)
            {        
                panelGraphics.DrawRectangle(Pens.White, contentsRectangle);

                panelGraphics.FillRectangle(Brushes.LightSteelBlue, contentsRectangle);

            }

        }
        /// <summary>returns Rectangle of content panel</summary>

        private Rectangle GetContentsBoxRect(Panel panel)
        {
            Point panelLocation = new Point(
                panel.Left, _captionHeight + _captionOffset);

            Size panelSize =
                new Size(panel.Width - 1, panel.Height - 1 - panelLocation.Y);

            Rectangle contentsRectangle =
                new Rectangle(panelLocation, panelSize);

            return contentsRectangle;
        }

        /// <summary>
        /// Processed when pressing captionbar on panel
        /// </summary>


        private void Caption_MouseUp(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel == null)
                return;

            if (!e.Button.Equals(MouseButtons.Left))
                return;

            // The hit test checks Y only, with strict bounds; any X is accepted. With the defaults
            // the band is 10 < Y < 50, so releases at exactly 10 or 50 do nothing.
            if (_captionOffset < e.Y && e.Y < _captionOffset + _captionHeight)
            {
                // Only a settled state starts an animation. A click while Extending or Collapsing,
                // or in any other state, is ignored, so one animation runs at a time.
                switch (_panelState)
                {
                    case AnimationPanelState.Extended:

                        _panelState = AnimationPanelState.Collapsing;
                        this.StartAnimation(panel);
                        break;

                    case AnimationPanelState.Collapsed:

                        _panelState = AnimationPanelState.Extending;
                        this.StartAnimation(panel);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets initial value and starts animation
        /// </summary>
        private void StartAnimation(Panel panel)
        {
            // The panel is kept in a field because the Tick handler receives only the timer as its
            // sender.
            thisPanel = panel;

            animationHeightAdjustment = 1;
            opacityRatio = ANIMATION_STARTING_INTERVAL;
            animationTimer.Interval = ANIMATION_STARTING_INTERVAL;
            animationTimer.Enabled = true;
        }

        /// <summary>
        /// accelerates the stretching or shrinking speed
        /// </summary>
        private void AccelerateAnimation()
        {
            // Trace from the start values: the interval shortens to 40, 30, 20 and 10 over the
            // first four ticks while the step stays at 1. From the fifth tick the interval stays
            // at 10 and the step grows to 3, 5, 7 and onward.
            if (10 < animationTimer.Interval)
            {
                animationTimer.Interval -= 10;

            }
            else
            {
                animationHeightAdjustment += 2;
            }
        }

        /// <summary>incriments opacity value</summary>
        private void SetAnimationOpacity()
        {
            if (opacityRatio + 5 < 255)
            {
                opacityRatio += 5;
            }
        }
        /// <summary>
        /// Set opacity of Controls inner panel,
        /// Return back color of controls that is distroyed when change control's back color.
        /// </summary>
        private void SetControlsOpacity(Int32 opacity)
        {
            // Corrects to contrary to Backcolor.
            foreach (Control control in thisPanel.Controls)
            {
                if (control.Visible == false)
                    continue;
            try
            {
                if (control.BackColor != Color.Transparent)
                    control.BackColor = Color.FromArgb(opacity, control.BackColor);
            }
            catch {}
                control.ForeColor = Color.FromArgb(opacity, control.ForeColor);
            }
        }

        /// <summary>
        /// Sets panel state and size during extanding animation
        /// </summary>
        private void SetExtendingAnimationValue()
        {
            // While the panel grows, currOpacity tracks opacityRatio; it is reset to 255 when the
            // expansion ends.
            currOpacity = opacityRatio;

            // A step is applied only while it stays short of the target; otherwise the height
            // snaps to extendedHeight, so it never overshoots. Example: at height 195 with step 7
            // and extendedHeight 200, the height is set to 200 and the state becomes Extended.
            if (thisPanel.Height + animationHeightAdjustment < extendedHeight)
            {
                thisPanel.Height += animationHeightAdjustment;
            }
            else
            {
                currOpacity = 255;
                thisPanel.Height = extendedHeight;
                _panelState = AnimationPanelState.Extended;
            }
        }

        /// <summary>
        /// Sets panel state and size during collapsing animation
        /// </summary>
        private void CollapsingAnimation()
        {
            // Mirror of the extending case, with the caption band as the floor (10 + 40 = 50
            // pixels with the defaults). Example: at height 55 with step 7, 55 - 7 = 48 is not
            // above 50, so the height snaps to 50 and the state becomes Collapsed.
            if (_captionOffset + _captionHeight < thisPanel.Height - animationHeightAdjustment)
            {
                thisPanel.Height -= animationHeightAdjustment;
                currOpacity = 255 - opacityRatio;
            }
            else
            {
                currOpacity = 255;
                thisPanel.Height = _captionOffset + _captionHeight;
                _panelState = AnimationPanelState.Collapsed;
            }
        }

        /// <summary>
        /// draws curtain over inner controls of panel during animation
        /// </summary>
        private void DrawCurtain(Graphics graphics, Panel panel)
        {
            SolidBrush curtainBrush =
                new SolidBrush(
                Color.FromArgb(255 - currOpacity, curtainColor));

            Rectangle contentsRect = GetContentsBoxRect(panel);

            graphics.FillRectangle(curtainBrush, contentsRect);
            curtainBrush.Dispose();
        }
        #endregion

        #region Event Handler

        #region    Extending Or Collapsing Animation
        private void animationTimer_Tick(object sender, EventArgs e)
        {
            // Acceleration and the opacity step run before the height changes. On the first tick
            // the interval has already dropped to 40, but the step is still the starting value of
            // 1.
            this.AccelerateAnimation();
            this.SetAnimationOpacity();

            // Only the two moving states change anything here; a settled state just stops the
            // timer and repaints.
            switch (_panelState)
            {
                case (AnimationPanelState.Extending):
                    this.SetExtendingAnimationValue();
                    break;

                case (AnimationPanelState.Collapsing):
                    this.CollapsingAnimation();
                    break;
            }

            // Animation end.

            if (_panelState.Equals(AnimationPanelState.Extended)
                || _panelState.Equals(AnimationPanelState.Collapsed))
                animationTimer.Enabled = false;

            // The panel is invalidated on every tick, including the final one, so it repaints at
            // its new height.
            thisPanel.Invalidate();
        }
 

        #endregion 
        #endregion


    }
}
