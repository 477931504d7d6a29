/*
 * Tests ImageList and ImageFile over the Windows.Storage types, which read the local file system:
 * one test loads a Pictures folder beside the test binaries, and the other writes a one-tag TIFF
 * for each rating percent.
 */
using System;
using System.IO;
using System.Linq;
using Windows.Storage;
using Windows.UI.Xaml.Media.Imaging;
using XamlImageViewer;
using Xunit;

namespace FrontEndTests
{
    public class ImageListTests
    {
        [Fact]
        public void LoadImagesListsEachPictureWithItsRatingAndImage()
        {
            string pictures = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pictures");
            // This redirects KnownFolders.PicturesLibrary to the test folder for the whole
            // process.
            Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", pictures);
            var imageList = new ImageList();

            imageList.LoadImages();

            // Ordinal sorting makes the check independent of the order in which files load.
            Assert.Equal(new[] { "rated60.jpg 3", "rated99.jpg 5", "unrated.jpg 0" },
                imageList.Images.Select(x => $"{x.FileName} {x.Rating}").OrderBy(x => x, StringComparer.Ordinal));
            Assert.All(imageList.Images, x => Assert.Equal(File.ReadAllBytes(Path.Combine(pictures, x.FileName)), ((BitmapImage)x.Image).Data));
        }

        /// <summary>
        /// The cases mark each star boundary: 1 to 24 percent gives 1 star, 25 to 49 gives 2, and
        /// 99 and 100 give 5.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 1)]
        [InlineData(24, 1)]
        [InlineData(25, 2)]
        [InlineData(49, 2)]
        [InlineData(50, 3)]
        [InlineData(74, 3)]
        [InlineData(75, 4)]
        [InlineData(98, 4)]
        [InlineData(99, 5)]
        [InlineData(100, 5)]
        public void SetRatingMapsThePercentToStars(int percent, int stars)
        {
            // A little-endian TIFF whose one IFD entry is RatingPercent (0x4749), a SHORT.
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[] { 0x49, 0x49, 0x2A, 0, 8, 0, 0, 0, 1, 0, 0x49, 0x47, 3, 0, 1, 0, 0, 0, (byte)percent, 0, 0, 0, 0, 0, 0, 0 });
            var file = new ImageFile();

            file.SetRating(new StorageFile(path));

            // Deleting before asserting keeps a failed check from leaving the file behind.
            File.Delete(path);
            Assert.Equal(stars, file.Rating);
        }
    }
}
