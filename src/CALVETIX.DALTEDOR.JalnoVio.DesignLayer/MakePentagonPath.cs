/*
 * Turns a rectangle into a pentagon path: the top corners stay, both sides stop vertexHeight short
 * of the bottom, and two slanted edges meet at a point midway along the bottom. The out path is
 * created before any check, so callers always receive a path, which is empty when the method
 * returns false.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer
{
    /// <summary>
    /// 五角形を作成するクラス
    /// </summary>
    public static class MakePentagonPath
    {
        /// <summary>
        /// 矩形のRECTからGraphicsPathとして五角形を作成する
        /// </summary>
        /// <param name="pentagonPath">五角形のパスデータ</param>
        /// <param name="rect">矩形データ</param>
        /// <param name="vertexHeight">頂点の高さ</param>
        /// <returns>五角形パスの作成通知</returns>
        public static bool GetPentagonPath(out GraphicsPath pentagonPath, Rectangle rect, int vertexHeight)
        {
            // インスタンス生成
            pentagonPath = new GraphicsPath();

            // 全体の高さが頂点の高さ未満の場合は何もしない
            if (rect.Height < vertexHeight)
            {
                // Returns false only when the rectangle is shorter than vertexHeight; equal
                // heights pass and put the side corners on the top edge.
                return false;
            }

            // 五つの座標点を作成
            Point leftUpperPoint = new Point(rect.Left, rect.Top);
            Point rightUpperPoint = new Point(rect.Right, rect.Top);
            Point rightLowerPoint = new Point(rect.Right, rect.Bottom - vertexHeight);
            // Integer division: width 201 at Left 0 puts the tip at x = 100.
            Point bottomPoint = new Point(rect.Left + rect.Width / 2, rect.Bottom);
            Point leftLowerPoint = new Point(rect.Left, rect.Bottom - vertexHeight);

            // パスを順番につなげる
            pentagonPath.AddLine(leftUpperPoint, rightUpperPoint);
            pentagonPath.AddLine(rightUpperPoint, rightLowerPoint);
            pentagonPath.AddLine(rightLowerPoint, bottomPoint);
            pentagonPath.AddLine(bottomPoint, leftLowerPoint);
            pentagonPath.AddLine(leftLowerPoint, leftUpperPoint);
            return true;
        }
    }
}
