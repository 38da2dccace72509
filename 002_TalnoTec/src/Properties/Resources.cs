using System.Drawing;
using System.Drawing.Imaging;

namespace SelsaRen.Build.Properties
{
    /// <summary>
    /// The images of the older screens. Their art is missing: each is a blank transparent image of its size, 16 pixels
    /// for the small images and 32 for the big ones (the source buttons of the old source page).
    /// </summary>
    internal static class Resources
    {
        private const int SMALL = 16;
        private const int LARGE = 32;

        internal static Bitmap Calendar => Blank(SMALL);
        internal static Bitmap Camera => Blank(SMALL);
        internal static Bitmap Camera_big => Blank(LARGE);
        internal static Bitmap Checked_Box_small => Blank(SMALL);
        internal static Bitmap Clock => Blank(SMALL);
        internal static Bitmap Database_Remote => Blank(LARGE);
        internal static Bitmap Database_small => Blank(SMALL);
        internal static Bitmap Edit => Blank(SMALL);
        internal static Bitmap Expand_Group_small => Blank(SMALL);
        internal static Bitmap Folder_Closed_big => Blank(LARGE);
        internal static Bitmap Folder_Open_small => Blank(SMALL);
        internal static Bitmap Open_small => Blank(SMALL);
        internal static Bitmap Refresh_small => Blank(SMALL);
        internal static Bitmap Save_As_small => Blank(SMALL);
        internal static Bitmap Save_small => Blank(SMALL);
        internal static Bitmap Script_Add_small => Blank(SMALL);
        internal static Bitmap Script_big => Blank(LARGE);
        internal static Bitmap Script_Down_small => Blank(SMALL);
        internal static Bitmap Script_Remove_small => Blank(SMALL);
        internal static Bitmap Script_small => Blank(SMALL);
        internal static Bitmap Script_Up_small => Blank(SMALL);
        internal static Bitmap Server_small => Blank(SMALL);
        internal static Bitmap Tip_small => Blank(SMALL);
        internal static Bitmap UnChecked_Box_small => Blank(SMALL);
        internal static Bitmap View_DDL_small => Blank(SMALL);
        internal static Bitmap Warning_small => Blank(SMALL);

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size, PixelFormat.Format32bppArgb);
        }
    }
}
