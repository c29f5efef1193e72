using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.BaseLayer
{
    /// <summary>
    /// GraphicsControl
    /// </summary>
    public class GraphicsControl
    {
        /// <summary>
        /// CreateGraphicsPathFromBitmap
        /// </summary>
        /// <param name="refBitmap"></param>
        /// <returns></returns>
        public GraphicsPath CreateGraphicsPathFromBitmap(Bitmap refBitmap)
        {
            // The caller owns the returned path and must dispose it. The bitmap must be at least
            // 1×1, because the top-left pixel is read first and used as the clear colour.
            GraphicsPath gp = new GraphicsPath();

            // Get the color of the top left pixel that we'll check 
            // all the other pixels against
            Color clearColor = refBitmap.GetPixel(0, 0);
            // Work down every line,
            // creating fragments of rectangles where only
            // neccessry
            int startFill = 0;
            // Each row is scanned on its own. Every run of pixels whose colour differs from the
            // top-left pixel becomes a rectangle one pixel tall. For example, a row 3 of clear, A,
            // A, clear adds the rectangle (1, 3, 2, 1).
            for (int curHeight = 0; curHeight < refBitmap.Height; curHeight++)
            {
                startFill = 0;

                for (int curWidth = 0; curWidth < refBitmap.Width; curWidth++)
                {
                    // If we've reached a non-clear bit of the bitmap, 
                    // we'll record that as the left side of a path fragment
                    if (refBitmap.GetPixel(curWidth, curHeight) != clearColor)
                    {
                        startFill = curWidth;

                        // Keep moving along the non-clear pixels until 
                        // we reach a clear pixel and save the 
                        // value as the end of the fragment
                        int endFill = curWidth;
                        // The run ends at the first clear pixel or at the row end, so a run
                        // reaching the edge is Width - startFill wide. The outer loop then resumes
                        // past endFill, which is already known to be clear.
                        for (; endFill < refBitmap.Width; endFill++)
                        {
                            if (refBitmap.GetPixel(endFill, curHeight) == clearColor)
                            {
                                break;
                            }
                        }

                        // Right, we've found a set of non-clear pixels
                        // We know where it starts and ends, 
                        // and which horiztonal line it's on
                        // Let's add it to the path for later...
                        gp.AddRectangle(new Rectangle(startFill, curHeight,
                        (endFill - startFill), 1));

                        // Get on to looking for the next set of non-clear pixels
                        //
                        // End fill will probably not be the end of the line, so 
                        // we need to continue the for loop on from there.
                        curWidth = endFill;
                    }
                }
            }


            return gp;
        }
    }
}
