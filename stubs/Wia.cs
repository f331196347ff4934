// Stand-in for the scanner device (Windows Image Acquisition): each acquisition is a blank page.
using System.Drawing;
using System.Drawing.Imaging;

namespace WIA
{
    public class CommonDialog
    {
        public ImageFile ShowAcquireImage()
        {
            return new ImageFile();
        }
    }

    public class ImageFile
    {
        public string FileExtension
        {
            get { return "png"; }
        }

        /// <summary>Saves a white page of A4 proportions.</summary>
        public void SaveFile(string fileName)
        {
            using (var page = new Bitmap(210 * 3, 297 * 3))
            {
                using (var graphics = Graphics.FromImage(page))
                    graphics.Clear(Color.White);
                page.Save(fileName, ImageFormat.Png);
            }
        }
    }
}
