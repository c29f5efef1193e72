using System.Drawing;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesignLayer.Tests
{
    /// <summary>J1 to J3: applying a layer to a control.</summary>
    public class FrameworkTests
    {
        [Fact]
        public void J1_AppliedLayerInitializesOnceAndPaintsOnEachPaint()
        {
            ShMainForm form = new ShMainForm();
            Assert.True(new ExFormLayer().ApplyLayer(form));
            Assert.Equal(Color.Red, form.BackColor);
            form.BackColor = Color.White;
            Paint.Draw(form);
            Assert.Equal(Color.White, form.BackColor);

            ShButton button = new ShButton { Size = new Size(40, 20) };
            Assert.True(new HelpBtnLayer().ApplyLayer(button));
            Assert.Equal(Color.Blue.ToArgb(), Paint.Draw(button).GetPixel(20, 10).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Paint.Draw(button).GetPixel(5, 5).ToArgb());
        }

        [Fact]
        public void J2_ControlOfAnotherTypeIsRefusedAndLeftAsItWas()
        {
            ShPanel panel = new ShPanel { Size = new Size(40, 20), BackColor = Color.White };
            Assert.False(new ExFormLayer().ApplyLayer(panel));
            Assert.False(new HelpBtnLayer().ApplyLayer(panel));
            Assert.Equal(Color.White, panel.BackColor);
            Assert.NotEqual(Color.Blue.ToArgb(), Paint.Draw(panel).GetPixel(20, 10).ToArgb());
        }

        [Fact]
        public void J3_LayerWithNoRegisteredTypeServesAnyControl()
        {
            Label label = new Label { Size = new Size(40, 40), BackColor = Color.White };
            Assert.True(new FormCommonLayer().ApplyLayer(new Form()));
            Assert.True(new ControlCommonLayer().ApplyLayer(label));
            Bitmap bmp = Paint.Draw(label);
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(2, 2).ToArgb());
            Assert.True(bmp.GetPixel(7, 7).G > bmp.GetPixel(7, 7).R);
        }
    }
}
