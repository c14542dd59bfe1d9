using System.Drawing;

namespace changesize
{
    public static class ClassMyImages
    {
        /// <summary>
        /// Recolors a glyph image. Each pixel's RGB is replaced by color c and its alpha is kept,
        /// so the shape stays the same in the new color.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap bmp, Color c)
        {
            Bitmap newBitmap = new Bitmap(bmp.Width, bmp.Height);
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                float r = c.R / 255f;
                float gr = c.G / 255f;
                float bl = c.B / 255f;
                // The first three rows zero the source RGB, the fourth keeps alpha, and the last
                // row adds c scaled to 0..1. With c = (255, 255, 255) every visible pixel becomes
                // white at its original transparency.
                System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(new[]
                {
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new[] {r, gr, bl, 0f, 1f}
                });
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.SetColorMatrix(cm);
                g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height,
                    GraphicsUnit.Pixel, ia);
            }

            return newBitmap;
        }
    }
}
