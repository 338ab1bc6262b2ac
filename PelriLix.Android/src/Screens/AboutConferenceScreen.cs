/*
 * Shows the conference's about screen as a fragment. After inflating its layout, it sets the
 * button labels and hooks each button to open a fixed web page through openWebURL. The email
 * button instead opens a mail chooser with a prefilled subject. No state is kept between calls,
 * and everything is built anew on each OnCreateView.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace PelriLix.Android.Screens
{
    public class AboutConferenceScreen : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (container == null)
            {
                // Currently in a layout without a container, so no reason to create our view.
                return null;
            }

            // Not attached here; the fragment manager attaches the returned view to container.
            View view = inflater.Inflate(Resource.Layout.AboutConferenceScreen, container, false);

            Button selveliaButton = view.FindViewById<Button>(Resource.Id.DevelopedByButton);
            selveliaButton.Text = "Example Software Ltd.";
            selveliaButton.Click += delegate { openWebURL("http://www.developer.example"); };

            Button webBtn = view.FindViewById<Button>(Resource.Id.WebButton);
            webBtn.Text = "Web";
            webBtn.Click += delegate { openWebURL("http://conference.example/"); };

            Button registrationButton = view.FindViewById<Button>(Resource.Id.RegistrationButton);
            registrationButton.Text = "Registration";
            registrationButton.Click += delegate { openWebURL("http://conference.example/Registration"); };

            Button locationBtn = view.FindViewById<Button>(Resource.Id.LocationButton);
            locationBtn.Text = "Location";
            locationBtn.Click +=
                delegate { openWebURL("http://conference.example/Home/Location"); };

            Button facebookBtn = view.FindViewById<Button>(Resource.Id.FacebookButton);
            facebookBtn.Text = "Facebook page";
            facebookBtn.Click +=
                delegate { openWebURL("https://www.facebook.com/pages/Example-conference/000000000000000"); };

            Button emailButton = view.FindViewById<Button>(Resource.Id.EmailButton);
            emailButton.Text = "Email Conference Team";
            emailButton.Click += delegate
            {
                // The subject is built from the ApplicationName string resource and URL-encoded so
                // it survives inside the mailto URI.
                var uri = Uri.Parse("mailto:team@conference.example?subject=" + Uri.Encode("Feedback from " + GetString(Resource.String.ApplicationName) + " Android app"));
                var intent = new Intent(Intent.ActionSendto);
                intent.SetData(uri);
                StartActivity(Intent.CreateChooser(intent, "Send Email"));
            };

            return view;
        }

        /// <summary>
        /// No fallback is tried here: if no installed activity can view the URL, StartActivity
        /// throws ActivityNotFoundException out of the click handler that called this.
        /// </summary>
        public void openWebURL(string inURL)
        {
            var uri = Uri.Parse(inURL);
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }
    }
}
