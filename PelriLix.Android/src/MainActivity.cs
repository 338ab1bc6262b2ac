/*
 * The launcher activity shows a fixed menu and swaps the chosen fragment into the content frame.
 * It checks the database for a stored conference. If there is none, it downloads the feed on a
 * worker thread and posts back to the UI thread before showing the first screen. Otherwise the
 * first screen appears at once.
 */
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using PelriLix.Android.Screens;
using PelriLix.Core.BL.Managers;

namespace PelriLix.Android
{
    /// <summary>
    /// The launcher: the menu of screens beside the content frame, which shows the chosen one,
    /// Sessions first. The first start downloads the conference before showing it.
    /// </summary>
    [Activity(Label = "PelriLix", MainLauncher = true)]
    public class MainActivity : FragmentActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_navigation_drawer);

            var menu = FindViewById<ListView>(Resource.Id.flyout);
            // The menu text comes from a string array, and each item's position indexes the
            // fragment array in ShowScreen. The two must keep the same order and length.
            menu.Adapter = new ArrayAdapter<string>(this, Resource.Layout.drawer_list_item, Resources.GetStringArray(Resource.Array.menuItemsVote_array));
            menu.ItemClick += (sender, e) => ShowScreen(e.Position);

            // GetConferenceData stays null until a feed has been stored, so only the very first
            // start, or a start after a failed download, takes the download path below.
            if (ConferenceManager.GetConferenceData() != null)
            {
                ShowScreen(0);
                return;
            }

            Toast.MakeText(this, Resource.String.refreshData_started, ToastLength.Short).Show();
            // UpdateManager.UpdateConference blocks until the request finishes, so it runs off the
            // UI thread. Network and parse failures of the kinds its Finish catches don't escape,
            // so the screen is still shown, just without data.
            new Thread(() =>
            {
                UpdateManager.UpdateConference();
                // Toasts and fragment transactions must run on the UI thread, so the rest is
                // posted back.
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, Resource.String.refreshData_ended, ToastLength.Short).Show();
                    ShowScreen(0);
                });
            }).Start();
        }

        private void ShowScreen(int position)
        {
            // A new set of fragments is built on each call, and Replace drops whatever fragment
            // the frame held.
            global::Android.Support.V4.App.Fragment[] screens = { new HomeScreen(), new FavoritesScreen(), new ConferenceVoting(), new AboutConferenceScreen(), new AboutAppScreen() };
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, screens[position]).Commit();
        }
    }
}
