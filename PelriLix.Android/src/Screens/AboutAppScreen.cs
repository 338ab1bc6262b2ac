/*
 * Builds a static "about the app" screen as a support-library fragment. It inflates a layout,
 * labels its buttons and wires each click to an implicit Android intent that opens a web page, a
 * mail composer or the app's store listing. The plain link buttons share openWebURL, while the
 * rate button has its own fallback path. Three text views show short HTML-formatted descriptions.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using PelriLix.Core;
using Android.Content;
using Android.Net;

namespace PelriLix.Android.Screens
{
    public class AboutAppScreen : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (container == null)
            {
                // Currently in a layout without a container, so no reason to create our view.
                return null;
            }

            // attachToRoot is false because the fragment manager adds the returned view to
            // container itself; passing container still lets the layout's root parameters resolve.
            View view = inflater.Inflate(Resource.Layout.AboutAppScreen, container, false);

            // Read once here and captured by the rate-button handler below, so both store URIs
            // carry the installed package's own id.
            string packageName = Activity.ApplicationContext.PackageName;

            Button selveliaButton = view.FindViewById<Button>(Resource.Id.DevelopedByButton);
            selveliaButton.Text = "Example Software Ltd.";
            selveliaButton.Click += delegate { openWebURL("http://www.developer.example"); };

            Button cnatButton = view.FindViewById<Button>(Resource.Id.PoweredByButton);
            cnatButton.Text = "Conference@Net";
            cnatButton.Click += delegate { openWebURL("http://platform.example/"); };


            Button emailButton = view.FindViewById<Button>(Resource.Id.EmailButton);
            emailButton.Text = "Email feedback/suggestions";
            emailButton.Click += delegate
            {
                // Only the subject is encoded, so spaces in the app name cannot break the mailto
                // URI; ActionSendto with a mailto data URI narrows the chooser to apps that handle
                // mail.
                var uri = Uri.Parse("mailto:helpdesk@developer.example?subject=" + Uri.Encode("Feedback from " + GetString(Resource.String.ApplicationName) + " Android app"));
                var intent = new Intent(Intent.ActionSendto);
                intent.SetData(uri);
                StartActivity(Intent.CreateChooser(intent, "Send Email"));
            };

            Button rateButton = view.FindViewById<Button>(Resource.Id.RateButton);
            rateButton.Text = "Rate&Review this app";
            rateButton.Click += delegate
            {
                // The market scheme opens a store app directly; on a device with no handler for
                // it, StartActivity throws, and the catch below opens the web store page for the
                // same package instead.
                var uri = Uri.Parse("market://details?id=" + packageName);
                var intent = new Intent(Intent.ActionView, uri);

                try
                {
                    StartActivity(intent);
                }
                catch (ActivityNotFoundException)
                {
                    StartActivity(new
                        Intent(Intent.ActionView, Uri.Parse("http://play.google.com/store/apps/details?id=" + packageName)));
                }
            };

            TextView confWebInfo = view.FindViewById<TextView>(Resource.Id.ConfWebTextView);
            // FromHtml turns the b tags into bold spans; BufferType.Normal stores the styled text
            // as a plain, non-editable buffer.
            confWebInfo.SetText(Html.FromHtml("<b>C@N Web</b> - web content, attendee registration and processing"),
                TextView.BufferType.Normal);

            TextView confMobileInfo = view.FindViewById<TextView>(Resource.Id.ConfMobileTextView);
            confMobileInfo.SetText(
                Html.FromHtml("<b>C@N Mobile</b> - mobile applications for Windows Phone, Android, iOS"),
                TextView.BufferType.Normal);

            TextView confMotionInfo = view.FindViewById<TextView>(Resource.Id.ConfMotionTextView);
            confMotionInfo.SetText(
                Html.FromHtml("<b>C@N Motion</b> - multimedia interactive kiosk powered by Kinect©"),
                TextView.BufferType.Normal);


            return view;
        }

        /// <summary>
        /// Throws ActivityNotFoundException if nothing handles the URL.
        /// </summary>
        public void openWebURL(string inURL)
        {
            // The URL is passed unchanged to whichever activity can view it, for example a browser
            // for an http link.
            var uri = Uri.Parse(inURL);
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

    }
}
