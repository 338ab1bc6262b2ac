/*
 * Shows the conference's voting page in a web view or, when voting needs a PIN that is not yet
 * stored, an activation form in its place. The form's button starts PIN validation on a background
 * thread through UpdateManager and subscribes HandleFinishedUpdate to UpdateFinished. That handler
 * unsubscribes, moves to the UI thread and, on success, detaches and reattaches the fragment, so
 * OnCreateView runs again and this time finds the stored PIN.
 */
using System;
using System.Threading;

using Android.App;
using Android.Net;
using Android.Webkit;
using Android.OS;
using Android.Views;
using Android.Widget;

using PelriLix.Core.BL.Managers;
using PelriLix.Core.BL;
using Android.Support.V4.App;
using Android.Views.InputMethods;
using Android.Content;

namespace PelriLix.Android.Screens
{
	public class ConferenceVoting : global::Android.Support.V4.App.Fragment
	{
		#region Overrides of Fragment

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// With no parent container the fragment returns no view at all.
			if (container == null)
			{
				return null;
			}

			// The web layout is always inflated first; the activation branch below replaces it,
			// and the web view set up here then goes unused.
			var view = inflater.Inflate(Resource.Layout.VotingWebLayout, container, false);

            var webView = view.FindViewById<WebView>(Resource.Id.webView);
            webView.SetWebChromeClient(new WebChromeClient());
            webView.Settings.AllowContentAccess = true;
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SaveFormData = true;
            webView.Settings.AllowFileAccessFromFileURLs = true;
            webView.Settings.AllowUniversalAccessFromFileURLs = true;
            // With caching off, each load fetches the page from the server instead of a stored
            // copy.
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.SetAppCacheEnabled(false);

            string urlToLoad;
            // The conference's voting mode picks the URL; for anonymous voting it is ConfURL
            // followed by "/Account/MySessionsPlain?isConferenceVoting=true&lang=en-US", with no
            // PIN.
            var conference = ConferenceManager.GetConferenceData();

            if (conference.IsVotingAnonymous)
            {
                urlToLoad = conference.ConfURL + "/Account/MySessionsPlain?isConferenceVoting=true" + "&lang=en-US";
            }
            else
            {
                // For named voting the stored PIN goes in the p parameter; a null PIN sends the
                // user to the activation form instead.
                var pin = ConferenceManager.GetVotingPIN();
                if (pin != null)
                {
                    urlToLoad = conference.ConfURL + "/Account/MySessionsPlain?isConferenceVoting=true" + "&p=" + pin + "&lang=en-US";
                }
                else
                {
                    // The activation form takes the place of the web layout, and its texts are
                    // filled from string resources.
                    view = inflater.Inflate(Resource.Layout.VotingActivationLayout, container, false);

                    var headerTextView = view.FindViewById<TextView>(Resource.Id.activationHeaderText);
                    headerTextView.SetText(Resource.String.ActivationHeader, TextView.BufferType.Normal);
                    var headerExplainTextView = view.FindViewById<TextView>(Resource.Id.activationHeaderExplain);
                    headerExplainTextView.SetText(Resource.String.ActivationHeaderExplain, TextView.BufferType.Normal);
                    var pinExplainTextView = view.FindViewById<TextView>(Resource.Id.activationInputPinExplain);
                    pinExplainTextView.SetText(Resource.String.ActivationInputPinExplain, TextView.BufferType.Normal);
                    var noPinTextView = view.FindViewById<TextView>(Resource.Id.activationNoPin);
                    noPinTextView.SetText(Resource.String.ActivationNoPin, TextView.BufferType.Normal);
                    var pinToValidate = view.FindViewById<EditText>(Resource.Id.activationInputPin);
                    var buttonGetPin = view.FindViewById<Button>(Resource.Id.activationGetPin);
                    buttonGetPin.Click += (sender, e) => 
                    {
                        //Tell the user to wait a little bit...
                        Toast.MakeText(container.Context, Resource.String.ActivationTryingPin, ToastLength.Short).Show();
                        //Close the soft keyboard
                        var inputManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                        inputManager.HideSoftInputFromWindow(pinToValidate.WindowToken, HideSoftInputFlags.None);
                        //Try to get the right PIN from the content updater; a second tap doesn't subscribe twice
                        UpdateManager.UpdateFinished -= HandleFinishedUpdate;
                        UpdateManager.UpdateFinished += HandleFinishedUpdate;
                        // Validation runs off the UI thread, and its outcome reaches the fragment
                        // only through the UpdateFinished event.
                        var thread = new Thread(() => UpdateManager.ValidateVotingPin(pinToValidate.Text));
                        thread.Start();
                    };

                    // Returning here keeps the web view from loading any URL before a PIN exists.
                    return view;
                }
            }

            webView.LoadUrl(urlToLoad);
			return view;
		}

        /// <summary>
        /// Handles the single UpdateFinished raised after a PIN check that the activation button
        /// started.
        /// </summary>
        void HandleFinishedUpdate(Object sender, UpdateFinishedEventArgs e)
        {
            // Unsubscribing keeps later updates from reaching this fragment once the
            // result has arrived.
            UpdateManager.UpdateFinished -= HandleFinishedUpdate;
            // A screen left before the check finished has no activity: the result is dropped.
            var activity = Activity;
            if (activity == null)
            {
                return;
            }
            // The toasts and the fragment transaction need the UI thread, and Activity is checked
            // again because the fragment may lose it between posting and running.
            activity.RunOnUiThread(() =>
                {
                    if (Activity == null)
                    {
                        return;
                    }
                    if (e.Success)
                    {
                        //The correct PIN was entered, show the result
                        Toast.MakeText(Activity, Resource.String.ActivationPINOk, ToastLength.Short).Show();
                        //We need to reload the view so the VotingPIN is loaded
                        var trans = this.Activity.SupportFragmentManager.BeginTransaction();
                        // Detaching and reattaching rebuilds the view, so OnCreateView runs again
                        // and GetVotingPIN now returns the validated PIN.
                        trans.Detach(this).Attach(this).Commit();
                    }
                    else
                    {//Tell the user something went wrong
                        // The activation form stays in place, so the user can correct the PIN and
                        // tap again, which subscribes the handler anew.
                        Toast.MakeText(Activity, Resource.String.ActivationPINError, ToastLength.Long).Show();
                    }
                });
        }

		#endregion
	}
}
