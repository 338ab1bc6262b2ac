using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using PelriLix.Android.Adapters;

namespace PelriLix.Android.Screens
{
    /// <summary>
    /// Lists the session groups (days, or tracks for a one-day conference); a tap opens the group's
    /// sessions.
    /// </summary>
    public class HomeScreen : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.HomeScreen, container, false);
            var dayList = view.FindViewById<ListView>(Resource.Id.DayList);
            dayList.Adapter = new DaysListAdapter(Activity);
            dayList.ItemClick += (sender, e) =>
            {
                var intent = new Intent(Activity, typeof(SessionsScreen));
                intent.PutExtra("GroupIndex", e.Position);
                StartActivity(intent);
            };
            return view;
        }
    }
}
