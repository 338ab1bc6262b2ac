using System;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MonoTouch.Dialog.Utilities;
using PelriLix.Android;
using PelriLix.Android.Screens;
using PelriLix.Core.BL;
using PelriLix.Core.BL.Managers;
using Xunit;

namespace PelriLix.Tests
{
    public class ScreenTests : AppTest
    {
        private const string VotingPage = "http://conference.example/Account/MySessionsPlain?isConferenceVoting=true";

        [Fact]
        public void FirstStartDownloadsTheConferenceAndShowsItsDays()
        {
            var main = Launch(typeof(MainActivity));

            // With an empty database the main screen downloads the feed itself, showing one toast
            // as it starts and one as it ends.
            Assert.True(Platform.Pump(() => Platform.Toasts.Count == 2));
            Assert.Equal(new[] { main.GetString(Resource.String.refreshData_started), main.GetString(Resource.String.refreshData_ended) }, Platform.Toasts);
            var day = List(Resource.Id.DayList).GetChildAt(1);
            // A day row shows the weekday, the month in capitals and the day of the month.
            Assert.Equal(new[] { "Tuesday", "MAR", "16" }, Texts(day, Resource.Id.session_row_timeslot, Resource.Id.row_month, Resource.Id.row_monthday));
        }

        [Fact]
        public void SessionRowsBindToggleTheStarAndOpenTheDetails()
        {
            UpdateManager.UpdateConference();
            Launch(typeof(MainActivity));
            // Opening the first day lists its sessions.
            Tap(List(Resource.Id.DayList), 0);

            var rows = List(Resource.Id.SessionList);
            // Time rows and session rows share one list, so the title field of each gives either
            // the time or the session's title.
            Assert.Equal(new[] { "Monday 09:00", "Keynote", "Monday 10:30", "Web APIs in practice", "Apps that work offline" },
                Enumerable.Range(0, rows.ChildCount).Select(i => Texts(rows.GetChildAt(i), Resource.Id.row_none_session_title)[0]));
            var row = rows.GetChildAt(1);
            Assert.Equal(new[] { "Hall A", "Web", "Anna Smith" }, Texts(row, Resource.Id.row_session_room, Resource.Id.row_session_track, Resource.Id.row_speakers));
            var star = row.FindViewById<Button>(Resource.Id.row_favorite_symbol);
            // The star starts gray and turns orange once the session is a favourite; a second
            // press removes the favourite again.
            Assert.Equal(Platform.ResourceName("Drawable", Resource.Drawable.star_gray), star.Background.Name);
            star.PerformClick();
            Assert.True(FavoritesManager.IsFavorite(1));
            Assert.Equal(Platform.ResourceName("Drawable", Resource.Drawable.star_orange), star.Background.Name);
            star.PerformClick();
            Assert.False(FavoritesManager.IsFavorite(1));

            // Tapping a row's info panel opens that session's details as the new top activity.
            row.FindViewById<LinearLayout>(Resource.Id.row_main_info_panel).PerformClick();
            Assert.Equal("Keynote", Top.FindViewById<TextView>(Resource.Id.TitleTextView).Text);
        }

        [Fact]
        public void FavoritesAreListedUnderTheirTimesOnResume()
        {
            UpdateManager.UpdateConference();
            FavoritesManager.AddFavoriteSession(new Favorite { SessionID = 3 });
            var main = Launch(typeof(MainActivity));
            // Flyout entry 1 opens the favourites, here a time row and session 3.
            Tap(List(Resource.Id.flyout), 1);
            var list = main.FindViewById<ListView>(Resource.Id.FavoritesList);
            Assert.Equal(2, list.ChildCount);

            list.GetChildAt(1).FindViewById<LinearLayout>(Resource.Id.row_main_info_panel).PerformClick();
            FavoritesManager.AddFavoriteSession(new Favorite { SessionID = 1 });
            // Session 1 becomes a favourite while the details are open; finishing them resumes the
            // main screen, which must then list it without another tap.
            Top.Finish();

            Assert.Equal(new[] { "Monday 09:00", "Keynote", "Monday 10:30", "Apps that work offline" },
                Enumerable.Range(0, list.ChildCount).Select(i => Texts(list.GetChildAt(i), Resource.Id.row_none_session_title)[0]));
        }

        [Fact]
        public void DetailsListTheSpeakersWhosePhotosArrive()
        {
            UpdateManager.UpdateConference();
            // Emptying the image cache makes the photo come from the stub server.
            ImageLoader.Purge();
            Launch(typeof(SessionDetailsScreen), 4);

            Assert.Equal("Testing mobile apps", Top.FindViewById<TextView>(Resource.Id.TitleTextView).Text);
            var speakers = List(Resource.Id.SpeakerList);
            Assert.Equal(new[] { "Doe, John", "Mobile Ltd." }, Texts(speakers.GetChildAt(0), Resource.Id.row_speakers_bigname, Resource.Id.row_speakers_small_subtext));
            var photo = speakers.GetChildAt(0).FindViewById<ImageView>(Resource.Id.row_speakers_avatar);
            // The placeholder gives way to the downloaded photo, whose drawable is named after its
            // address; the second speaker keeps the avatar image.
            Assert.True(Platform.Pump(() => photo.Drawable.Name == TwoDays + "/photos/2.png"));
            Assert.Equal("avatar", speakers.GetChildAt(1).FindViewById<ImageView>(Resource.Id.row_speakers_avatar).Drawable.Name);
        }

        [Fact]
        public void VotingAsksForACodeUntilTheServerAcceptsOne()
        {
            UpdateManager.UpdateConference();
            var main = Launch(typeof(MainActivity));
            // Flyout entry 2 opens voting; with the two-day data it asks for a code.
            Tap(List(Resource.Id.flyout), 2);
            var checkedCode = false;
            EventHandler<UpdateFinishedEventArgs> checkFinished = (sender, e) => main.RunOnUiThread(() => checkedCode = true);
            UpdateManager.UpdateFinished += checkFinished;
            main.FindViewById<Button>(Resource.Id.activationGetPin).PerformClick();
            // Leaving the screen while the code is checked drops the result.
            Tap(List(Resource.Id.flyout), 0);
            Assert.True(Platform.Pump(() => checkedCode));
            UpdateManager.UpdateFinished -= checkFinished;
            // Only the toast from pressing the button is left; the result's toast was dropped with
            // the screen.
            Assert.Single(Platform.Toasts);
            Platform.Toasts.Clear();

            Tap(List(Resource.Id.flyout), 2);
            var code = main.FindViewById<EditText>(Resource.Id.activationInputPin);
            // 1111 is not among the stub server's codes, so it gets a 403: the second toast is the
            // error and no code is stored.
            code.Text = "1111";
            main.FindViewById<Button>(Resource.Id.activationGetPin).PerformClick();
            Assert.True(Platform.Pump(() => Platform.Toasts.Count == 2));
            Assert.Equal(main.GetString(Resource.String.ActivationPINError), Platform.Toasts[1]);
            Assert.Null(ConferenceManager.GetVotingPIN());

            code.Text = "2468";
            main.FindViewById<Button>(Resource.Id.activationGetPin).PerformClick();
            // Each press adds a toast and its result adds another, so the accepted code brings the
            // count to four.
            Assert.True(Platform.Pump(() => Platform.Toasts.Count == 4));
            Assert.Equal(main.GetString(Resource.String.ActivationPINOk), Platform.Toasts[3]);
            // The accepted code goes into the voting address as p, ahead of the language.
            Assert.Equal(VotingPage + "&p=2468&lang=en-US", main.FindViewById<WebView>(Resource.Id.webView).Url);
        }

        [Fact]
        public void AnonymousVotingLoadsTheVotingPage()
        {
            UpdateManager.ServerUrl = OneDay;
            UpdateManager.UpdateConference();
            var main = Launch(typeof(MainActivity));
            Tap(List(Resource.Id.flyout), 2);

            // With the one-day data the voting page opens straight away, with no p in its address.
            Assert.Equal(VotingPage + "&lang=en-US", main.FindViewById<WebView>(Resource.Id.webView).Url);
        }

        [Fact]
        public void RatingFallsBackToTheStoresWebPage()
        {
            UpdateManager.UpdateConference();
            var main = Launch(typeof(MainActivity));
            // Flyout entry 4 is the rating screen.
            Tap(List(Resource.Id.flyout), 4);
            main.FindViewById<Button>(Resource.Id.RateButton).PerformClick();

            // The rate button hands exactly one intent to another app, the store's web page for
            // the app.
            Assert.Equal("http://play.google.com/store/apps/details?id=com.example.pelrilix", Platform.HandedOut.Single().Data.ToString());
        }
    }
}
