using System;
using System.Runtime.InteropServices;

namespace Dll
{
    /// <summary>
    /// Lib dll functions - for playing sound
    /// </summary>
    public class CORE
    {
        /// <summary>
        /// For playing sounds (main way)
        /// </summary>
        /// <param name="path"></param>
        /// <param name="hmod"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        [DllImport("Core.dll", CharSet = CharSet.Auto)]
        public static extern int PlaySound(string path, int hmod, int flags);
    }

    /// <summary>
    /// Lib dll functions - for playing sound
    /// </summary>
    public class WINMM
    {
        /// <summary>
        /// For playing sounds
        /// </summary>
        /// <param name="path"></param>
        /// <param name="hmod"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern int PlaySound(string path, int hmod, int flags);
    }

    /// <summary>
    /// Lib dll functions - for drawing and copying bitmaps
    /// </summary>
    public class GDI32
    {
        //constant for another call
        public const int SRCCOPY = 0xCC0020;

        /// <summary>
        /// Delete handle for device handle
        /// </summary>
        /// <param name="hDc"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hDc);

        /// <summary>
        /// Delete a graphics object
        /// </summary>
        /// <param name="hDc"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hDc);

        /// <summary>
        /// Copy to bit map
        /// </summary>
        /// <param name="hdcDest"></param>
        /// <param name="xDest"></param>
        /// <param name="yDest"></param>
        /// <param name="wDest"></param>
        /// <param name="hDest"></param>
        /// <param name="hdcSource"></param>
        /// <param name="xSrc"></param>
        /// <param name="ySrc"></param>
        /// <param name="RasterOp"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, 
            IntPtr hdcSource, int xSrc, int ySrc, int RasterOp);

        /// <summary>
        /// Create bitmap
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        /// <summary>
        /// Create device handle
        /// </summary>
        /// <param name="hdc"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        /// <summary>
        /// Select object
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="bmp"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);
    }
}
