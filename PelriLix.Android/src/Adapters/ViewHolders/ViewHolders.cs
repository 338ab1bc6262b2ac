/*
 * Plain field bags that a list adapter fills once for each inflated row and then hangs on the row
 * view's Tag. They derive from Java.Lang.Object because a view's Tag holds Java objects.
 */
using Android.Widget;

namespace PelriLix.Android.Adapters.ViewHolders
{
    /// <summary>
    /// Holders keep a row's views in its Tag, so a recycled row needs no new lookups.
    /// </summary>
    public class TextViewHolder : Java.Lang.Object
    {
        public TextView someTextView;
    }

    public class SessionTimeslotViewHolder : Java.Lang.Object
    {
        public TextView titleTextView;
        public TextView roomTextView;
        public LinearLayout roomPanel;
        public LinearLayout trackPanel;
        public TextView trackTextView;
        public ImageView trackImageView;
        public LinearLayout speakersPanel;
        public TextView speakersTextView;
        public Button favoriteButton;
        public LinearLayout primary_target;
        /// <summary>
        /// These two fields hold data, not views: the session the row shows now and whether it is a
        /// favourite. A reused row keeps the previous session's values until they are written
        /// again.
        /// </summary>
        public int sessionID;
        public bool isFavorite;
    }

    public class SpeakerListViewHolder : Java.Lang.Object
    {
        public TextView bigTextView;
        public TextView smallTextView;
        public ImageView imageview;
    }
}
