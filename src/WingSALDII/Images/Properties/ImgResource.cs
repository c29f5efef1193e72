/*
 * Hands out bitmaps by property name for the layers to draw with. Every property calls Blank, so
 * all of them return the same kind of image and none differs by name. Each get allocates a fresh
 * Bitmap that is neither shared nor cached. The caller owns it and should dispose it when done,
 * and two reads of one property never return the same object.
 */
using System.Drawing;

namespace WingSALD_II.Images.Properties
{
    /// <summary>
    /// The images of the layers, by name.
    /// The art is missing: each image is a blank (transparent) placeholder, a new bitmap on each get.
    /// </summary>
    internal static class ImgResource
    {
        /// <summary>Creates a blank placeholder image.</summary>
        /// <returns>A transparent 16x16 bitmap.</returns>
        private static Bitmap Blank()
        {
            // The two-argument Bitmap constructor uses the 32-bit ARGB pixel format, and every
            // pixel starts fully transparent, so drawing this image leaves the target unchanged.
            // The size is fixed at 16 by 16, so code that sizes or positions things from an
            // image's Width and Height gets 16 for every property.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Reading a property inside a Paint handler allocates a new GDI+ bitmap on every paint.
        /// Without Dispose, each one keeps its native memory until its finalizer runs.
        /// </summary>
        internal static Bitmap btn10021d { get { return Blank(); } }
        internal static Bitmap btn10021da { get { return Blank(); } }
        internal static Bitmap btn10021h { get { return Blank(); } }
        internal static Bitmap btn10021n { get { return Blank(); } }
        internal static Bitmap btn14021d { get { return Blank(); } }
        internal static Bitmap btn14021da { get { return Blank(); } }
        internal static Bitmap btn14021h { get { return Blank(); } }
        internal static Bitmap btn14021n { get { return Blank(); } }
        internal static Bitmap btn14027cd { get { return Blank(); } }
        /// <summary>
        /// Because each read creates a new object, comparing two reads with == or ReferenceEquals
        /// gives false. Drawing code cannot tell by identity which property an image came from.
        /// </summary>
        internal static Bitmap btn14027d { get { return Blank(); } }
        internal static Bitmap btn14027da { get { return Blank(); } }
        internal static Bitmap btn14027h { get { return Blank(); } }
        internal static Bitmap btn14027n { get { return Blank(); } }
        internal static Bitmap btn14054d { get { return Blank(); } }
        internal static Bitmap btn14054da { get { return Blank(); } }
        internal static Bitmap btn14054h { get { return Blank(); } }
        internal static Bitmap btn14054n { get { return Blank(); } }
        internal static Bitmap btn19042d { get { return Blank(); } }
        internal static Bitmap btn19042da { get { return Blank(); } }
        internal static Bitmap btn19042h { get { return Blank(); } }
        internal static Bitmap btn19042n { get { return Blank(); } }
        internal static Bitmap btn28021d { get { return Blank(); } }
        internal static Bitmap btn28021da { get { return Blank(); } }
        internal static Bitmap btn28021h { get { return Blank(); } }
        internal static Bitmap btn28021n { get { return Blank(); } }
        internal static Bitmap btn6054d { get { return Blank(); } }
        internal static Bitmap btn6054da { get { return Blank(); } }
        internal static Bitmap btn6054h { get { return Blank(); } }
        /// <summary>
        /// A 16 by 16 ARGB bitmap holds 16 × 16 × 4 = 1024 bytes of pixels, so one read costs
        /// little, but undisposed images kept from many reads add up.
        /// </summary>
        internal static Bitmap btn6054n { get { return Blank(); } }
        internal static Bitmap btn6827cd { get { return Blank(); } }
        internal static Bitmap btn6827da { get { return Blank(); } }
        internal static Bitmap btn6827h { get { return Blank(); } }
        internal static Bitmap btn6827n { get { return Blank(); } }
        internal static Bitmap btn8021d { get { return Blank(); } }
        internal static Bitmap btn8021da { get { return Blank(); } }
        internal static Bitmap btn8021h { get { return Blank(); } }
        internal static Bitmap btn8021n { get { return Blank(); } }
        internal static Bitmap btn9054d { get { return Blank(); } }
        internal static Bitmap btn9054da { get { return Blank(); } }
        internal static Bitmap btn9054h { get { return Blank(); } }
        internal static Bitmap btn9054n { get { return Blank(); } }
        /// <summary>
        /// Changes made to a returned bitmap, such as SetPixel or drawing through
        /// Graphics.FromImage, affect only that copy. The next read of the same property again
        /// starts fully transparent.
        /// </summary>
        internal static Bitmap btn_ico001d { get { return Blank(); } }
        internal static Bitmap btn_ico001dis { get { return Blank(); } }
        internal static Bitmap btn_ico001h { get { return Blank(); } }
        internal static Bitmap btn_ico001n { get { return Blank(); } }
        internal static Bitmap btn_ico002d { get { return Blank(); } }
        internal static Bitmap btn_ico002dis { get { return Blank(); } }
        internal static Bitmap btn_ico002h { get { return Blank(); } }
        internal static Bitmap btn_ico002n { get { return Blank(); } }
        internal static Bitmap btn_ico003d { get { return Blank(); } }
        internal static Bitmap btn_ico003dis { get { return Blank(); } }
        internal static Bitmap btn_ico003h { get { return Blank(); } }
        internal static Bitmap btn_ico003n { get { return Blank(); } }
        internal static Bitmap btn_ico004d { get { return Blank(); } }
        internal static Bitmap btn_ico004dis { get { return Blank(); } }
        internal static Bitmap btn_ico004h { get { return Blank(); } }
        internal static Bitmap btn_ico004n { get { return Blank(); } }
        internal static Bitmap btn_ico005d { get { return Blank(); } }
        internal static Bitmap btn_ico005dis { get { return Blank(); } }
        internal static Bitmap btn_ico005h { get { return Blank(); } }
        internal static Bitmap btn_ico005n { get { return Blank(); } }
        internal static Bitmap btn_ico006d { get { return Blank(); } }
        internal static Bitmap btn_ico006dis { get { return Blank(); } }
        internal static Bitmap btn_ico006h { get { return Blank(); } }
        internal static Bitmap btn_ico006n { get { return Blank(); } }
        internal static Bitmap btn_ico007d { get { return Blank(); } }
        internal static Bitmap btn_ico007dis { get { return Blank(); } }
        internal static Bitmap btn_ico007h { get { return Blank(); } }
        internal static Bitmap btn_ico007n { get { return Blank(); } }
        /// <summary>
        /// These getters take no lock and touch no shared state, so calling them from several
        /// threads needs no synchronization. Each resulting Bitmap, though, must not be used from
        /// two threads at the same time.
        /// </summary>
        internal static Bitmap btn_stop_disable { get { return Blank(); } }
        internal static Bitmap btn_stop_nomal { get { return Blank(); } }
        internal static Bitmap btn_stop_over { get { return Blank(); } }
        internal static Bitmap btn_stop_press { get { return Blank(); } }
        internal static Bitmap btn_time_disable { get { return Blank(); } }
        internal static Bitmap btn_time_nomal { get { return Blank(); } }
        internal static Bitmap btn_time_over { get { return Blank(); } }
        internal static Bitmap btn_time_press { get { return Blank(); } }
        /// <summary>
        /// The static class has no instance state and Blank takes no input, so no property depends
        /// on any setup beforehand, and the properties can be read in any order.
        /// </summary>
        internal static Bitmap btnc10227d { get { return Blank(); } }
        internal static Bitmap btnc10227h { get { return Blank(); } }
        internal static Bitmap btnc10227n { get { return Blank(); } }
        internal static Bitmap btnc13127d { get { return Blank(); } }
        internal static Bitmap btnc13127h { get { return Blank(); } }
        internal static Bitmap btnc13127n { get { return Blank(); } }
        internal static Bitmap btnc20427d { get { return Blank(); } }
        internal static Bitmap btnc20427h { get { return Blank(); } }
        internal static Bitmap btnc20427n { get { return Blank(); } }
        internal static Bitmap btnm14054d { get { return Blank(); } }
        internal static Bitmap btnm14054h { get { return Blank(); } }
        internal static Bitmap btnm14054n { get { return Blank(); } }
        /// <summary>
        /// Each control given one of these images holds its own separate bitmap, so disposing the
        /// image of one control leaves every other control's image intact.
        /// </summary>
        internal static Bitmap btnrc1616 { get { return Blank(); } }
        internal static Bitmap btnro1616 { get { return Blank(); } }
        internal static Bitmap btns14020d { get { return Blank(); } }
        internal static Bitmap btns14020h { get { return Blank(); } }
        internal static Bitmap btns14020n { get { return Blank(); } }
        internal static Bitmap btnt2618d { get { return Blank(); } }
        internal static Bitmap btnt2618h { get { return Blank(); } }
        /// <summary>
        /// All properties run the same body, so choosing a different property name here changes
        /// nothing that gets drawn.
        /// </summary>
        internal static Bitmap ico001d { get { return Blank(); } }
        internal static Bitmap ico001h { get { return Blank(); } }
        internal static Bitmap ico001n { get { return Blank(); } }
        internal static Bitmap ico002d { get { return Blank(); } }
        internal static Bitmap ico002h { get { return Blank(); } }
        internal static Bitmap ico002n { get { return Blank(); } }
        internal static Bitmap ico003d { get { return Blank(); } }
        internal static Bitmap ico003h { get { return Blank(); } }
        internal static Bitmap ico003n { get { return Blank(); } }
        internal static Bitmap ico004d { get { return Blank(); } }
        internal static Bitmap ico004h { get { return Blank(); } }
        internal static Bitmap ico004n { get { return Blank(); } }
        internal static Bitmap ico005d { get { return Blank(); } }
        internal static Bitmap ico005h { get { return Blank(); } }
        internal static Bitmap ico005n { get { return Blank(); } }
        internal static Bitmap ico006d { get { return Blank(); } }
        internal static Bitmap ico006h { get { return Blank(); } }
        internal static Bitmap ico006n { get { return Blank(); } }
        internal static Bitmap ico007d { get { return Blank(); } }
        internal static Bitmap ico007h { get { return Blank(); } }
        internal static Bitmap ico007n { get { return Blank(); } }
        /// <summary>
        /// A property added below must also return a freshly created image, such as Blank()
        /// returns. This keeps the rule that every read gives a new bitmap the caller can dispose
        /// without affecting other callers.
        /// </summary>
        internal static Bitmap lch_btn11799n { get { return Blank(); } }
        internal static Bitmap lch_btn286149n { get { return Blank(); } }
        internal static Bitmap lch_btn3232d { get { return Blank(); } }
        internal static Bitmap lch_btn3232h { get { return Blank(); } }
        internal static Bitmap lch_btn3232n { get { return Blank(); } }
    }
}
