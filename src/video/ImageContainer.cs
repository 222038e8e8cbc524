/*
 * Pairs a GDI+ bitmap with a Graphics that draws on it, set up for fast nearest-neighbour copying
 * rather than blending. Both constructors create a new bitmap of the given or source size, swap
 * any indexed pixel format for 24-bit RGB, and cache its size for comparisons. The caller owns
 * both objects and releases them through dispose.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;
namespace tgui.video
{
    public struct ImageContainer
    {
        public Bitmap b;
        public Graphics g;

        private int width;
        private int height;

        public ImageContainer(Bitmap bitmap)
        {
            PixelFormat pf = bitmap.PixelFormat;
            // Graphics.FromImage throws for indexed pixel formats, so those become 24bppRgb.
            if ((pf & PixelFormat.Indexed) != 0)
            {
                pf = PixelFormat.Format24bppRgb;
            }
            this.b = new Bitmap(bitmap.Width, bitmap.Height, pf);
            this.g = Graphics.FromImage(b);

            this.g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            // SourceCopy overwrites destination pixels, alpha included, instead of blending.
            this.g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            this.g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            this.width = this.b.Width;
            this.height = this.b.Height;

        }

        public ImageContainer(int width, int height, PixelFormat pf)
        {
            if ((pf & PixelFormat.Indexed) != 0)
            {
                pf = PixelFormat.Format24bppRgb;
            }
            Bitmap b = new System.Drawing.Bitmap(width, height, pf);
            this.b = b;
            this.g = Graphics.FromImage(b);
            this.g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            this.g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            this.g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            this.width = b.Width;
            this.height = b.Height;
        }

        public bool sameSize(int w, int h)
        {
            return (width == w) && (height == h);
        }

        public bool sameSize(ImageContainer ic)
        {
            // A default-initialized struct has null fields and zero sizes, so it never counts as
            // matching.
            if(ic.b==null || b == null)
            {
                return false;
            }
            else
            {
                return (width == ic.width) && (height == ic.height);
            }

        }

        /// <summary>
        /// Copies of this struct share the same objects, so disposing one copy affects every copy.
        /// </summary>
        public void dispose()
        {
            if (b != null)
            {
                b.Dispose();
            }
            if (g != null)
            {
                g.Dispose();
            }
            
        }
    }
}
