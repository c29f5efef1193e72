/*
 * Builds closed GraphicsPath outlines for custom drawing: rectangles with equal round corners,
 * rectangles with elliptical corners that can be rounded one by one, and a full ellipse with its
 * left and right halves. Every method is static and returns a new path that the caller owns and
 * must dispose. Each shape is traced clockwise from lines and 90-degree arcs that GraphicsPath
 * joins end to end, and scaleDown pulls every edge inward by that many pixels.
 * ShCreateGraphicsPath is internal with a private constructor, while the public ShMakeGraphicsPath
 * offers the same round-corner shape plus the XY variants.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// GraphicsPathを作成するクラス。
    /// </summary>
    internal class ShCreateGraphicsPath
    {
        #region Constractors

        /// <summary>
        /// 既定値を使用して、ShCreateGraphicsPathクラスのインスタンスを初期化します。
        /// </summary>
        private ShCreateGraphicsPath()
        {

        }

        #endregion Constractors

        #region 公開メソッド

        /// <summary>
        /// 四隅に丸み付けられた図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="radius">描画に使用する丸みの半径。</param>
        /// <param name="scaleDown">描画に使用する縮尺</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath CreateRoundOffCornersPath(int width, int height, int radius, int scaleDown)
        {
            // Example with width 100, height 30, radius 4 and scaleDown 0: the top edge runs from
            // (4,0) to (95,0), the top-right arc fills the 8x8 box at (91,0), and the right edge
            // is x = 99 from y 4 to 25. The other corners mirror this, so the outline stays within
            // pixels 0..99 by 0..29. The -1 terms put the right and bottom edges on the last pixel
            // column and row rather than one past them. A radius above half the smaller inset side
            // makes the arc boxes overlap.
            GraphicsPath path = new GraphicsPath();

            path.AddLine(radius + scaleDown, scaleDown, width - radius - scaleDown - 1, scaleDown);
            path.AddArc(width - radius * 2 - 1 - scaleDown, scaleDown, radius * 2, radius * 2, 270, 90);

            path.AddLine(width - 1 - scaleDown, radius + scaleDown, width - 1 - scaleDown, height - radius - 1 - scaleDown);
            path.AddArc(width - radius * 2 - 1 - scaleDown, height - radius * 2 - 1 - scaleDown, radius * 2, radius * 2, 0, 90);

            path.AddLine(width - radius - 1 - scaleDown, height - 1 - scaleDown, radius + scaleDown, height - 1 - scaleDown);
            path.AddArc(scaleDown, height - radius * 2 - 1 - scaleDown, radius * 2, radius * 2, 90, 90);

            path.AddLine(scaleDown, height - radius - 1 - scaleDown, scaleDown, radius + scaleDown);
            path.AddArc(scaleDown, scaleDown, radius * 2, radius * 2, 180, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 長方形に近似した楕円が比較的（コントロールの高さが幅に比べ短いと）鮮明（半円の境目が分かる）に表現できる図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="scaleDown">描画に使用する縮尺</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath CreateSharpEllipsePath(int width, int height, int scaleDown)
        {
            // Both sizes are clamped to at least 1 so the ellipse box never has zero or negative
            // size; for example, width 1 with scaleDown 1 gives 1 - 2 = -1, which becomes 1.
            int subWidth = width - scaleDown * 2 <= 0 ? 1 : width - scaleDown * 2;
            int subHeight = height - scaleDown * 2 <= 0 ? 1 : height - scaleDown * 2;

            GraphicsPath path = new GraphicsPath();
            // Four quarter arcs of one ellipse, starting at the top and going clockwise, make a
            // full ellipse inset by scaleDown on each side, with separate points at the top,
            // right, bottom and left.
            path.AddArc(scaleDown, scaleDown, subWidth, subHeight, 270, 90);
            path.AddArc(scaleDown, scaleDown, subWidth, subHeight, 0, 90);
            path.AddArc(scaleDown, scaleDown, subWidth, subHeight, 90, 90);
            path.AddArc(scaleDown, scaleDown, subWidth, subHeight, 180, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 右半分の円形の図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="scaleDown">描画に使用する縮尺、1にするとコントロールの枠線上で縮む</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath CreateRightHalfSharpEllipsePath(int width, int height, int scaleDown)
        {
            // The ellipse box is twice the width less 4*scaleDown and is shifted left so that its
            // center lies on x = scaleDown. For example, width 40, height 20 and scaleDown 1 give
            // a box 76 wide starting at x = -37, so only its right half, from x 1 to 39, falls
            // inside the control.
            int subWidth = width * 2 - scaleDown * 4 <= 0 ? 1 : width * 2 - scaleDown * 4;
            int subHeight = height - scaleDown * 2 <= 0 ? 1 : height - scaleDown * 2;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(scaleDown * 3 - width, scaleDown, subWidth, subHeight, 270, 90);
            path.AddArc(scaleDown * 3 - width, scaleDown, subWidth, subHeight, 0, 90);
            // Runs from the bottom of the second arc, (scaleDown, height - scaleDown), back up to
            // the start of the first arc, forming the flat left side.
            path.AddLine(scaleDown, height - scaleDown, scaleDown, scaleDown);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 左半分の円形の図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="scaleDown">描画に使用する縮尺、1にするとコントロールの枠線上で縮む</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath CreateLeftHalfSharpEllipsePath(int width, int height, int scaleDown)
        {
            // Here the box starts at scaleDown and its center falls on x = width - scaleDown, so
            // only its left half is inside. For example, width 40 and scaleDown 1 give a box from
            // x 1 to 77 centered on 39, and the line down x = 39 between the two arcs is the flat
            // right side.
            int subWidth = width * 2 - scaleDown * 4 <= 0 ? 1 : width * 2 - scaleDown * 4;
            int subHeight = height - scaleDown * 2 <= 0 ? 1 : height - scaleDown * 2;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(scaleDown, scaleDown, subWidth, subHeight, 180, 90);
            path.AddLine(width - scaleDown, scaleDown, width - scaleDown, height - scaleDown);
            path.AddArc(scaleDown, scaleDown, subWidth, subHeight, 90, 90);

            path.CloseFigure();
            return path;
        }
        #endregion
    }
    /// <summary>
    /// GraphicsPathを作成するクラス。
    /// </summary>
    public class ShMakeGraphicsPath
    {
        #region Constructors

        /// <summary>
        /// 既定値を使用して、ShMakeGraphicsPathクラスのインスタンスを初期化します。
        /// </summary>
        public ShMakeGraphicsPath()
        {

        }

        #endregion Constructors

        #region 公開メソッド

        /// <summary>
        /// 四隅に丸み付けられた図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="radius">描画に使用する丸みの半径。</param>
        /// <param name="scaleDown">描画に使用する縮尺</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath GetRoundOffCorners(int width, int height, int radius, int scaleDown)
        {
            // Produces the same outline from the same coordinates as
            // ShCreateGraphicsPath.CreateRoundOffCornersPath, but through a public class.
            GraphicsPath path = new GraphicsPath();

            path.AddLine(radius + scaleDown, scaleDown, width - radius - 1 - scaleDown, scaleDown);
            path.AddArc(width - radius * 2 - 1 - scaleDown, scaleDown, radius * 2, radius * 2, 270, 90);

            path.AddLine(width - 1 - scaleDown, radius + scaleDown, width - 1 - scaleDown, height - radius - 1 - scaleDown);
            path.AddArc(width - radius * 2 - 1 - scaleDown, height - radius * 2 - 1 - scaleDown, radius * 2, radius * 2, 0, 90);

            path.AddLine(width - radius - 1 - scaleDown, height - 1 - scaleDown, radius + scaleDown, height - 1 - scaleDown);
            path.AddArc(scaleDown, height - radius * 2 - 1 - scaleDown, radius * 2, radius * 2, 90, 90);

            path.AddLine(scaleDown, height - radius - 1 - scaleDown, scaleDown, radius + scaleDown);
            path.AddArc(scaleDown, scaleDown, radius * 2, radius * 2, 180, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// （角丸ではなく）楕円に丸み付けられた図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="radiusX">描画に使用する丸みのx方向半径。</param>
        /// <param name="radiusY">描画に使用する丸みのy方向半径。</param>
        /// <param name="scaleDown">描画に使用する縮尺</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath GetRoundOffCornersXY(int width, int height, int radiusX, int radiusY, int scaleDown)
        {
            // Like GetRoundOffCorners, except that each corner is a quarter of a radiusX by
            // radiusY ellipse. For example, width 100, height 30, radiusX 10, radiusY 4 and
            // scaleDown 0 give a top edge from (10,0) to (89,0) and a top-right arc in the 20x8
            // box at (79,0).
            GraphicsPath path = new GraphicsPath();

            path.AddLine(radiusX + scaleDown, scaleDown, width - radiusX - 1 - scaleDown, scaleDown);
            path.AddArc(width - radiusX * 2 - 1 - scaleDown, scaleDown, radiusX * 2, radiusY * 2, 270, 90);

            path.AddLine(width - 1 - scaleDown, radiusY + scaleDown, width - 1 - scaleDown, height - radiusY - 1 - scaleDown);
            path.AddArc(width - radiusX * 2 - 1 - scaleDown, height - radiusY * 2 - 1 - scaleDown, radiusX * 2, radiusY * 2, 0, 90);

            path.AddLine(width - radiusX - 1 - scaleDown, height - 1 - scaleDown, radiusX + scaleDown, height - 1 - scaleDown);
            path.AddArc(scaleDown, height - radiusY * 2 - 1 - scaleDown, radiusX * 2, radiusY * 2, 90, 90);

            path.AddLine(scaleDown, height - radiusY - 1 - scaleDown, scaleDown, radiusY + scaleDown);
            path.AddArc(scaleDown, scaleDown, radiusX * 2, radiusY * 2, 180, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// それぞれの指定を基に（角丸ではなく）楕円に丸み付けられた図形のパスを作成します。
        /// </summary>
        /// <param name="width">コントロールの幅。</param>
        /// <param name="height">コントロールの高さ。</param>
        /// <param name="radiusX">描画に使用する丸みのx方向半径。</param>
        /// <param name="radiusY">描画に使用する丸みのy方向半径。</param>
        /// <param name="scaleDown">描画に使用する縮尺</param>
        /// <param name="roundLU">左上に丸みをつけるかどうか</param>
        /// <param name="roundRU">右上に丸みをつけるかどうか</param>
        /// <param name="roundRD">右下に丸みをつけるかどうか</param>
        /// <param name="roundLD">左下に丸みをつけるかどうか</param>
        /// <returns>作成した図形のパス。</returns>
        public static GraphicsPath GetRoundOffEachCornersXY(int width, int height, int radiusX, int radiusY, int scaleDown,
            bool roundLU, bool roundRU, bool roundRD, bool roundLD)
        {
            // Each flag chooses between an elliptical corner and a square one. A rounded corner
            // shortens both edges that meet there by its radius and adds its arc, while a square
            // corner lets both edges run to the corner point, where they join. For example, with
            // only roundRU true, width 100, radiusX 10 and scaleDown 0, the top edge goes from
            // (0,0) to (89,0) and the right edge starts at y = radiusY.
            GraphicsPath path = new GraphicsPath();

            path.AddLine((roundLU ? radiusX : 0) + scaleDown, scaleDown, width - (roundRU ? radiusX : 0) - 1 - scaleDown, scaleDown);
            if (roundRU)
            {
                path.AddArc(width - radiusX * 2 - 1 - scaleDown, scaleDown, radiusX * 2, radiusY * 2, 270, 90);
            }
            path.AddLine(width - 1 - scaleDown, (roundRU ? radiusY : 0) + scaleDown, width - 1 - scaleDown, height - (roundRD ? radiusY : 0) - 1 - scaleDown);
            if (roundRD)
            {
                path.AddArc(width - radiusX * 2 - 1 - scaleDown, height - radiusY * 2 - 1 - scaleDown, radiusX * 2, radiusY * 2, 0, 90);
            }
            path.AddLine(width - (roundRD ? radiusX : 0) - 1 - scaleDown, height - 1 - scaleDown, (roundLD ? radiusX : 0) + scaleDown, height - 1 - scaleDown);
            if (roundLD)
            {
                path.AddArc(scaleDown, height - radiusY * 2 - 1 - scaleDown, radiusX * 2, radiusY * 2, 90, 90);
            }
            path.AddLine(scaleDown, height - (roundLD ? radiusY : 0) - 1 - scaleDown, scaleDown, (roundLU ? radiusY : 0) + scaleDown);
            if (roundLU)
            {
                path.AddArc(scaleDown, scaleDown, radiusX * 2, radiusY * 2, 180, 90);
            }
            // CloseFigure joins the last point to the first; when roundLU is false, the last line
            // already ends at the top-left corner where the first line began.
            path.CloseFigure();
            return path;
        }

        #endregion

    }
}
