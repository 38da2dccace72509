using System;
using System.Drawing;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Sizes scaled from the design DPI (96) to the screen's DPI
    /// </summary>
    public static class HighDpi
    {
        #region Fields

        private const float DESIGN_DPI = 96f;
        private static readonly Lazy<float> s_scale = new Lazy<float>(ReadScale);

        #endregion

        #region Methods

        /// <summary>
        /// Scales a length to the screen's DPI
        /// </summary>
        /// <param name="size">Length in pixels at 96 DPI</param>
        /// <returns>Length in pixels on the screen</returns>
        public static int GetSizeDpiScaled(int size)
        {
            return (int)Math.Round(size * s_scale.Value);
        }

        /// <summary>
        /// Scales a size to the screen's DPI
        /// </summary>
        /// <param name="width">Width in pixels at 96 DPI</param>
        /// <param name="height">Height in pixels at 96 DPI</param>
        /// <returns>Size on the screen</returns>
        public static Size GetSize(int width, int height)
        {
            return new Size(GetSizeDpiScaled(width), GetSizeDpiScaled(height));
        }

        /// <summary>
        /// Gets the size of a medium icon on the screen
        /// </summary>
        /// <returns>Size of <see cref="IconSet.Medium()"/></returns>
        public static Size GetSizeMedium()
        {
            return GetSize(IconSet.MEDIUM, IconSet.MEDIUM);
        }

        private static float ReadScale()
        {
            using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
            {
                return screen.DpiX / DESIGN_DPI;
            }
        }

        #endregion
    }
}
