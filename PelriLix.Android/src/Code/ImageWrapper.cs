using System;
using Android.Support.V4.App;
using Android.Widget;
using MonoTouch.Dialog.Utilities;

namespace PelriLix.Android.Code
{
    /// <summary>
    /// Puts an image that arrived on its view, on the UI thread, if the view's Tag still holds the
    /// image's URI (a recycled row may show another speaker by then).
    /// </summary>
    public class ImageWrapper : IImageUpdated
    {
        private readonly ImageView imageView;
        private readonly FragmentActivity context;

        public ImageWrapper(ImageView imageView, FragmentActivity context)
        {
            this.imageView = imageView;
            this.context = context;
        }

        public void UpdatedImage(Uri uri)
        {
            context.RunOnUiThread(() =>
            {
                if ((string)imageView.Tag == uri.ToString())
                    imageView.SetImageDrawable(ImageLoader.DefaultRequestImage(uri, this));
            });
        }
    }
}
