/*
 * Holds one picture's displayable state (bitmap, star rating and name) and raises PropertyChanged
 * from each setter so bound UI refreshes. SetImage reads the file into a BitmapImage and SetRating
 * turns the file's stored rating into a star count; both are async void, so callers cannot await
 * them and the properties change later, whenever each await finishes.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.FileProperties;
using Windows.UI;
using Windows.UI.Xaml.Media;
using System;
using Windows.Storage;
using System.ComponentModel;

namespace XamlImageViewer
{
    public class ImageFile : INotifyPropertyChanged
    {
        ImageSource _image = null;
        int _rating = 0;
        string _fileName;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips raising when no handler is attached, so setting properties before any binding
        /// exists is harmless.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public int Rating
        {
            get { return _rating; }
            set
            {
                _rating = value;
                OnPropertyChanged("Rating");
            }
        }

        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                OnPropertyChanged("FileName");
            }
        }

        public ImageSource Image
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged("Image");
            }
        }

        public async void SetImage(StorageFile file)
        {
            using (var stream = await file.OpenAsync(FileAccessMode.Read))
            {
                BitmapImage bitmap = new BitmapImage();
                // The bitmap is loaded while the stream is still open inside the using block, and
                // it is published only after SetSource returns.
                bitmap.SetSource(stream);
                this.Image = bitmap;
            }
        }

        public async void SetRating(StorageFile file)
        {
            var properties = await file.Properties.GetImagePropertiesAsync();
            uint rating = properties.Rating;

            // Maps the file's stored rating to 0–5 stars, with 0 meaning unrated. For example, 60
            // fails the >98 and >=75 tests and lands on >=50, giving 3; 98 is not above 98, so it
            // gives 4; 99 gives 5; and anything from 1 to 24 gives 1.
            if (rating == 0)
                Rating = 0;
            else if (rating > 98)
                Rating = 5;
            else if (rating >= 75)
                Rating = 4;
            else if (rating >= 50)
                Rating = 3;
            else if (rating >= 25)
                Rating = 2;
            else
                Rating = 1;
        }
    }
}
