/*
 * Covers the grid, panel, group box, tree, strip and form layers and the static path helpers. Grid
 * tests build a one-column grid with Grid, apply the layer and clear the selection, then sample a
 * pixel at a fraction of a cell's width with CellPixel. Panel and control tests paint through
 * Paint.Draw and inspect pixels or the Region. State changes are driven through Paint.Raise, and
 * animated panels are advanced by pumping the message loop in RunUntil. The path tests turn each
 * GraphicsPath into a Region and probe single points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer;
using CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework;
using CALVETIX.DALTEDOR.JalnoVio.LayerInterface.Interface;
using Xunit;

namespace DesignLayer.Tests
{
    /// <summary>The grid, panel, group box, tree, strip and form layers and the path helpers.</summary>
    public class GridPanelLayerTests
    {
        /// <summary>A grid of one column and the given rows, with the layer applied and nothing selected.</summary>
        private static T Grid<T>(BaseLayerImpl layer, DataGridViewColumn column, params object[] values) where T : DataGridView, new()
        {
            // The grid must be big enough, 300×160, to show its header and several rows, so that
            // GetCellDisplayRectangle returns non-empty rectangles.
            T grid = new T { Size = new Size(300, 160) };
            grid.Columns.Add(column);
            foreach (object value in values)
            {
                grid.Rows.Add(new object[] { value });
            }
            // The layer is applied after the rows exist, so any styling it does on apply also sees
            // the populated grid.
            Assert.True(layer.ApplyLayer(grid));
            // DataGridView normally selects its first cell, and selection colours would hide the
            // layer's own painting, so tests start with nothing selected.
            grid.ClearSelection();
            return grid;
        }

        /// <summary>The pixel at the given fraction of a cell's width, in its middle row (rowIndex -1: the header).</summary>
        private static Color CellPixel(DataGridView grid, Bitmap bmp, int rowIndex, double across, int down = -1)
        {
            // Passing false returns the whole cell rectangle and not just its visible part. For
            // example, with a cell of left 40 and width 100, across 0.4 gives x = 40 + (int)(99 ×
            // 0.4) = 79, and a down of -1 picks the middle row, Top + Height/2.
            Rectangle cell = grid.GetCellDisplayRectangle(0, rowIndex, false);
            return bmp.GetPixel(cell.Left + (int)((cell.Width - 1) * across), down < 0 ? cell.Top + cell.Height / 2 : cell.Top + down);
        }

        private static ShBarDataGridViewColumn RedBars(bool draw)
        {
            // Both gradient ends are red, so every bar pixel is red wherever it falls in the
            // gradient, and the white outside colour makes the bar's end easy to see.
            return new ShBarDataGridViewColumn { DrawBarChart = draw, Width = 100, GradientBarStartColor = Color.Red, GradientBarEndColor = Color.Red, OutsideBarColor = Color.White };
        }

        [Fact]
        public void BarChartDrawsABarAsWideAsTheValueOverTheCriterion()
        {
            // In a 100-pixel column the value 50 should colour red at 40% of the width but leave
            // white at 60%, so the bar covers about half the cell.
            DataGridView grid = Grid<ShDataGridView>(new BarChartDataGridViewLayer(), RedBars(true), "50");
            Bitmap bmp = Paint.Draw(grid);

            Assert.True(Paint.Near(Color.Red, CellPixel(grid, bmp, 0, 0.4, 3)));
            Assert.True(Paint.Near(Color.White, CellPixel(grid, bmp, 0, 0.6, 3)));
        }

        [Fact]
        public void NoBarForEmptyNonNumericOrNonPositiveValuesNorWhenOffAndTheBarIsCapped()
        {
            // Rows 0 to 2 hold null, a non-numeric string and a negative number, and none of them
            // may get a bar. Row 3 holds 250, which fills the cell nearly to its right edge (97%)
            // but not 3 pixels beyond it, so the bar stops at the cell boundary.
            DataGridView grid = Grid<ShDataGridView>(new BarChartDataGridViewLayer(), RedBars(true), null, "abc", "-5", "250");
            DataGridView off = Grid<ShDataGridView>(new BarChartDataGridViewLayer(), RedBars(false), "50");
            Bitmap bmp = Paint.Draw(grid);

            for (int row = 0; row < 3; row++)
            {
                Assert.True(Paint.Near(Color.White, CellPixel(grid, bmp, row, 0.1, 3)));
            }
            Assert.True(Paint.Near(Color.Red, CellPixel(grid, bmp, 3, 0.97, 3)));
            Assert.False(Paint.Near(Color.Red, bmp.GetPixel(grid.GetCellDisplayRectangle(0, 3, false).Right + 3, grid.GetCellDisplayRectangle(0, 3, false).Top + 3)));
            // With DrawBarChart off, the grid's own light green cell colour must show, so the
            // layer paints nothing over the cell.
            off.DefaultCellStyle.BackColor = Color.LightGreen;
            Assert.True(Paint.Near(Color.LightGreen, CellPixel(off, Paint.Draw(off), 0, 0.1, 3)));
        }

        [Fact]
        public void GradientCellsAreLightAndSelectedCellsDark()
        {
            DataGridView grid = Grid<ShDataGridView>(new GradientCellDataGridViewLayer(), new DataGridViewTextBoxColumn(), "a", "b");
            // Mono paints the selection background over the layer's unless it is transparent; .NET does not paint it.
            grid.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            grid.Rows[1].Cells[0].Selected = true;
            Bitmap bmp = Paint.Draw(grid);

            // Both samples are taken at 90% of the width, away from the text. The unselected cell
            // must be light in every channel, and the selected one dark with more blue than red.
            Color cell = CellPixel(grid, bmp, 0, 0.9);
            Color selected = CellPixel(grid, bmp, 1, 0.9);
            Assert.True(cell.R > 230 && cell.G > 230 && cell.B > 200);
            Assert.True(selected.R < 40 && selected.G < 40 && selected.B > selected.R);
        }

        [Fact]
        public void HeadersAreGradedFromWhiteToLightBlue()
        {
            DataGridView grid = Grid<ShDataGridView>(new GradientHeaderDataGridViewLayer(), new DataGridViewTextBoxColumn(), "a");
            Bitmap bmp = Paint.Draw(grid);

            // Samples are taken one pixel below the header top and three pixels above its bottom,
            // with a tolerance of 20 per channel, because these points sit near the ends of the
            // gradient rather than on them.
            Assert.True(Paint.Near(Color.White, CellPixel(grid, bmp, -1, 0.9, 1), 20));
            Assert.True(Paint.Near(Color.LightBlue, CellPixel(grid, bmp, -1, 0.9, grid.ColumnHeadersHeight - 3), 20));
        }

        [Fact]
        public void HeaderGradientIsInvertedWhileTheMouseIsDown()
        {
            // The green channel, sampled at the top and near the bottom of the header, shows the
            // gradient's direction. It must flip while a cell mouse-down is active and flip back
            // after the matching mouse-up.
            DataGridView grid = Grid<CommonLoadGrd>(new DgvHeaderGradientLayer(), new DataGridViewTextBoxColumn(), "a");
            int bottom = grid.ColumnHeadersHeight - 3;
            Bitmap bmp = Paint.Draw(grid);
            Assert.True(CellPixel(grid, bmp, -1, 0.9, 1).G > CellPixel(grid, bmp, -1, 0.9, bottom).G);

            Paint.Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(0, 0, 5, 5, Paint.Left(5, 5)));
            bmp = Paint.Draw(grid);
            Assert.True(CellPixel(grid, bmp, -1, 0.9, 1).G < CellPixel(grid, bmp, -1, 0.9, bottom).G);

            Paint.Raise(grid, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(0, 0, 5, 5, Paint.Left(5, 5)));
            bmp = Paint.Draw(grid);
            Assert.True(CellPixel(grid, bmp, -1, 0.9, 1).G > CellPixel(grid, bmp, -1, 0.9, bottom).G);
        }

        [Fact]
        public void MainGridIsStyledAndPaintedCellsAreDeselected()
        {
            // Besides static styling, the main grid layer undoes selection during painting: a cell
            // selected before Paint.Draw is unselected afterwards.
            DataGridView grid = Grid<CommonLoadGrd>(new MainGridCommonLayer(), new DataGridViewTextBoxColumn(), "a");

            Assert.False(grid.RowHeadersVisible);
            Assert.True(grid.ReadOnly);
            Assert.Equal(Color.FromArgb(224, 243, 255), grid.ColumnHeadersDefaultCellStyle.BackColor);
            grid.Rows[0].Cells[0].Selected = true;
            Paint.Draw(grid);
            Assert.False(grid.Rows[0].Cells[0].Selected);
        }

        [Fact]
        public void InputKeyGridIsStyled()
        {
            // This grid is created directly rather than through Grid, so it has no columns or
            // rows; only its properties are checked.
            InputKeyGrd grid = new InputKeyGrd();
            Assert.True(new InputKeyDataGridViewLayer().ApplyLayer(grid));

            Assert.False(grid.RowHeadersVisible);
            Assert.Equal(20, grid.ColumnHeadersHeight);
            Assert.Equal(20, grid.RowTemplate.Height);
            Assert.Equal(Color.FromArgb(224, 243, 255), grid.ColumnHeadersDefaultCellStyle.BackColor);
            Assert.False(grid.MultiSelect);
            Assert.True(grid.ReadOnly);
        }

        [Fact]
        public void BorderingPanelDrawsAGradedBorderAndATitleBar()
        {
            // A 200×100 panel with a caption. The outer left edge (0,50) must match the given
            // border colour, a dark gray line must run just inside it at x 4, and the title bar
            // colour must appear at (30,25).
            ShPanel panel = new ShPanel { Size = new Size(200, 100), Text = "T" };
            new BorderingPanelLayer().ApplyLayer(panel);
            Bitmap bmp = Paint.Draw(panel);

            Assert.True(Paint.Near(Color.FromArgb(0x58, 121, 169), bmp.GetPixel(0, 50)));
            Assert.True(Paint.Near(Color.DarkGray, bmp.GetPixel(4, 50)));
            Assert.True(Paint.Near(Color.FromArgb(0x3e, 0x65, 0xa3), bmp.GetPixel(30, 25)));
        }

        [Fact]
        public void ClickOnTheCaptionCollapsesThePanelAndTheNextExtendsIt()
        {
            // A release at y 5 leaves the panel extended, while one at y 30, inside the caption by
            // this test, starts a collapse. When the collapse ends, the height is CaptionOffset +
            // CaptionHeight. A second caption click extends the panel back to its original 150.
            ShPanel panel = new ShPanel { Size = new Size(200, 150) };
            CollapsiblePanelLayer layer = new CollapsiblePanelLayer();
            layer.ApplyLayer(panel);

            Paint.Raise(panel, "OnMouseUp", Paint.Left(20, 5));
            Assert.Equal(AnimationPanelState.Extended, layer.PanelState);
            Paint.Raise(panel, "OnMouseUp", Paint.Left(20, 30));
            Assert.Equal(AnimationPanelState.Collapsing, layer.PanelState);
            RunUntil(() => layer.PanelState == AnimationPanelState.Collapsed);
            Assert.Equal(layer.CaptionOffset + layer.CaptionHeight, panel.Height);

            Paint.Raise(panel, "OnMouseUp", Paint.Left(20, 30));
            RunUntil(() => layer.PanelState == AnimationPanelState.Extended);
            Assert.Equal(150, panel.Height);
        }

        /// <summary>Runs the message loop (the layers' timers) until the condition holds, for ten seconds at most.</summary>
        private static void RunUntil(Func<bool> condition)
        {
            // Application.DoEvents pumps pending messages so that the layers' Windows Forms timers
            // can fire on this thread. The 5 ms sleep keeps the loop from spinning, and the final
            // assert fails the test if ten seconds pass first.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// The flags give the corners expected to be rounded, in the order left-up, right-up,
        /// right-down, left-down. A rounded corner leaves its corner probe outside the region,
        /// while the centre always stays inside.
        /// </summary>
        [Theory]
        [InlineData(typeof(RoundCornerDPanelLayer), false, false, true, true)]
        [InlineData(typeof(RoundCornerLUPanelLayer), true, false, false, false)]
        [InlineData(typeof(RoundCornerLUDPanelLayer), true, false, true, true)]
        public void RoundCornerPanelsRoundTheNamedCorners(Type layerType, bool leftUp, bool rightUp, bool rightDown, bool leftDown)
        {
            ShPanel panel = new ShPanel { Size = new Size(100, 60) };
            ((BaseLayerImpl)Activator.CreateInstance(layerType)).ApplyLayer(panel);
            // The region is only checked after one paint, so the layer may set it while painting
            // rather than on apply.
            Paint.Draw(panel);

            Assert.Equal(!leftUp, panel.Region.IsVisible(1, 1));
            Assert.Equal(!rightUp, panel.Region.IsVisible(97, 1));
            Assert.Equal(!rightDown, panel.Region.IsVisible(97, 57));
            Assert.Equal(!leftDown, panel.Region.IsVisible(1, 57));
            Assert.True(panel.Region.IsVisible(50, 30));
        }

        [Fact]
        public void LinearGradientFillsVerticallyAndFollowsTheSize()
        {
            // On a 50-pixel-wide, 100-pixel-tall panel, the top and bottom rows must match the
            // given end colours. At 200 pixels tall, row 100 shows the intermediate colour and the
            // bottom keeps the end colour, so the gradient is stretched to the new height.
            ShPanel panel = new ShPanel { Size = new Size(50, 100) };
            new WizNaviGradientLayer().ApplyLayer(panel);
            Bitmap bmp = Paint.Draw(panel);
            Assert.True(Paint.Near(Color.FromArgb(0x47, 0x6D, 0xC3), bmp.GetPixel(25, 0), 4));
            Assert.True(Paint.Near(Color.FromArgb(0x49, 0x8C, 0xCE), bmp.GetPixel(25, 99), 4));

            panel.Height = 200;
            bmp = Paint.Draw(panel);
            Assert.True(Paint.Near(Color.FromArgb(0x48, 0x7C, 0xC8), bmp.GetPixel(25, 100), 4));
            Assert.True(Paint.Near(Color.FromArgb(0x49, 0x8C, 0xCE), bmp.GetPixel(25, 199), 4));
        }

        /// <summary>
        /// Pairs each layer with the control type it is tested on, since one layer serves a user
        /// control and the other a panel.
        /// </summary>
        public static TheoryData<BaseLayerImpl, Control> RoundedForeColorLayers()
        {
            return new TheoryData<BaseLayerImpl, Control>
            {
                { new CreateSequenceListUCLayer(), new ShUserControl() },
                { new ExecSequenceUCLayer(), new ShPanel() },
            };
        }

        [Theory]
        [MemberData(nameof(RoundedForeColorLayers))]
        public void RoundedRectangleInTheForeColorFollowsSizeAndForeColor(BaseLayerImpl layer, Control control)
        {
            // The control is sized and coloured before ApplyLayer. Red must fill the centre but
            // not the corner (0,0), which the rounding leaves out. After the fore colour and width
            // change, blue at x 190 shows the shape follows both.
            control.Size = new Size(100, 60);
            control.ForeColor = Color.Red;
            layer.ApplyLayer(control);
            Bitmap bmp = Paint.Draw(control);
            Assert.True(Paint.Near(Color.Red, bmp.GetPixel(50, 30)));
            Assert.False(Paint.Near(Color.Red, bmp.GetPixel(0, 0)));

            control.ForeColor = Color.Blue;
            control.Size = new Size(200, 60);
            Assert.True(Paint.Near(Color.Blue, Paint.Draw(control).GetPixel(190, 30)));
        }

        [Fact]
        public void ConfirmTaskDrawsItsRoundedRectangleOnceResized()
        {
            // At its first size, the given fill colour is absent from (50,25). After a resize to
            // 70 pixels tall it appears at (50,30) but not at (50,65), so the rounded rectangle is
            // only drawn after a resize, and it stays away from the bottom edge.
            ShUserControl control = new ShUserControl { Size = new Size(100, 60) };
            new ConfirmTaskUCLayer().ApplyLayer(control);
            Assert.False(Paint.Near(Color.FromArgb(224, 229, 234), Paint.Draw(control).GetPixel(50, 25), 2));

            control.Size = new Size(100, 70);
            Bitmap bmp = Paint.Draw(control);
            Assert.True(Paint.Near(Color.FromArgb(224, 229, 234), bmp.GetPixel(50, 30), 2));
            Assert.False(Paint.Near(Color.FromArgb(224, 229, 234), bmp.GetPixel(50, 65), 2));
        }

        [Fact]
        public void CreateTaskSetsAPentagonBackgroundInTheForeColor()
        {
            // The pentagon is rendered into BackgroundImage rather than painted. It fills the
            // middle and the bottom middle of the 100×60 image, leaves the lower-left pixel (3,57)
            // fully transparent, and is redrawn in blue when the fore colour changes.
            ShUserControl control = new ShUserControl { Size = new Size(100, 60), ForeColor = Color.Red };
            new CreateTaskLayer().ApplyLayer(control);
            Bitmap back = (Bitmap)control.BackgroundImage;
            Assert.True(Paint.Near(Color.Red, back.GetPixel(50, 20)));
            Assert.True(Paint.Near(Color.Red, back.GetPixel(50, 55)));
            Assert.Equal(0, back.GetPixel(3, 57).A);

            control.ForeColor = Color.Blue;
            Assert.True(Paint.Near(Color.Blue, ((Bitmap)control.BackgroundImage).GetPixel(50, 20)));
        }

        /// <summary>
        /// Only a Tag that is a boxed double draws a bar. With 0.5, the pixel at x 10 differs from
        /// the white background, while the pixel at x 75 stays white in every case, so the bar
        /// covers no more than half the width. A null Tag and the string "0.5" draw nothing.
        /// </summary>
        [Theory]
        [InlineData(0.5, true)]
        [InlineData(null, false)]
        [InlineData("0.5", false)]
        public void KinoGraphDrawsABarOverTheTagRatioOnlyForADouble(object tag, bool drawn)
        {
            ShPanel panel = new ShPanel { Size = new Size(100, 20), BackColor = Color.White, Tag = tag };
            new KinoGraphLayer().ApplyLayer(panel);
            Bitmap bmp = Paint.Draw(panel);

            Assert.Equal(drawn, !Paint.Near(Color.White, bmp.GetPixel(10, 10)));
            Assert.True(Paint.Near(Color.White, bmp.GetPixel(75, 10)));
        }

        [Fact]
        public void GroupBoxDrawsItsFrameForItsStateAndAToggleClickCollapsesAndExpandsItWhenCollapsible()
        {
            // The box is placed inside a white panel, so its surroundings are white too and only
            // the layer's own drawing leaves non-white pixels.
            ShGroupBox box = new ShGroupBox { Size = new Size(100, 100), BackColor = Color.White };
            new Panel { BackColor = Color.White }.Controls.Add(box);
            GroupBoxLayer layer = new GroupBoxLayer();
            layer.ApplyLayer(box);

            // The column x 50, rows 15 to 22, must be all white on two successive paints while the
            // box is expanded. Before IsCollapsible is set, a click at (5,5) does not change the
            // height.
            for (int paint = 0; paint < 2; paint++)
            {
                Bitmap bmp = Paint.Draw(box);
                Assert.DoesNotContain(Enumerable.Range(15, 8), y => !Paint.Near(Color.White, bmp.GetPixel(50, y)));
            }
            Paint.Raise(box, "OnMouseDown", Paint.Left(5, 5));
            Assert.Equal(100, box.Height);

            layer.IsCollapsible = true;
            // A clipped repaint of the top-left strip comes before the clicks. A click at (50,50)
            // leaves the height alone, and only the click at (5,5) collapses the box to 25.
            PaintPart(box, new Rectangle(0, 0, 50, 10));
            Paint.Raise(box, "OnMouseDown", Paint.Left(50, 50));
            Assert.Equal(100, box.Height);
            Paint.Raise(box, "OnMouseDown", Paint.Left(5, 5));
            Assert.Equal(25, box.Height);

            // Once the box is collapsed, some pixel in rows 15 to 22 must be non-white on each of
            // two paints. A clipped repaint of the region (30,0,20,25) must still leave (30,15)
            // white, and a further click at (5,5) brings back the full 100.
            for (int paint = 0; paint < 2; paint++)
            {
                Bitmap bmp = Paint.Draw(box);
                Assert.Contains(Enumerable.Range(15, 8), y => !Paint.Near(Color.White, bmp.GetPixel(50, y)));
            }
            Assert.True(Paint.Near(Color.White, PaintPart(box, new Rectangle(30, 0, 20, 25)).GetPixel(30, 15)));
            Paint.Raise(box, "OnMouseDown", Paint.Left(5, 5));
            Assert.Equal(100, box.Height);
        }

        /// <summary>Paints only the clip rectangle of the control, as a partial repaint does, over a white bitmap.</summary>
        private static Bitmap PaintPart(Control control, Rectangle clip)
        {
            // The bitmap is cleared to white and clipped before OnPaint is raised, so pixels the
            // layer does not draw inside the clip, and everything outside it, stay white.
            Bitmap bmp = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SetClip(clip);
                Paint.Raise(control, "OnPaint", new PaintEventArgs(g, clip));
            }
            return bmp;
        }

        [Fact]
        public void TreeViewHighlightsTheNodeUnderTheCursor()
        {
            // The tree must be on a shown form, and DoEvents must run, for node bounds to exist.
            // The highlight is checked by copying the real screen pixels under the second node
            // after a mouse move over it.
            Form form = new Form { ClientSize = new Size(200, 100) };
            ShTreeView tree = new ShTreeView { Dock = DockStyle.Fill };
            tree.Nodes.Add("first");
            tree.Nodes.Add("second");
            form.Controls.Add(tree);
            TreeViewLayer layer = new TreeViewLayer { HighlightsNode = true };
            Assert.True(layer.ApplyLayer(tree));
            form.Show();
            Application.DoEvents();

            Rectangle node = tree.Nodes[1].Bounds;
            Paint.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, node.X + 2, node.Y + 2, 0));
            Bitmap shot = new Bitmap(node.Width, node.Height);
            using (Graphics g = Graphics.FromImage(shot))
            {
                g.CopyFromScreen(tree.PointToScreen(node.Location), Point.Empty, node.Size);
            }
            // The form is disposed before the assert, so it is closed even when the colour check
            // fails.
            form.Dispose();
            Assert.True(Paint.Near(layer.HighlightBackColor, shot.GetPixel(1, 1)));
        }

        [Fact]
        public void StripsGetTheProfessionalRendererWithTheirColourTables()
        {
            ShToolStrip toolStrip = new ShToolStrip();
            ShMenuStrip menuStrip = new ShMenuStrip();
            new ToolBarRenderLayer().ApplyLayer(toolStrip);
            new MenuRenderLayer().ApplyLayer(menuStrip);

            // Assert.IsType both checks the renderer class and returns it, so that one colour from
            // each colour table can be compared.
            ProfessionalColorTable tools = Assert.IsType<ToolStripProfessionalRenderer>(toolStrip.Renderer).ColorTable;
            ProfessionalColorTable menus = Assert.IsType<ToolStripProfessionalRenderer>(menuStrip.Renderer).ColorTable;
            Assert.Equal(Color.FromArgb(254, 130, 64), tools.ButtonPressedGradientBegin);
            Assert.Equal(Color.Gray, menus.MenuItemPressedGradientBegin);
        }

        [Fact]
        public void FormCommonLeavesTheFormAndControlCommonDrawsAGreenToGreyRectangle()
        {
            // The form keeps its white back colour. The panel stays exactly white at (2,2),
            // outside the rectangle, shows green at (5,5) and gray at (54,54), within 8 per
            // channel.
            ShMainForm form = new ShMainForm { BackColor = Color.White };
            new FormCommonLayer().ApplyLayer(form);
            Assert.Equal(Color.White, form.BackColor);

            ShPanel panel = new ShPanel { Size = new Size(60, 60), BackColor = Color.White };
            new ControlCommonLayer().ApplyLayer(panel);
            Bitmap bmp = Paint.Draw(panel);
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(2, 2).ToArgb());
            Assert.True(Paint.Near(Color.Green, bmp.GetPixel(5, 5), 8));
            Assert.True(Paint.Near(Color.Gray, bmp.GetPixel(54, 54), 8));
        }

        [Fact]
        public void PathFromBitmapCoversThePixelsThatDifferFromTheTopLeftOne()
        {
            // The top-left pixel is white, which this test treats as the background. Red and blue
            // pixels are both covered, so any colour different from the top-left pixel counts, and
            // white pixels beside them stay outside.
            Bitmap bmp = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
            }
            bmp.SetPixel(2, 3, Color.Red);
            bmp.SetPixel(3, 3, Color.Blue);
            bmp.SetPixel(8, 6, Color.Red);
            bmp.SetPixel(9, 6, Color.Red);

            Region region = new Region(new GraphicsControl().CreateGraphicsPathFromBitmap(bmp));
            Assert.True(region.IsVisible(2, 3) && region.IsVisible(3, 3) && region.IsVisible(9, 6));
            Assert.False(region.IsVisible(4, 3) || region.IsVisible(0, 0) || region.IsVisible(7, 6));
        }

        [Fact]
        public void PathHelpersRoundTheirCornersAndCloseTheirFigures()
        {
            // Every path is built for a 100×60 area with an inset of 0. Each must cover the
            // centre, leave out at least one top corner and produce a non-empty region.
            GraphicsPath[] paths =
            {
                ShMakeGraphicsPath.GetRoundOffCorners(100, 60, 10, 0),
                ShMakeGraphicsPath.GetRoundOffCornersXY(100, 60, 20, 10, 0),
                ShMakeGraphicsPath.GetRoundOffEachCornersXY(100, 60, 10, 10, 0, true, true, true, true),
                ShCreateGraphicsPath.CreateRoundOffCornersPath(100, 60, 10, 0),
                ShCreateGraphicsPath.CreateSharpEllipsePath(100, 60, 0),
                ShCreateGraphicsPath.CreateLeftHalfSharpEllipsePath(100, 60, 0),
                ShCreateGraphicsPath.CreateRightHalfSharpEllipsePath(100, 60, 0),
            };
            foreach (GraphicsPath path in paths)
            {
                Region region = new Region(path);
                Assert.True(region.IsVisible(50, 30));
                Assert.False(region.IsVisible(1, 1) && region.IsVisible(97, 1));
                Assert.NotEmpty(region.GetRegionScans(new Matrix()));
            }
            // With only the second corner flag set, (1,1) stays inside the region, so the corner
            // at that point is not rounded. An inset of 5 moves the left edge past x 3.
            Assert.True(new Region(ShMakeGraphicsPath.GetRoundOffEachCornersXY(100, 60, 10, 10, 0, false, true, false, false)).IsVisible(1, 1));
            Assert.False(new Region(ShMakeGraphicsPath.GetRoundOffCorners(100, 60, 10, 5)).IsVisible(3, 30));

            // Drawn with an inset of 10, the outline leaves the 3×3 pixels inside each top corner
            // at x 10 and x 89 white, because the rounding pulls the path away from those corners.
            Bitmap outline = new Bitmap(100, 60);
            using (Graphics g = Graphics.FromImage(outline))
            {
                g.Clear(Color.White);
                g.DrawPath(Pens.Black, ShMakeGraphicsPath.GetRoundOffCorners(100, 60, 10, 10));
            }
            for (int x = 0; x < 3; x++)
            {
                for (int y = 10; y < 13; y++)
                {
                    Assert.True(Paint.Near(Color.White, outline.GetPixel(10 + x, y)) && Paint.Near(Color.White, outline.GetPixel(89 - x, y)));
                }
            }
        }

        [Fact]
        public void PentagonHasItsVertexBelowAndNeedsTheVertexHeight()
        {
            GraphicsPath pentagon;
            // For a vertex height of 15 in a 100×60 rectangle, the vertex is at the bottom middle
            // and the pentagon covers (2,2) but not the lower-left point (3,57). Moving the
            // rectangle to (200,10) puts the vertex at (250,70), the centre of its bottom edge.
            Assert.True(MakePentagonPath.GetPentagonPath(out pentagon, new Rectangle(0, 0, 100, 60), 15));
            Region region = new Region(pentagon);
            Assert.True(region.IsVisible(50, 55) && region.IsVisible(2, 2));
            Assert.False(region.IsVisible(3, 57));
            Assert.True(MakePentagonPath.GetPentagonPath(out pentagon, new Rectangle(200, 10, 100, 60), 15));
            Assert.Contains(new PointF(250, 70), pentagon.PathPoints);

            // A rectangle only 10 pixels tall cannot fit a vertex height of 15. The helper then
            // returns false and gives out an empty path.
            Assert.False(MakePentagonPath.GetPentagonPath(out pentagon, new Rectangle(0, 0, 100, 10), 15));
            Assert.Equal(0, pentagon.PointCount);
        }
    }
}
