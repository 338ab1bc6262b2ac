/*
 * Fills the details layout for one stored session. It reads the session ID from the launching
 * intent, loads the session and its speakers through SessionManager, and sets the text views and
 * the speaker list from them.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using PelriLix.Android.Adapters;
using PelriLix.Core.BL.Managers;

namespace PelriLix.Android.Screens
{
    /// <summary>
    /// A session's name, time, room, track, description and speakers; opened with the extra
    /// "SessionID".
    /// </summary>
    [Activity]
    public class SessionDetailsScreen : FragmentActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SessionDetailsScreen);

            // A missing extra gives 0.
            var id = Intent.GetIntExtra("SessionID", 0);
            // The ID must belong to a stored session: GetSession returns null otherwise, and the
            // assignments below would then fail.
            var session = SessionManager.GetSession(id);
            FindViewById<TextView>(Resource.Id.TitleTextView).Text = session.Name;
            FindViewById<TextView>(Resource.Id.DateTimeTextView).Text = session.TimeSpanText;
            FindViewById<TextView>(Resource.Id.RoomTextView).Text = session.RoomName;
            FindViewById<TextView>(Resource.Id.SessionTrackTextView).Text = session.TrackName;
            FindViewById<TextView>(Resource.Id.OverviewTextView).Text = session.LongDesc;
            // The speakers come from a join of Speaker with SessionSpeaker on this session's ID.
            FindViewById<ListView>(Resource.Id.SpeakerList).Adapter = new SessionSpeakersListAdapter(this, SessionManager.GetSpeakers(id));
        }
    }
}
