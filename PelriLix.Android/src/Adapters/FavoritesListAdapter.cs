/*
 * Shows the user's favourite sessions as a flat list in which a time header row is followed by the
 * sessions starting at that time. The constructor keeps only the sessions whose ID is among the
 * favourites, groups them by exact start time and flattens the groups into one row list of header
 * strings and Session objects. GetView tells the two row kinds apart by type and reuses a recycled
 * view only when its holder matches that kind. Tapping a star toggles the favourite through
 * FavoritesManager, and tapping the main panel opens the session's details screen.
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
using System.Collections.Generic;
using System.Linq;


namespace PelriLix.Android.Adapters
{
    public class FavoritesListAdapter : BaseAdapter<Session>
    {
        protected FragmentActivity context;
        /// <summary>
        /// Holds header strings and Session objects mixed together; each entry's runtime type
        /// decides both which layout is drawn and how clicks behave.
        /// </summary>
        private readonly IList<object> rows;

        public FavoritesListAdapter(FragmentActivity context, IList<Favorite> favorites, IList<Session> allSessions)
        {
            this.context = context;
            List<int> favoriteIDs = new List<int>();

            foreach (Favorite f in favorites)
                favoriteIDs.Add(f.SessionID);

            // Example: favourite IDs {3, 7} where session 7 starts Monday 09:00 and session 3
            // starts Monday 10:00 give two groups ordered by ticks, 09:00 first; duplicate
            // favourite IDs still match a session only once, and favourites with no matching
            // session are dropped.
            var sessionsForFavorites = allSessions.Where(s => favoriteIDs.Contains(s.SessionID))
                                                    .GroupBy(s => s.StartDateTime.Ticks)
                                                    .OrderBy(g => g.Key)
                                                    .Select(g => new SessionTimeslot(new DateTime(g.Key).ToString("dddd HH:mm"), g));

            rows = new List<object>();

            // Each timeslot adds one header followed by its sessions, so the example above yields
            // four rows: "Monday 09:00", session 7, "Monday 10:00", session 3.
            foreach (SessionTimeslot timeslot in sessionsForFavorites)
            {
                rows.Add(timeslot.Timeslot);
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

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return rows.Count; }
        }
        
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var o = rows[position];
            TextViewHolder noneSessionHolder = null;
            SessionTimeslotViewHolder normalSessionHolder = null;
            View view = convertView;

            // A recycled view's Tag is read as the holder type this row needs; if the view was
            // built for the other row kind the cast gives null and a new view is inflated below.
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
                    // Header rows are made non-clickable so taps on a time separator do nothing.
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
                    normalSessionHolder.trackImageView = view.FindViewById<ImageView>(Resource.Id.row_track_indicator);
                    normalSessionHolder.speakersPanel = view.FindViewById<LinearLayout>(Resource.Id.row_speakers_panel);
                    normalSessionHolder.speakersTextView = view.FindViewById<TextView>(Resource.Id.row_speakers);
                    normalSessionHolder.favoriteButton = view.FindViewById<Button>(Resource.Id.row_favorite_symbol);
                    normalSessionHolder.primary_target = view.FindViewById<LinearLayout>(Resource.Id.row_main_info_panel);
                    view.Tag = normalSessionHolder;
                }

                var s = (Session)o;

                // The star state is looked up fresh on every bind, so a row shows the current
                // favourite status even after the list scrolls.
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

                // With no colour the indicator is cleared of whatever colour a recycled row last set.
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

                // The holder doubles as the star button's Tag, carrying the session ID and cached
                // favourite flag that FavoriteClickEvent reads; it is rewritten on each bind so a
                // recycled row acts for its current session.
                normalSessionHolder.sessionID = s.SessionID;
                normalSessionHolder.isFavorite = isFavorite;
                normalSessionHolder.favoriteButton.Tag = normalSessionHolder;
                normalSessionHolder.primary_target.Tag = s.SessionID;
                // Removing before adding keeps exactly one handler on a recycled view, so one tap
                // toggles once and opens one screen.
                normalSessionHolder.favoriteButton.Click -= FavoriteClickEvent;
                normalSessionHolder.favoriteButton.Click += FavoriteClickEvent;
                normalSessionHolder.primary_target.Click -= ListItemClickEvent;
                normalSessionHolder.primary_target.Click += ListItemClickEvent;
            }

            return view;
        }

        /// <summary>
        /// Flips the cached flag on the holder rather than asking the manager again, then updates
        /// the star drawable and adds or removes the stored favourite to match. The row stays in
        /// this adapter's list after being unstarred, since rows are built only in the constructor.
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
        /// Reads the session ID stored on the panel's Tag in GetView and starts the details screen
        /// with it as the "SessionID" extra.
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
