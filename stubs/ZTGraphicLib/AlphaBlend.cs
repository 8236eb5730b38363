// Stand-in for the maker's interfaced (alpha-blended) images: image files loaded by file name and
// kept for reuse.
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZTGraphicLib.Controls.AlphaBlend
{
    public static class InterfacedImages
    {
        private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public static void UploadInterfacedImages()
        {
            lock (images)
            {
                images.Clear();
            }
        }

        /// <summary>The image of that file; throws FileNotFoundException when the file is missing.</summary>
        public static Image GetAlphaImage(string fileName)
        {
            lock (images)
            {
                Image image;
                if (!images.TryGetValue(fileName, out image))
                {
                    if (!File.Exists(fileName))
                    {
                        throw new FileNotFoundException("Image file not found", fileName);
                    }
                    using (Image fromFile = Image.FromFile(fileName))
                    {
                        image = new Bitmap(fromFile);
                    }
                    images[fileName] = image;
                }
                return image;
            }
        }
    }
}
