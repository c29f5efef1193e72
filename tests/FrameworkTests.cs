/*
 * Checks the contract of ApplyLayer through a few layers: it accepts a control only if its type
 * was registered, or accepts any control when the layer registered no type. It also checks that a
 * layer's initialization runs once while its painting runs on every paint. Controls are built in
 * memory and painted through Paint.Draw.
 */
using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesignLayer.Tests
{
    /// <summary>Applying a layer to a control.</summary>
    public class FrameworkTests
    {
        /// <summary>The layers here: ExFormLayer turns the form red, HelpBtnLayer fills the button blue.</summary>
        [Fact]
        public void AppliedLayerInitializesOnceAndPaintsOnEveryPaint()
        {
            ShMainForm form = new ShMainForm();
            Assert.True(new ExFormLayer().ApplyLayer(form));
            Assert.Equal(Color.Red, form.BackColor);
            // After the layer has turned the form red, the colour is reset to white. It is still
            // white after a paint, which shows the red came from the one-time initialization and
            // the paint step does not set it again.
            form.BackColor = Color.White;
            Paint.Draw(form);
            Assert.Equal(Color.White, form.BackColor);

            ShButton button = new ShButton { Size = new Size(40, 20) };
            Assert.True(new HelpBtnLayer().ApplyLayer(button));
            Assert.Equal(Color.Blue.ToArgb(), Paint.Draw(button).GetPixel(0, 0).ToArgb());
            // After the resize, the bottom-right pixel (59,29) of the larger button is still blue,
            // so the fill is recomputed from the current size on each paint.
            button.Size = new Size(60, 30);
            Assert.Equal(Color.Blue.ToArgb(), Paint.Draw(button).GetPixel(59, 29).ToArgb());
        }

        [Fact]
        public void ControlOfAnotherTypeIsRefusedAndLeftAsItWas()
        {
            // A panel is neither a form nor a button, so both layers refuse it. Its white back
            // colour, and the pixels it paints, must stay untouched.
            ShPanel panel = new ShPanel { Size = new Size(40, 20), BackColor = Color.White };
            Assert.False(new ExFormLayer().ApplyLayer(panel));
            Assert.False(new HelpBtnLayer().ApplyLayer(panel));
            Assert.Equal(Color.White, panel.BackColor);
            Assert.Equal(Color.White.ToArgb(), Paint.Draw(panel).GetPixel(20, 10).ToArgb());
        }

        [Fact]
        public void LayerWithNoRegisteredTypeServesAnyControl()
        {
            // A Label, a framework button, a panel and a plain Form each receive both layers,
            // since neither layer narrows the types it accepts.
            foreach (Control control in new Control[] { new Label(), new ShButton(), new ShPanel(), new Form() })
            {
                Assert.True(new FormCommonLayer().ApplyLayer(control));
                Assert.True(new ControlCommonLayer().ApplyLayer(control));
            }
        }
    }
}
