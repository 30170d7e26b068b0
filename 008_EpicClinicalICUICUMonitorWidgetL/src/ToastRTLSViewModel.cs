/*
 * Toast view model for an RTLS event: its title is built from the provider type, it shows a name
 * plus one line of roles or specialty, and it optionally loads a provider photo in the background.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.Properties;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    public class ToastRTLSViewModel : ToastViewModel
    {
        private readonly string _roles;
        private readonly string _specialty;
        private string _name;
        private System.Windows.Media.ImageSource _photo;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                Notify("Name");
            }
        }
        public string AdditionalDetails
        {
            get 
            { 
                // Roles win when present; with empty roles the specialty is shown, which may
                // itself be null.
                return string.IsNullOrEmpty(_roles) ? _specialty : _roles; 
            }
        }

        public ImageSource Photo
        {
            get { return _photo; }
            private set
            {
                _photo = value;
                Notify("Photo");
                // PhotoVisibility is derived from Photo, so it must be announced on every change.
                Notify("PhotoVisibility");
            }
        } 

        public Visibility PhotoVisibility
        {
            get { return Photo != null ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Leaves roles, specialty and photo unset, so the photo stays collapsed.
        /// </summary>
        public ToastRTLSViewModel(string provType, string name, int autoCloseInterval)
            : base(ToastRouterEventType.RTLS, autoCloseInterval)
        {
            Title = BuildTitle(provType);
            Name = name;
        }

        public ToastRTLSViewModel(string provType, string name, string roles, string specialty, string photoUrl, int autoCloseInterval, string provPhotoUser, string provPhotoPassword)
            : base(ToastRouterEventType.RTLS, autoCloseInterval)
        {
            Title = BuildTitle(provType);
            Name = name;
            _roles = roles;
            _specialty = specialty;
            var provPhotoCredential = new ProviderPhotoCredential(provPhotoUser, provPhotoPassword);
            // Not awaited: the constructor returns at once and Photo is filled in later.
            LoadPhoto(photoUrl, provPhotoCredential);
        }

        private async void LoadPhoto(string photoUrl, ProviderPhotoCredential provPhotoCredential)
        {
            // An empty or null URL skips loading and leaves PhotoVisibility Collapsed.
            if (!string.IsNullOrEmpty(photoUrl))
            {
                // The RTLS auto-close interval is read as seconds and caps how long the image
                // request may take.
                int timeout = ToastRouter.Instance.GetTypeAutoCloseInterval(ToastRouterEventType.RTLS);
                BitmapSource loadedPhoto = await ImageLoader.LoadImageAsync(new ImageLoadArgs()
                {
                    ImageURI = photoUrl, 
                    HttpImageLoadFailureCallback = (sender, e) => Photo = null,
                    Credential = provPhotoCredential,
                    // Toast timeout is the appropriate timeout to use for this image, because the toast view model initiates the image load.
                    Timeout = TimeSpan.FromSeconds(timeout)
                });

                // Runs after the await completes; the loader's result is assigned whatever it
                // returns.
                Photo = loadedPhoto;
            }
        }
        
        private string BuildTitle(string providerType)
        {
            string providerTypeIdentifier = providerType;
            if (String.IsNullOrEmpty(providerTypeIdentifier))
            {
                providerTypeIdentifier = Resources.ToastDefaultProviderIdentifier;
            }
            // The header resource receives the provider type, or the default identifier when the
            // type is empty.
            return String.Format(Resources.ToastRTLSHeader, providerTypeIdentifier);
        }

        public override void CleanUp()
        {
            base.CleanUp();
        }
    }
}
