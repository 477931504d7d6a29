// Stand-in for the Windows Runtime, which these machines lack: only the members that
// XamlImageViewer's ImageList and ImageFile call, over the local file system. Its operations
// complete at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using Windows.Storage.FileProperties;

namespace Windows.ApplicationModel { }
namespace Windows.UI { }
namespace Windows.UI.Xaml { }
namespace Windows.UI.Xaml.Controls { }

namespace Windows.Storage
{
    public enum FileAccessMode { Read }

    public static class KnownFolders
    {
        /// <summary>
        /// The user's Pictures folder; Mono takes it from XDG_PICTURES_DIR when that is set.
        /// </summary>
        public static StorageFolder PicturesLibrary
        {
            get { return new StorageFolder(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)); }
        }
    }

    public class StorageFolder
    {
        private readonly string _path;

        public StorageFolder(string path)
        {
            _path = path;
        }

        public Task<IReadOnlyList<StorageFile>> GetFilesAsync()
        {
            IReadOnlyList<StorageFile> files = System.IO.Directory.GetFiles(_path)
                .OrderBy(path => path, StringComparer.Ordinal)
                .Select(path => new StorageFile(path)).ToList();
            return Task.FromResult(files);
        }
    }

    public class StorageFile
    {
        private readonly string _path;

        public StorageFile(string path)
        {
            _path = path;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(_path); }
        }

        public StorageItemContentProperties Properties
        {
            get { return new StorageItemContentProperties(_path); }
        }

        public Task<Stream> OpenAsync(FileAccessMode mode)
        {
            return Task.FromResult<Stream>(File.OpenRead(_path));
        }
    }
}

namespace Windows.Storage.FileProperties
{
    public class StorageItemContentProperties
    {
        private const int TagRatingPercent = 0x4749;
        private readonly string _path;

        public StorageItemContentProperties(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Rating is the EXIF RatingPercent of the file; 0 when the tag is missing or the file
        /// is no picture.
        /// </summary>
        public Task<ImageProperties> GetImagePropertiesAsync()
        {
            uint rating = 0;
            try
            {
                var exif = ImageMetadataReader.ReadMetadata(_path).OfType<ExifIfd0Directory>().FirstOrDefault();
                exif?.TryGetUInt32(TagRatingPercent, out rating);
            }
            catch (ImageProcessingException)
            {
            }
            return Task.FromResult(new ImageProperties { Rating = rating });
        }
    }

    public class ImageProperties
    {
        public uint Rating { get; set; }
    }
}

namespace Windows.UI.Xaml.Media
{
    /// <summary>
    /// Stands in for the renderer's picture; nothing is drawn.
    /// </summary>
    public class ImageSource { }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    public class BitmapImage : Windows.UI.Xaml.Media.ImageSource
    {
        /// <summary>
        /// The bytes that SetSource read, so a caller can see that the picture was loaded.
        /// </summary>
        public byte[] Data { get; private set; }

        public void SetSource(Stream stream)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            Data = data.ToArray();
        }
    }
}
