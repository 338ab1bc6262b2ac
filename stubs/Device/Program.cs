// Stand-in for an Android device, doing the device's part and no more: it reads the app's
// manifest, starts its launcher activity on the platform stand-in (stubs/Android), and after each
// step prints the screen as text, numbering what can be tapped or typed into.
// Commands from standard input: tap N, type N TEXT, back. The end of input ends it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

// Starts the type whose ActivityAttribute has MainLauncher set, then reads commands until input
// ends or no activity is left. Tap and type act on targets, the views numbered in the last
// printout; Show renumbers them and prints only toasts and handed-out intents past its counts. A
// bad command prints the usage without a new printout.
var app = typeof(PelriLix.Android.Resource);
Platform.Start(app, Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
var launcher = app.Assembly.GetTypes().First(t => t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
new Context().StartActivity(new Intent(null, launcher));
var targets = new List<View>();
int toastsShown = 0, intentsShown = 0;
Show();
string line;
while (Platform.Activities.Count > 0 && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words[0] == "back")
            Platform.Activities.Last().Finish();
        else if (words[0] == "type")
            ((EditText)targets[int.Parse(words[1])]).Text = words[2];
        else if (words[0] == "tap")
            Tap(targets[int.Parse(words[1])]);
        else
            throw new FormatException();
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException || e is InvalidCastException)
    {
        Console.WriteLine("Commands: tap N, type N TEXT, back");
        continue;
    }
    Show();
}

void Tap(View view)
{
    if (view.Parent is ListView list && !view.Clickable)
    {
        var position = Enumerable.Range(0, list.ChildCount).First(i => list.GetChildAt(i) == view);
        list.PerformItemClick(view, position, position);
    }
    else
        view.PerformClick();
}

void Show()
{
    Platform.Pump(() => false, 1500);
    if (Platform.Activities.Count == 0)
    {
        Console.WriteLine("(the app has closed)");
        return;
    }
    targets.Clear();
    var activity = Platform.Activities.Last();
    Console.WriteLine("== " + activity.GetType().Name);
    Print(activity.ContentView, 0, 0);
    foreach (var toast in Platform.Toasts.Skip(toastsShown))
        Console.WriteLine("toast: " + toast);
    foreach (var intent in Platform.HandedOut.Skip(intentsShown))
        Console.WriteLine("handed to another app: " + intent);
    toastsShown = Platform.Toasts.Count;
    intentsShown = Platform.HandedOut.Count;
}

void Print(View view, int depth, int position)
{
    if (view.Visibility != ViewStates.Visible)
        return;
    var parts = new List<string>();
    var list = view.Parent as ListView;
    if (list != null)
        parts.Add("row");
    if (view.Clickable || view is EditText || (list != null && list.ItemsClickable && list.Adapter.IsEnabled(position)))
    {
        parts.Add("[" + targets.Count + "]");
        targets.Add(view);
    }
    if (view is EditText)
        parts.Add("text field:");
    if (view is TextView text && !string.IsNullOrEmpty(text.Text))
        parts.Add("\"" + text.Text + "\"");
    if (view is ImageView image && image.Drawable != null)
        parts.Add("image " + image.Drawable);
    if (view.Background != null)
        parts.Add("background " + view.Background);
    if (view is WebView web && web.Url != null)
        parts.Add("web page " + web.Url);
    if (parts.Count > 0)
        Console.WriteLine(new string(' ', depth * 2) + string.Join(" ", parts));
    if (view is ViewGroup group)
        for (int i = 0; i < group.ChildCount; i++)
            Print(group.GetChildAt(i), depth + 1, i);
}
