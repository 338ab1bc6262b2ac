/*
 * Shared setup for the app tests: two stub conference servers, one per data file, start on free
 * loopback ports once for the whole run, and each test's constructor resets the culture, points
 * the database at a new temp file, restores the two-day server and restarts the platform with the
 * app's manifest. Tests run one at a time, since all of this is static state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using PelriLix.Core.BL.Managers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelriLix.Tests
{
    /// <summary>
    /// Each test gets its own database and a fresh stand-in device, pointed at the stub server.
    /// </summary>
    public abstract class AppTest
    {
        protected static readonly string TwoDays = Serve("conference.xml");
        protected static readonly string OneDay = Serve("one-day.xml");

        protected AppTest()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Database.DatabasePath = Path.GetTempFileName();
            UpdateManager.ServerUrl = TwoDays;
            Platform.Start(typeof(PelriLix.Android.Resource), Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
        }

        protected static Activity Top => Platform.Activities.Last();

        /// <summary>
        /// Port 0 lets the system pick a free port; the probe is stopped so the caller can bind
        /// that port itself.
        /// </summary>
        protected static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string Serve(string dataFile)
        {
            var port = FreePort();
            ConferenceServer.Start(port, Path.Combine(AppContext.BaseDirectory, dataFile));
            return "http://127.0.0.1:" + port;
        }

        /// <summary>
        /// The SessionID extra is always set, 0 unless given.
        /// </summary>
        protected static Activity Launch(Type activity, int sessionID = 0)
        {
            new Context().StartActivity(new Intent(null, activity).PutExtra("SessionID", sessionID));
            return Top;
        }

        protected static ListView List(int id) => Top.FindViewById<ListView>(id);

        protected static void Tap(ListView list, int position) => list.PerformItemClick(list.GetChildAt(position), position, position);

        protected static string[] Texts(View row, params int[] ids) => ids.Select(id => row.FindViewById<TextView>(id).Text).ToArray();
    }
}
