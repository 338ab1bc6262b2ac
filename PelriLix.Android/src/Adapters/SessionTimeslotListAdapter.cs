/*
 * Shows sessions grouped by timeslot as one flat list in which each timeslot label is followed by
 * its sessions. The constructor flattens the given timeslots into a single row list of label
 * strings and Session objects, and the runtime type of each entry then decides the layout, whether
 * the row is enabled and how it responds to taps. GetView reuses a recycled view only when its
 * holder matches the row kind. The star button toggles the favourite through FavoritesManager, and
 * the main panel opens the session's details screen.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using PelriLix.Android.Adapters.ViewHolders;
using PelriLix.Android.Screens;
using PelriLix.Core.BL;
using PelriLix.Core.BL.Managers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PelriLix.Android.Adapters
{
    public class SessionTimeslotListAdapter : BaseAdapter<Session>
    {
        protected FragmentActivity context;
        /// <summary>
        /// Header strings and Session objects share this list, so a position indexes both kinds and
        /// Count includes the headers.
        /// </summary>
        private readonly IList<object> rows;

        public SessionTimeslotListAdapter(FragmentActivity context, IList<SessionTimeslot> timeslots)
        {
            this.context = context;
            rows = new List<object>();

            foreach (SessionTimeslot timeslot in timeslots)
            {
                rows.Add(timeslot.Timeslot);
                // Each timeslot's Sessions is replaced with a materialised list, so the sequence
                // is enumerated once here and the caller's timeslot objects keep that list
                // afterwards.
                timeslot.Sessions = timeslot.Sessions.ToList();

                // Example: a "09:00" slot with two sessions followed by a "10:00" slot with one
                // gives rows "09:00", s1, s2, "10:00", s3, so Count is 5.
                foreach (Session s in timeslot.Sessions)
                {
                    rows.Add(s);
                }
            }
        }

        public override Session this[int position]
        {
            get { return (Session)rows[position]; }
        }

        public override int Count
        {
            get { return rows.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Returns false, as IsEnabled disables header rows.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        /// <summary>
        /// Header strings report as disabled, so the list view does not treat a tap on a timeslot
        /// label as an item selection.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            return !(rows[position] is string);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var o = rows[position];
            TextViewHolder noneSessionHolder = null;
            SessionTimeslotViewHolder normalSessionHolder = null;
            View view = convertView;

            // Reads the recycled view's holder as the type this row needs; when the view belonged
            // to the other row kind the as-cast yields null and the branch below inflates a new
            // one.
            if (view != null)
            {
                if (o is string)
                {
                    noneSessionHolder = view.Tag as TextViewHolder;
                }
                else
                {
                    normalSessionHolder = view.Tag as SessionTimeslotViewHolder;
                }
            }

            if (o is string)
            {
                if (noneSessionHolder == null)
                {
                    // Separator rows are made non-clickable in addition to being disabled through
                    // IsEnabled.
                    view = context.LayoutInflater.Inflate(Resource.Layout.slot_separator, null);
                    view.Clickable = false;
                    view.LongClickable = false;
                    view.SetOnClickListener(null);
                    noneSessionHolder = new TextViewHolder();
                    noneSessionHolder.someTextView = view.FindViewById<TextView>(Resource.Id.row_none_session_title);
                    view.Tag = noneSessionHolder;
                }

                noneSessionHolder.someTextView.Text = (string)o;
            }
            else
            {
                if (normalSessionHolder == null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.session_list_row, null);
                    normalSessionHolder = new SessionTimeslotViewHolder();
                    normalSessionHolder.titleTextView = view.FindViewById<TextView>(Resource.Id.row_none_session_title);
                    normalSessionHolder.roomTextView = view.FindViewById<TextView>(Resource.Id.row_session_room);
                    normalSessionHolder.roomPanel = view.FindViewById<LinearLayout>(Resource.Id.row_room_panel);
                    normalSessionHolder.trackPanel = view.FindViewById<LinearLayout>(Resource.Id.row_track_panel);
                    normalSessionHolder.trackTextView = view.FindViewById<TextView>(Resource.Id.row_session_track);
                    normalSessionHolder.trackImageView =view.FindViewById<ImageView>(Resource.Id.row_track_indicator);
                    normalSessionHolder.speakersPanel = view.FindViewById<LinearLayout>(Resource.Id.row_speakers_panel);
                    normalSessionHolder.speakersTextView = view.FindViewById<TextView>(Resource.Id.row_speakers);
                    normalSessionHolder.favoriteButton = view.FindViewById<Button>(Resource.Id.row_favorite_symbol);
                    normalSessionHolder.primary_target = view.FindViewById<LinearLayout>(Resource.Id.row_main_info_panel);
                    view.Tag = normalSessionHolder;
                }

                var s = (Session)o;

                // Favourite status is queried on every bind, so the star reflects the current
                // stored state.
                bool isFavorite = FavoritesManager.IsFavorite(s.SessionID);

                normalSessionHolder.titleTextView.SetText(s.Name, TextView.BufferType.Normal);
                
                if (String.IsNullOrEmpty(s.RoomName))
                {
                    normalSessionHolder.roomPanel.Visibility = ViewStates.Gone;
                }
                else
                {
                    normalSessionHolder.roomPanel.Visibility = ViewStates.Visible;
                    normalSessionHolder.roomTextView.SetText(s.RoomName, TextView.BufferType.Normal);
                }

                if (String.IsNullOrEmpty(s.TrackName))
                {
                    normalSessionHolder.trackPanel.Visibility = ViewStates.Gone;
                }
                else
                {
                    normalSessionHolder.trackPanel.Visibility = ViewStates.Visible;
                    normalSessionHolder.trackTextView.SetText(s.TrackName, TextView.BufferType.Normal);
                }

                // An empty colour clears the colour from the previous use of a recycled row.
                if (!String.IsNullOrEmpty(s.TrackColor))
                {
                    normalSessionHolder.trackImageView.SetBackgroundColor(Color.ParseColor(s.TrackColor));
                }
                else
                {
                    normalSessionHolder.trackImageView.SetBackgroundColor(Color.Transparent);
                }

                if ((s.SessionSpeakers == "") || (s.SessionSpeakers == null))
                {
                    normalSessionHolder.speakersPanel.Visibility = ViewStates.Gone;
                }
                else
                {
                    normalSessionHolder.speakersPanel.Visibility = ViewStates.Visible;
                    normalSessionHolder.speakersTextView.SetText(s.SessionSpeakers, TextView.BufferType.Normal);
                }
                
                if (isFavorite)
                {
                    normalSessionHolder.favoriteButton.SetBackgroundResource(Resource.Drawable.star_orange);
                }
                else
                {
                    normalSessionHolder.favoriteButton.SetBackgroundResource(Resource.Drawable.star_gray);
                }

                // The holder, with this session's ID and favourite flag, is stored on the star
                // button so the click handler needs no position lookup; the values are rewritten
                // on each bind because the holder follows a recycled view.
                normalSessionHolder.sessionID = s.SessionID;
                normalSessionHolder.isFavorite = isFavorite;
                normalSessionHolder.favoriteButton.Tag = normalSessionHolder;
                normalSessionHolder.primary_target.Tag = s.SessionID;
                // Detaching before attaching leaves a single subscription on a reused view;
                // otherwise each rebind would add another handler and one tap would toggle several
                // times.
                normalSessionHolder.favoriteButton.Click -= FavoriteClickEvent;
                normalSessionHolder.favoriteButton.Click += FavoriteClickEvent;
                normalSessionHolder.primary_target.Click -= ListItemClickEvent;
                normalSessionHolder.primary_target.Click += ListItemClickEvent;
            }

            return view;
        }

        /// <summary>
        /// Inverts the holder's cached flag, sets the matching star drawable, then either saves a
        /// new Favorite with the session ID or removes the favourite by ID. The cached flag stays
        /// in step with the store only while this handler is the sole writer between binds.
        /// </summary>
        private void FavoriteClickEvent(object sender, EventArgs e)
        {
            var tag = (SessionTimeslotViewHolder)((Button)sender).Tag;

            tag.isFavorite = !tag.isFavorite;

            if (tag.isFavorite)
            {
                tag.favoriteButton.SetBackgroundResource(Resource.Drawable.star_orange);

                Favorite favorite = new Favorite();
                favorite.SessionID = tag.sessionID;

                FavoritesManager.AddFavoriteSession(favorite);
            }
            else
            {
                tag.favoriteButton.SetBackgroundResource(Resource.Drawable.star_gray);

                FavoritesManager.RemoveFavoriteSession(tag.sessionID);
            }
        }

        /// <summary>
        /// The session ID comes from the panel's Tag set in GetView and is passed to the details
        /// screen as the "SessionID" extra.
        /// </summary>
        private void ListItemClickEvent(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            var intent = new Intent(context, typeof(SessionDetailsScreen));
            intent.PutExtra("SessionID", id);
            context.StartActivity(intent); 
        }
    }
}
