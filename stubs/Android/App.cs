// Stand-in for the Android platform: activities, contexts, intents and resources.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.App
{
    /// <summary>
    /// Not part of Android: the stand-in device's state. The device host and the tests start it with
    /// the app's Resource class and manifest, then read its activities, toasts and the intents that
    /// were handed to other apps.
    /// </summary>
    public static class Platform
    {
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Intent> HandedOut = new List<Intent>();
        public static readonly List<string> Toasts = new List<string>();
        public static string PackageName { get; private set; }
        private static string resourcesPath;
        private static Type resourceClass;
        private static Thread uiThread;
        private static readonly BlockingCollection<Action> uiQueue = new BlockingCollection<Action>();

        /// <summary>
        /// The calling thread becomes the UI thread; the resources are read from beside the manifest.
        /// </summary>
        public static void Start(Type appResourceClass, string manifest)
        {
            resourceClass = appResourceClass;
            PackageName = (string)XDocument.Load(manifest).Root.Attribute("package");
            resourcesPath = Path.Combine(Path.GetDirectoryName(manifest), "..", "Resources");
            Activities.Clear();
            HandedOut.Clear();
            Toasts.Clear();
            uiThread = Thread.CurrentThread;
            while (uiQueue.TryTake(out _))
            {
            }
        }

        /// <summary>
        /// Runs the work posted to the UI thread until done() holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!done())
            {
                var left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                    return false;
                if (uiQueue.TryTake(out var action, left))
                    action();
            }
            return true;
        }

        public static string ResourceName(string kind, int id) => resourceClass.GetNestedType(kind).GetFields().First(f => (int)f.GetValue(null) == id).Name;

        internal static int ResourceId(string kind, string name) => (int)resourceClass.GetNestedType(kind).GetField(name).GetValue(null);

        internal static XDocument Layout(int id) => XDocument.Load(Path.Combine(resourcesPath, "layout", ResourceName("Layout", id).ToLowerInvariant() + ".xml"));

        internal static XElement Value(string kind, string tag, int id) => Directory.GetFiles(Path.Combine(resourcesPath, "values"))
            .SelectMany(f => XDocument.Load(f).Root.Elements(tag)).First(e => (string)e.Attribute("name") == ResourceName(kind, id));

        internal static void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == uiThread)
                action();
            else
                uiQueue.Add(action);
        }

        internal static void Launch(Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.LastOrDefault()?.Pause();
            Activities.Add(activity);
            activity.OnCreate(null);
            activity.Resume();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        /// <summary>
        /// Not part of Android: the view that SetContentView made, for the device to show.
        /// </summary>
        public View ContentView { get; private set; }

        internal bool IsResumed { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnPause()
        {
        }

        public void SetContentView(int layoutResID)
        {
            ContentView = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View => ContentView.FindViewById<T>(id);

        public void RunOnUiThread(Action action) => Platform.RunOnUiThread(action);

        /// <summary>
        /// Finish here pauses, removes and resumes activities synchronously. Android finishes an
        /// activity later, with the lifecycle callbacks coming afterwards.
        /// </summary>
        public void Finish()
        {
            Pause();
            Platform.Activities.Remove(this);
            Platform.Activities.LastOrDefault()?.Resume();
        }

        internal virtual void Resume()
        {
            IsResumed = true;
            OnResume();
        }

        internal virtual void Pause()
        {
            IsResumed = false;
            OnPause();
        }
    }
}

namespace Android.Content
{
    using Android.App;

    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        /// <summary>
        /// In this stub the application context is the activity itself; on Android it is the
        /// Application object.
        /// </summary>
        public Context ApplicationContext => this;

        public string PackageName => Platform.PackageName;

        public Resources Resources => new Resources();

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// Any service name other than input_method gives null in this stub, whereas Android
        /// provides many system services.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == InputMethodService ? new InputMethodManager() : null;

        /// <summary>
        /// Starts the intent's activity, or hands an http, https or mailto intent (or a chooser of
        /// one) to another app; no app here takes any other scheme.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            // This stub launches a component synchronously and opens a chooser's target directly,
            // with no dialog. An intent that isn't http, https or mailto throws, whereas Android
            // resolves such intents against installed apps.
            var target = intent.Target ?? intent;
            if (target.Component != null)
                Platform.Launch(target);
            else if (new[] { "http", "https", "mailto" }.Contains(target.Data?.Scheme))
                Platform.HandedOut.Add(target);
            else
                throw new ActivityNotFoundException();
        }
    }

    public class ActivityNotFoundException : Exception
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSendto = "android.intent.action.SENDTO";
        private readonly Dictionary<string, int> extras = new Dictionary<string, int>();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action, Android.Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; private set; }
        public Type Component { get; }
        internal Intent Target { get; private set; }

        /// <summary>
        /// The chooser's title is ignored in this stub.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => new Intent("android.intent.action.CHOOSER") { Target = target };

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var value) ? value : defaultValue;

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public override string ToString() => Action + " " + Data;
    }
}

namespace Android.Content.Res
{
    using Android.App;

    /// <summary>
    /// Reads the app's Resources/values files.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        /// <summary>
        /// An unknown ID throws InvalidOperationException from LINQ's First in this stub, where
        /// Android throws Resources.NotFoundException.
        /// </summary>
        public string GetString(int id) => Platform.Value("String", "string", id).Value;

        public string[] GetStringArray(int id) => Platform.Value("Array", "string-array", id).Elements("item").Select(e => e.Value).ToArray();
    }
}
