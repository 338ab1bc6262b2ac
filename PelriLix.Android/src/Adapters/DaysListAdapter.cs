/*
 * Builds one list row per session group from the session manager, showing the group header and
 * either a month/day date box or a track colour bar. Whether the conference spans several days is
 * read once in the constructor, and that single flag picks which of the two layouts every row
 * gets. The group list is also fetched only once, so Count, the indexer and GetView all work from
 * the same snapshot.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using PelriLix.Core.BL;
using PelriLix.Core.BL.Managers;
using System.Collections.Generic;
using System.Linq;

namespace PelriLix.Android.Adapters
{
    public class DaysListAdapter : BaseAdapter<string>
    {
        protected FragmentActivity context;
        protected IList<SessionGroup> SessionGroups;
        /// <summary>
        /// Fixed at construction: true makes every row show a date box and hide the colour bar,
        /// false does the reverse.
        /// </summary>
        private bool isMultipleDays;

        public DaysListAdapter(FragmentActivity context)
        {
            this.context = context;
            isMultipleDays = ConferenceManager.GetConferenceIsMultipleDays();
            // The indexer and Count read straight from this list, so a row position is simply an
            // index into the groups.
            SessionGroups = SessionManager.GetGroupedSessions();
        }

        public override string this[int position]
        {
            get { return SessionGroups[position].GroupHeader; }
        }

        public override int Count
        {
            get { return SessionGroups.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var sessionGroup = SessionGroups[position];            
            // A recycled row is reused as is; only a null convertView causes a fresh inflate from
            // daysListRow.
            var view = (convertView ?? context.LayoutInflater.Inflate(
                Resource.Layout.daysListRow, parent, false)) as RelativeLayout;
            
            var dayName = view.FindViewById<TextView>(Resource.Id.session_row_timeslot);
            var grayBarImage = view.FindViewById<ImageView>(Resource.Id.row_track_indicator);
            var numberBoxView = view.FindViewById<ImageView>(Resource.Id.row_number_box);

            dayName.SetText(sessionGroup.GroupHeader, TextView.BufferType.Normal);

            if (isMultipleDays)
            {
                var month = view.FindViewById<TextView>(Resource.Id.row_month);
                var monthday = view.FindViewById<TextView>(Resource.Id.row_monthday);
                grayBarImage.Visibility = ViewStates.Gone;
                // The date comes from the group's first session, so each group is expected to hold
                // at least one; for example, a start of 7 March gives "MAR" and "07".
                month.SetText(sessionGroup.Sessions[0].StartDateTime.ToString("MMM").ToUpper(), TextView.BufferType.Normal);
                monthday.SetText(sessionGroup.Sessions[0].StartDateTime.ToString("dd"), TextView.BufferType.Normal);
            }
            else
            {
                var month = view.FindViewById<TextView>(Resource.Id.row_month);
                var monthday = view.FindViewById<TextView>(Resource.Id.row_monthday);
                month.Visibility = ViewStates.Gone;
                monthday.Visibility = ViewStates.Gone;
                numberBoxView.Visibility = ViewStates.Gone;
                // Any failure here (no session with a colour, or a string Color.ParseColor
                // rejects) leaves the bar cleared of a recycled row's colour.
                grayBarImage.SetBackgroundColor(Color.Transparent);
                try
                {
                    // Picks the first session, in group order, whose colour is neither null nor
                    // empty; sessions without a colour are skipped rather than ending the search.
                    var color = sessionGroup.Sessions.Where(x => x.TrackColor != null && x.TrackColor != "").FirstOrDefault().TrackColor;
                    grayBarImage.SetBackgroundColor(Color.ParseColor(color));
                }
                catch { }
            }

            return view;
        }
    }
}
