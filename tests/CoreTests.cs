/*
 * Checks the data layer against the stub servers: how a downloaded feed is stored and grouped, how
 * a one-day feed is grouped and shown by track, and that failing requests are reported through
 * UpdateFinished without changing stored data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using PelriLix.Android;
using PelriLix.Core.BL;
using PelriLix.Core.BL.Managers;
using Xunit;

namespace PelriLix.Tests
{
    public class CoreTests : AppTest
    {
        [Fact]
        public void FeedIsStoredByDayAndReplacedWithFavouritesKept()
        {
            UpdateManager.UpdateConference();
            FavoritesManager.AddFavoriteSession(new Favorite { SessionID = 4 });
            // The second update replaces the stored feed; the favourite made in between must
            // survive it.
            UpdateManager.UpdateConference();

            var groups = SessionManager.GetGroupedSessions();
            Assert.Equal(new[] { "Monday", "Tuesday" }, groups.Select(g => g.GroupHeader));
            Assert.Equal(new[] { 1, 2, 3 }, groups[0].Sessions.Select(s => s.SessionID));
            // A session's speakers are joined with a comma and a space.
            Assert.Equal("John Doe, Maria Garcia", groups[1].Sessions.Single(s => s.SessionID == 4).SessionSpeakers);
            Assert.True(FavoritesManager.IsFavorite(4));
            Assert.False(FavoritesManager.IsFavorite(5));
        }

        [Fact]
        public void OneDayConferenceIsGroupedByTrackWithColourBars()
        {
            UpdateManager.ServerUrl = OneDay;
            UpdateManager.UpdateConference();
            Launch(typeof(MainActivity));

            // With a single day, groups are tracks; the second group holds sessions 3 and 1 in
            // that order, and the rows show the track names.
            Assert.Equal(new[] { 3, 1 }, SessionManager.GetGroupedSessions()[1].Sessions.Select(s => s.SessionID));
            var days = List(Resource.Id.DayList);
            Assert.Equal(new[] { "Web", "Mobile" }, new[] { 0, 1 }.Select(i => Texts(days.GetChildAt(i), Resource.Id.session_row_timeslot)[0]));
            var row = days.GetChildAt(1);
            Assert.Equal("#FFFF8C00", row.FindViewById<ImageView>(Resource.Id.row_track_indicator).Background.Name);
            // Track rows carry a colour bar and hide the month, which day rows show.
            Assert.Equal(ViewStates.Gone, row.FindViewById<TextView>(Resource.Id.row_month).Visibility);
        }

        [Fact]
        public void ServerFailuresAreReportedAndChangeNothing()
        {
            var results = new List<bool>();
            EventHandler<UpdateFinishedEventArgs> handler = (sender, e) => results.Add(e.Success);
            UpdateManager.UpdateFinished += handler;
            try
            {
                UpdateManager.UpdateConference();
                // Any path under /photos/ gets the blank PNG, so this update gets no feed and
                // fails.
                UpdateManager.ServerUrl = TwoDays + "/photos";
                UpdateManager.UpdateConference();
                // A port just found free has no listener, so the connection fails.
                UpdateManager.ServerUrl = "http://127.0.0.1:" + FreePort();
                UpdateManager.UpdateConference();
                // The code check also reports through UpdateFinished, here failing for lack of a
                // server.
                UpdateManager.ValidateVotingPin("2468");
            }
            finally
            {
                UpdateManager.UpdateFinished -= handler;
            }

            Assert.Equal(new[] { true, false, false, false }, results);
            // The six sessions from the first update are still there and no voting code was saved.
            Assert.Equal(6, SessionManager.GetSessions().Count);
            Assert.Null(ConferenceManager.GetVotingPIN());
        }
    }
}
