/*
 * Picks one session group by index and splits its sessions into timeslots, one per distinct start
 * time. It hands those to the list adapter.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using PelriLix.Android.Adapters;
using PelriLix.Core.BL;
using PelriLix.Core.BL.Managers;

namespace PelriLix.Android.Screens
{
    /// <summary>
    /// One session group's sessions under a header per start time; opened with the extra
    /// "GroupIndex".
    /// </summary>
    [Activity]
    public class SessionsScreen : FragmentActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SessionsScreen);

            // The index points into a list rebuilt here by GetGroupedSessions. A missing extra
            // gives the first group.
            var group = SessionManager.GetGroupedSessions()[Intent.GetIntExtra("GroupIndex", 0)];
            // Sessions within a group are already in start order, and GroupBy keeps the order in
            // which keys first appear, so the timeslots run in time order. A header formats as,
            // for example, "Monday 09:30" in the current culture.
            var timeslots = group.Sessions.GroupBy(s => s.StartDateTime)
                .Select(g => new SessionTimeslot(g.Key.ToString("dddd HH:mm"), g)).ToList();
            FindViewById<ListView>(Resource.Id.SessionList).Adapter = new SessionTimeslotListAdapter(this, timeslots);
        }
    }
}
