using System;
using Windows.UI.Xaml.Media.Imaging;

namespace XamlImageViewer
{
    public static class Program
    {
        /// <summary>
        /// Does the host's part: loads the Pictures library and prints each entry.
        /// </summary>
        public static void Main()
        {
            var imageList = new ImageList();
            imageList.LoadImages();
            foreach (ImageFile file in imageList.Images)
            {
                var bitmap = file.Image as BitmapImage;
                Console.WriteLine("{0}: {1} stars, picture loaded: {2} bytes", file.FileName, file.Rating,
                    bitmap == null ? 0 : bitmap.Data.Length);
            }
        }
    }
}
