/*
 * Fills an observable list with one ImageFile per file in the Pictures library. Each entry gets
 * its name at once, then starts the unawaited image and rating loads, and is added right away.
 * Bound views therefore show entries first, and each ImageFile's own change notifications fill in
 * its picture and stars later.
 */
using System;
using System.Collections.ObjectModel;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using System.ComponentModel;

namespace XamlImageViewer
{
    public class ImageList : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Starts with an empty collection, so Images is not null before LoadImages runs.
        /// </summary>
        ObservableCollection<ImageFile> _imageList = new ObservableCollection<ImageFile>();
        public ObservableCollection<ImageFile> Images
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                OnPropertyChanged("Images");
            }

        }

        public async void LoadImages()
        {
            StorageFolder imagesFolder = KnownFolders.PicturesLibrary;

            // Without a query argument, this lists only the files directly inside the library
            // folder.
            var images = await imagesFolder.GetFilesAsync();

            foreach (var image in images)
            {
                ImageFile file = new ImageFile();

                // Because this open is awaited, a file that cannot be opened for reading throws
                // out of LoadImages and stops the loop before that entry is added.
                var stream = await image.OpenAsync(FileAccessMode.Read);
                stream.Dispose();

                file.FileName = image.Name;
                file.SetImage(image);
                file.SetRating(image);

                // Entries are added in the order the folder returned the files.
                Images.Add(file);
            }
        }
    }
}
