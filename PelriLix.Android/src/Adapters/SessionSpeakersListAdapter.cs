/*
 * Lists a session's speakers, one row each showing "Surname, Name", the company and an avatar.
 * Rows reuse recycled views through a holder kept on the view's Tag. The avatar is the bundled
 * default when a speaker has no logo; otherwise the logo URI goes to the image loader, and the
 * default is shown whenever the loader returns no drawable.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using PelriLix.Android.Adapters.ViewHolders;
using PelriLix.Android.Code;
using PelriLix.Core.BL;
using MonoTouch.Dialog.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PelriLix.Android.Adapters
{
    public class SessionSpeakersListAdapter : BaseAdapter<Speaker>
    {
        protected FragmentActivity context;
        protected IList<Speaker> speakers = new List<Speaker>();

        public SessionSpeakersListAdapter(FragmentActivity context, IList<Speaker> speakers)
        {
            this.context = context;
            // The given list replaces the empty default and is used as is, so the indexer, Count
            // and GetView all read from the caller's list.
            this.speakers = speakers;
        }

        public override Speaker this[int position]
        {
            get { return speakers[position]; }
        }

        public override int Count
        {
            get { return speakers.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            SpeakerListViewHolder theHolder = null;
            View view = convertView;

            // A recycled view is reused only if its Tag is a SpeakerListViewHolder; otherwise a
            // new row is inflated and its child views are looked up once.
            if (view != null)
            {
                theHolder = view.Tag as SpeakerListViewHolder;
            }

            if (theHolder == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.speakerListRow, null);
                theHolder = new SpeakerListViewHolder();
                theHolder.bigTextView = view.FindViewById<TextView>(Resource.Id.row_speakers_bigname);
                theHolder.smallTextView = view.FindViewById<TextView>(Resource.Id.row_speakers_small_subtext);
                theHolder.imageview = view.FindViewById<ImageView>(Resource.Id.row_speakers_avatar);
                view.Tag = theHolder;
            }

            theHolder.bigTextView.SetText(speakers[position].Surname + ", " + speakers[position].Name, TextView.BufferType.Normal);
            theHolder.smallTextView.SetText(speakers[position].Company, TextView.BufferType.Normal);

            // A null or empty logo ends the bind here with the default avatar, without touching
            // the image loader.
            if (String.IsNullOrEmpty(speakers[position].Logo))
            {
                theHolder.imageview.SetImageResource(Resource.Drawable.avatar);
                return view;
            }

            Uri imageUri = new Uri(speakers[position].Logo);
            // The logo URI is stored on the image view's Tag, tying it to the row's current
            // speaker, before the wrapper around the view is handed to the loader.
            theHolder.imageview.Tag = imageUri.ToString();
            ImageWrapper iw = new ImageWrapper(theHolder.imageview, context);

            try
            {
                Drawable image = ImageLoader.DefaultRequestImage(imageUri, iw);
                if (image == null)
                    theHolder.imageview.SetImageResource(Resource.Drawable.avatar);
                else
                    theHolder.imageview.SetImageDrawable(image);
            }
            catch (Exception ex)
            {
                ImageLoader.Purge();
                ConfAtNetMobApp.LogDebug("SPEAKERS " + ex.ToString());
            }

            return view;
        }
    }
}
