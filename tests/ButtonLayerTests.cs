/*
 * Exercises the button, shaped-button, check-box and radio layers by applying each one to a new
 * control, driving it with mouse, focus and paint handlers named as strings through Paint.Raise,
 * and then reading either pixels from Paint.Draw or the control's Region, BackgroundImage, Image
 * and ForeColor. State tests record the image after each step and later compare by reference with
 * Assert.Same, so they expect a layer to reuse the same image object for a state rather than build
 * a new one. The last theory reaches non-public setters by reflection to check that arrays of the
 * wrong length are refused.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework;
using Xunit;

namespace DesignLayer.Tests
{
    /// <summary>The button, check box and radio button layers.</summary>
    public class ButtonLayerTests
    {
        /// <summary>
        /// On a 100×40 button the ellipse leaves the corner (2,2) outside the region and the centre
        /// (50,20) inside it. The left edge pixel (0,20) must match the given border colour, and
        /// the centre must be light, with every channel above 180 or 200.
        /// </summary>
        [Fact]
        public void ButtonLayerCutsAnEllipseWithAGradedBorderAndALightInside()
        {
            ShButton button = new ShButton { Size = new Size(100, 40) };
            new ButtonLayer().ApplyLayer(button);
            Bitmap bmp = Paint.Draw(button);

            // The region is read straight after ApplyLayer and one paint, so the layer must have
            // cut it by then.
            Assert.False(button.Region.IsVisible(2, 2));
            Assert.True(button.Region.IsVisible(50, 20));
            Assert.True(Paint.Near(Color.FromArgb(0x58, 121, 169), bmp.GetPixel(0, 20)));
            Color inside = bmp.GetPixel(50, 20);
            Assert.True(inside.R > 180 && inside.G > 200 && inside.B > 200);
        }

        /// <summary>
        /// The top-left pixel falls outside the rounded region while the top middle stays inside.
        /// Near the top the fill is light blue, and near the bottom (y 38 of 40) it is the darker
        /// given colour, so the gradient runs downwards.
        /// </summary>
        [Fact]
        public void GradientButtonLayerRoundsTheCornersAndGradesDownwards()
        {
            ShButton button = new ShButton { Size = new Size(100, 40) };
            new GradientButtonLayer().ApplyLayer(button);
            Bitmap bmp = Paint.Draw(button);

            Assert.False(button.Region.IsVisible(0, 0));
            Assert.True(button.Region.IsVisible(50, 0));
            Assert.True(Paint.Near(Color.LightBlue, bmp.GetPixel(50, 1)));
            Assert.True(Paint.Near(Color.FromArgb(98, 131, 179), bmp.GetPixel(50, 38)));
        }

        /// <summary>
        /// Setting both surface colours of a state to one colour makes the whole inner surface that
        /// colour, so the centre pixel shows which state is drawn: red for up, lime after enter,
        /// blue after a left press, red again after leave, and gray once disabled.
        /// </summary>
        [Fact]
        public void ShapedButtonLayerSetsTheRegionAndDrawsTheColoursOfEachMouseState()
        {
            ShBaseButton button = new ShBaseButton { Size = new Size(100, 40) };
            ShapedButtonLayer layer = new ShapedButtonLayer();
            layer.ApplyLayer(button);
            // The shape and colours are set after ApplyLayer, and the checks below still see them,
            // so the layer must read them when it paints.
            layer.ButtonShape = ShapedButtonLayer.ShapeStyle.RoundOffCorners;
            layer.UpInnerSurfaceTopColor = layer.UpInnerSurfaceBottomColor = Color.Red;
            layer.EnterInnerSurfaceTopColor = layer.EnterInnerSurfaceBottomColor = Color.Lime;
            layer.DownInnerSurfaceTopColor = layer.DownInnerSurfaceBottomColor = Color.Blue;
            layer.DisabledInnerSurfaceTopColor = layer.DisabledInnerSurfaceBottomColor = Color.Gray;

            Assert.False(button.Region.IsVisible(0, 0));
            Assert.True(button.Region.IsVisible(50, 0));
            Assert.True(Paint.Near(Color.Red, Paint.Draw(button).GetPixel(50, 20)));
            Paint.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Assert.True(Paint.Near(Color.Lime, Paint.Draw(button).GetPixel(50, 20)));
            Paint.Raise(button, "OnMouseDown", Paint.Left(50, 20));
            Assert.True(Paint.Near(Color.Blue, Paint.Draw(button).GetPixel(50, 20)));
            Paint.Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.True(Paint.Near(Color.Red, Paint.Draw(button).GetPixel(50, 20)));
            button.Enabled = false;
            Assert.True(Paint.Near(Color.Gray, Paint.Draw(button).GetPixel(50, 20)));
        }

        /// <summary>
        /// Each row gives whether the top-left pixel (1,1) and the top-right pixel (98,1) stay
        /// inside the region. For example, LeftHalfSharpEllipse cuts only the left corner, so the
        /// row is false, true. Only the shaped styles fill the centre red; Nomal keeps the region
        /// whole and leaves the centre unpainted.
        /// </summary>
        [Theory]
        [InlineData(ShapedButtonLayer.ShapeStyle.Nomal, true, true)]
        [InlineData(ShapedButtonLayer.ShapeStyle.SharpEllipse, false, false)]
        [InlineData(ShapedButtonLayer.ShapeStyle.LeftHalfSharpEllipse, false, true)]
        [InlineData(ShapedButtonLayer.ShapeStyle.RightHalfSharpEllipse, true, false)]
        public void EachShapeCutsItsCornersAndOnlyShapesDraw(ShapedButtonLayer.ShapeStyle shape, bool leftCorner, bool rightCorner)
        {
            ShBaseButton button = new ShBaseButton { Size = new Size(100, 40) };
            ShapedButtonLayer layer = new ShapedButtonLayer();
            layer.ApplyLayer(button);
            layer.ButtonShape = shape;
            layer.UpInnerSurfaceTopColor = layer.UpInnerSurfaceBottomColor = Color.Red;

            Assert.Equal(leftCorner, button.Region.IsVisible(1, 1));
            Assert.Equal(rightCorner, button.Region.IsVisible(98, 1));
            Assert.Equal(shape != ShapedButtonLayer.ShapeStyle.Nomal, Paint.Near(Color.Red, Paint.Draw(button).GetPixel(50, 20)));
        }

        /// <summary>
        /// An 8×8 red icon is set alone, then given IconSize, then AutoIconSize. With neither size
        /// set, nothing red reaches (12,20). With IconSize 4×4, red covers (12,19) but not (16,22).
        /// With AutoIconSize it covers (16,22) too, so the icon is drawn at its own 8 pixels. An
        /// IconIndent of (20,0) then moves the red from x 16 to x 36.
        /// </summary>
        [Fact]
        public void IconIsDrawnAtItsOwnSizeOrAtIconSizeAndNotWithoutEitherAndMovesByItsIndent()
        {
            ShBaseButton button = new ShBaseButton { Size = new Size(100, 40) };
            ShapedButtonLayer layer = new ShapedButtonLayer();
            layer.ApplyLayer(button);
            layer.ButtonShape = ShapedButtonLayer.ShapeStyle.RoundOffCorners;
            Bitmap icon = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(icon))
            {
                g.Clear(Color.Red);
            }

            layer.Icon = icon;
            Assert.False(Paint.Near(Color.Red, Paint.Draw(button).GetPixel(12, 20)));
            layer.IconSize = new Size(4, 4);
            Bitmap bmp = Paint.Draw(button);
            Assert.True(Paint.Near(Color.Red, bmp.GetPixel(12, 19)));
            Assert.False(Paint.Near(Color.Red, bmp.GetPixel(16, 22)));
            layer.AutoIconSize = true;
            Assert.True(Paint.Near(Color.Red, Paint.Draw(button).GetPixel(16, 22)));
            layer.IconIndent = new Point(20, 0);
            bmp = Paint.Draw(button);
            Assert.True(Paint.Near(Color.Red, bmp.GetPixel(36, 22)));
            Assert.False(Paint.Near(Color.Red, bmp.GetPixel(16, 22)));
        }

        /// <summary>
        /// The back-image button must show three distinct images for normal, hover and pressed.
        /// Leaving brings back normal, gaining focus shows the hover image, and losing focus shows
        /// normal again. Disabling swaps in some other non-null image, and enabling restores
        /// normal.
        /// </summary>
        [Fact]
        public void BackImageButtonFollowsNormalHoverDownDisabledAndFocus()
        {
            ShButton button = new ShButton { Size = new Size(140, 21) };
            new LightBlueW140H21BtnLayer().ApplyLayer(button);
            Image normal = button.BackgroundImage;

            Assert.NotNull(normal);
            // A flat style is expected, which lets the background image show without the standard
            // button frame.
            Assert.Equal(FlatStyle.Flat, button.FlatStyle);
            Paint.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Image hover = button.BackgroundImage;
            Paint.Raise(button, "OnMouseDown", Paint.Left(5, 5));
            Image down = button.BackgroundImage;
            Assert.Equal(3, new[] { normal, hover, down }.Distinct().Count());
            Paint.Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(normal, button.BackgroundImage);
            Paint.Raise(button, "OnGotFocus", EventArgs.Empty);
            Assert.Same(hover, button.BackgroundImage);
            Paint.Raise(button, "OnLostFocus", EventArgs.Empty);
            Assert.Same(normal, button.BackgroundImage);
            button.Enabled = false;
            Assert.NotSame(normal, button.BackgroundImage);
            Assert.NotNull(button.BackgroundImage);
            button.Enabled = true;
            Assert.Same(normal, button.BackgroundImage);
        }

        /// <summary>
        /// Mouse moves with no button held show hover inside the bounds and normal at x = -5,
        /// outside them. After a left press, a move outside still shows normal, and moving back
        /// inside with the button held shows the pressed image again, not hover.
        /// </summary>
        [Fact]
        public void MouseMoveShowsDownOrHoverInsideAndNormalOutside()
        {
            ShButton button = new ShButton { Size = new Size(140, 21) };
            new LightBlueW140H21BtnLayer().ApplyLayer(button);
            Image normal = button.BackgroundImage;
            Paint.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Image hover = button.BackgroundImage;

            Paint.Raise(button, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, -5, 5, 0));
            Assert.Same(normal, button.BackgroundImage);
            Paint.Raise(button, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.Same(hover, button.BackgroundImage);
            Paint.Raise(button, "OnMouseDown", Paint.Left(5, 5));
            Image down = button.BackgroundImage;
            Paint.Raise(button, "OnMouseMove", Paint.Left(-5, 5));
            Assert.Same(normal, button.BackgroundImage);
            Paint.Raise(button, "OnMouseMove", Paint.Left(5, 5));
            Assert.Same(down, button.BackgroundImage);
        }

        /// <summary>
        /// TreeButtonLayer sets no background image at first and, judging by this test, has no
        /// image for the disabled state. Disabling must then keep whatever image is current, here
        /// the hover one, instead of clearing it.
        /// </summary>
        [Fact]
        public void NoDisabledImageKeepsTheCurrentOne()
        {
            ShButton button = new ShButton { Size = new Size(26, 18) };
            new TreeButtonLayer().ApplyLayer(button);
            Assert.Null(button.BackgroundImage);
            Paint.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Image hover = button.BackgroundImage;

            button.Enabled = false;
            Assert.NotNull(hover);
            Assert.Same(hover, button.BackgroundImage);
        }

        /// <summary>
        /// The icon-image button runs the same normal, hover, pressed and disabled sequence, but on
        /// the Image property rather than on BackgroundImage.
        /// </summary>
        [Fact]
        public void IconImageButtonFollowsTheSameStates()
        {
            ShButton button = new ShButton { Size = new Size(60, 60) };
            new LauncherEasyIconLayer().ApplyLayer(button);
            Image normal = button.Image;

            Paint.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Image hover = button.Image;
            Paint.Raise(button, "OnMouseDown", Paint.Left(5, 5));
            Image down = button.Image;
            Assert.Equal(3, new[] { normal, hover, down }.Distinct().Count());
            Paint.Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(normal, button.Image);
            button.Enabled = false;
            Assert.NotSame(normal, button.Image);
            button.Enabled = true;
            Assert.Same(normal, button.Image);
        }

        /// <summary>
        /// KinoExtentionLayer turns the check box into a button-style control and swaps to a
        /// different, non-null background image when it is checked. Unchecking restores the very
        /// image object it had before.
        /// </summary>
        [Fact]
        public void CheckBoxShowsTheCheckedOrUncheckedImage()
        {
            ShCheckBox check = new ShCheckBox();
            new KinoExtentionLayer().ApplyLayer(check);
            Image off = check.BackgroundImage;

            Assert.Equal(Appearance.Button, check.Appearance);
            check.Checked = true;
            Assert.NotNull(check.BackgroundImage);
            Assert.NotSame(off, check.BackgroundImage);
            check.Checked = false;
            Assert.Same(off, check.BackgroundImage);
        }

        /// <summary>
        /// The toggle has off, hover and on images. Once it is checked, entering with the mouse
        /// keeps the on image. Disabling brings in a fourth image, and enabling returns to on.
        /// After it is unchecked, focus behaves like hover, and losing focus shows off again.
        /// </summary>
        [Fact]
        public void ToggleShowsOffOnHoverAndDisabled()
        {
            ShCheckBox check = new ShCheckBox();
            new SamplerToggleLayer().ApplyLayer(check);
            Image off = check.BackgroundImage;

            Paint.Raise(check, "OnMouseEnter", EventArgs.Empty);
            Image hover = check.BackgroundImage;
            check.Checked = true;
            Image on = check.BackgroundImage;
            Assert.Equal(3, new[] { off, hover, on }.Distinct().Count());
            Paint.Raise(check, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(on, check.BackgroundImage);
            check.Enabled = false;
            Assert.Equal(4, new[] { off, hover, on, check.BackgroundImage }.Distinct().Count());
            check.Enabled = true;
            Assert.Same(on, check.BackgroundImage);
            check.Checked = false;
            Paint.Raise(check, "OnGotFocus", EventArgs.Empty);
            Assert.Same(hover, check.BackgroundImage);
            Paint.Raise(check, "OnLostFocus", EventArgs.Empty);
            Assert.Same(off, check.BackgroundImage);
        }

        /// <summary>
        /// Besides showing hover while the mouse is over it, the radio must show off again on
        /// leave, a third image when checked, and a fourth when disabled.
        /// </summary>
        [Fact]
        public void RadioShowsUncheckedCheckedHoverAndDisabled()
        {
            ShRadioButtonFlat radio = new ShRadioButtonFlat();
            new DisplayStyleRadioLayer().ApplyLayer(radio);
            Image off = radio.BackgroundImage;

            Paint.Raise(radio, "OnMouseEnter", EventArgs.Empty);
            Image hover = radio.BackgroundImage;
            Paint.Raise(radio, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(off, radio.BackgroundImage);
            radio.Checked = true;
            Image on = radio.BackgroundImage;
            Assert.Equal(3, new[] { off, hover, on }.Distinct().Count());
            radio.Enabled = false;
            Assert.Equal(4, new[] { off, hover, on, radio.BackgroundImage }.Distinct().Count());
        }

        /// <summary>
        /// Once the radio is checked, neither entering nor leaving with the mouse may replace the
        /// checked image.
        /// </summary>
        [Fact]
        public void CheckedRadioIgnoresHover()
        {
            ShRadioButtonFlat radio = new ShRadioButtonFlat();
            new TimeChoiceRadioLayer().ApplyLayer(radio);
            radio.Checked = true;
            Image on = radio.BackgroundImage;

            Paint.Raise(radio, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(on, radio.BackgroundImage);
            Paint.Raise(radio, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(on, radio.BackgroundImage);
        }

        /// <summary>
        /// The text layer centres the text and sets it black, turns it white when the radio is
        /// checked, and sets it back to black when unchecked.
        /// </summary>
        [Fact]
        public void DisplayStyleTextCentresTheTextWhiteWhenChecked()
        {
            ShRadioButtonFlat radio = new ShRadioButtonFlat();
            new DisplayStyleTextLayer().ApplyLayer(radio);

            Assert.Equal(ContentAlignment.MiddleCenter, radio.TextAlign);
            Assert.Equal(Color.Black, radio.ForeColor);
            radio.Checked = true;
            Assert.Equal(Color.White, radio.ForeColor);
            radio.Checked = false;
            Assert.Equal(Color.Black, radio.ForeColor);
        }

        /// <summary>
        /// The box is checked before the layer is applied, so the white fore colour checks that
        /// ApplyLayer reads the current state and does not wait for a change.
        /// </summary>
        [Fact]
        public void CheckForeColorIsWhiteWhenCheckedAndBlackWhenNot()
        {
            ShCheckBox check = new ShCheckBox { Checked = true };
            new CommonCheckForeColorLayer().ApplyLayer(check);

            Assert.Equal(Color.White, check.ForeColor);
            check.Checked = false;
            Assert.Equal(Color.Black, check.ForeColor);
        }

        /// <summary>
        /// Each row names a layer and its non-public instance setter, whose first parameter is an
        /// array. An array of that element type with length 7 is passed, and the setter must throw
        /// ApplicationException.
        /// </summary>
        [Theory]
        [InlineData(typeof(BtnBackImgLayer), "SetBackImages")]
        [InlineData(typeof(BtnIconImgLayer), "SetBackImages")]
        [InlineData(typeof(CheckBackImgLayer), "SetBackImages")]
        [InlineData(typeof(ToggleCheckBackImgLayer), "SetBackImages")]
        [InlineData(typeof(RadioBackImgLayer), "SetBackImages")]
        [InlineData(typeof(CommonCheckForeColorLayer), "SetForeColor")]
        public void ImagesOrColoursOfTheWrongCountAreRefused(Type layerType, string method)
        {
            object layer = Activator.CreateInstance(layerType);
            MethodInfo set = layerType.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            // Array.CreateInstance fills the array with nulls or default values, so only its
            // length can make the setter refuse it.
            Array wrongLength = Array.CreateInstance(set.GetParameters()[0].ParameterType.GetElementType(), 7);

            // MethodInfo.Invoke wraps any exception thrown by the method, so the setter's own
            // exception is read from InnerException.
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => set.Invoke(layer, new object[] { wrongLength }));
            Assert.IsType<ApplicationException>(e.InnerException);
        }
    }
}
