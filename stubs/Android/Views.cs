// Stand-in for the Android platform: views, widgets, the layout inflater and toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace Android.Views
{
    /// <summary>
    /// Keeps views as a plain in-memory tree with nothing drawn or measured: layouts come straight
    /// from the app's layout XML, a ListView builds every row at once, and fragment transactions
    /// run inside Commit.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        private EventHandler click;

        public interface IOnClickListener
        {
        }

        public int Id { get; set; }
        public Context Context { get; internal set; }
        public ViewGroup Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        /// <summary>
        /// Top is always 0 and WindowToken always null here, where Android gives the view's
        /// position in its parent and the token of the window it is attached to.
        /// </summary>
        public int Top => 0;
        public IBinder WindowToken => null;
        public Drawable Background { get; private set; }

        public event EventHandler Click
        {
            add { click += value; Clickable = true; }
            remove { click -= value; }
        }

        /// <summary>
        /// The listener is ignored and never called; only the Click handlers are dropped, whereas
        /// on Android the listener would run on each click and make the view clickable.
        /// </summary>
        public void SetOnClickListener(IOnClickListener listener)
        {
            click = null;
        }

        public bool PerformClick()
        {
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new Drawable(color.ToString());
        }

        public void SetBackgroundResource(int resid)
        {
            Background = new Drawable(Platform.ResourceName("Drawable", resid));
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index < children.Count ? children[index] : null;

        /// <summary>
        /// A child that already has a parent is added again and its Parent overwritten, where
        /// Android throws.
        /// </summary>
        public void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View view)
        {
            children.Remove(view);
            view.Parent = null;
        }

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    /// <summary>
    /// Builds views from the app's layout files by element name, taking ids from android:id and
    /// texts from android:text="@string/..." through the app's Resource class.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        private readonly Context context;

        public LayoutInflater(Context context)
        {
            this.context = context;
        }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(Platform.Layout(resource).Root);
            // Asked to attach to a null root this throws, where Android returns the inflated view;
            // a root passed with attachToRoot false is ignored, whereas Android takes layout
            // parameters from it.
            if (!attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        private View Build(XElement element)
        {
            var name = element.Name.LocalName;
            var type = name.Contains('.')
                ? Type.GetType(string.Join(".", name.Split('.').Select(s => char.ToUpper(s[0]) + s.Substring(1))))
                : new[] { "Android.Widget.", "Android.Webkit.", "Android.Views." }.Select(p => Type.GetType(p + name)).First(t => t != null);
            var view = (View)Activator.CreateInstance(type);
            view.Context = context;
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = Platform.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            // Only android:id and android:text are read; a literal text with no slash is still
            // looked up as a string resource name, where Android shows it as written.
            var text = (string)element.Attribute(android + "text");
            if (text != null)
                ((Android.Widget.TextView)view).Text = context.GetString(Platform.ResourceId("String", text.Substring(text.IndexOf('/') + 1)));
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }

    /// <summary>
    /// There is no soft keyboard here to hide.
    /// </summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
    }
}

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool AreAllItemsEnabled() => true;

        public virtual bool IsEnabled(int position) => true;
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    /// <summary>
    /// Shows each item's text in the given layout, whose root is a TextView.
    /// </summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        private readonly Context context;
        private readonly int resource;
        private readonly IList<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            resource = textViewResourceId;
            this.objects = objects;
        }

        public override T this[int position] => objects[position];

        public override int Count => objects.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? new LayoutInflater(context).Inflate(resource, parent, false));
            view.Text = objects[position].ToString();
            return view;
        }
    }

    public class TextView : View
    {
        public enum BufferType
        {
            Normal
        }

        public string Text { get; set; } = "";

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            Text = text.ToString();
        }

        public void SetText(int resid, BufferType type)
        {
            Text = Context.GetString(resid);
        }
    }

    public class Button : TextView
    {
        public Button()
        {
            Clickable = true;
        }
    }

    public class EditText : TextView
    {
    }

    public class ImageView : View
    {
        public Drawable Drawable { get; private set; }

        public void SetImageResource(int resId)
        {
            Drawable = new Drawable(Platform.ResourceName("Drawable", resId));
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }
    }

    public class LinearLayout : ViewGroup
    {
    }

    public class RelativeLayout : ViewGroup
    {
    }

    public class FrameLayout : ViewGroup
    {
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public int Position { get; set; }
        }
    }

    /// <summary>
    /// Shows every row of its adapter, handing the row that stood at a position back to the adapter
    /// for reuse when a new adapter is set.
    /// </summary>
    public class ListView : AdapterView
    {
        private BaseAdapter adapter;

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public int FirstVisiblePosition { get; private set; }

        /// <summary>
        /// Not part of Android: whether tapping a row does anything, for the device to show.
        /// </summary>
        public bool ItemsClickable => ItemClick != null;

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                var old = Enumerable.Range(0, ChildCount).Select(GetChildAt).ToList();
                old.ForEach(RemoveView);
                adapter = value;
                for (int i = 0; i < adapter.Count; i++)
                    AddView(adapter.GetView(i, i < old.Count ? old[i] : null, this));
            }
        }

        /// <summary>
        /// Only records the position and ignores y, where Android scrolls that row to y pixels from
        /// the top.
        /// </summary>
        public void SetSelectionFromTop(int position, int y)
        {
            FirstVisiblePosition = position;
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
            return ItemClick != null;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    /// <summary>
    /// Shown toasts are kept in Platform.Toasts for whoever shows the screen.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        private string text;

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast { text = context.GetString(resId) };

        public void Show()
        {
            Platform.Toasts.Add(text);
        }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public View View { get; internal set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public string GetString(int resId) => Activity.GetString(resId);

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentActivity : Activity
    {
        public FragmentActivity()
        {
            SupportFragmentManager = new FragmentManager(this);
        }

        public FragmentManager SupportFragmentManager { get; }

        internal override void Resume()
        {
            base.Resume();
            SupportFragmentManager.Shown.ForEach(f => f.OnResume());
        }

        internal override void Pause()
        {
            SupportFragmentManager.Shown.ForEach(f => f.OnPause());
            base.Pause();
        }
    }

    /// <summary>
    /// Creates, detaches and attaches each fragment's view in its container, running its lifecycle.
    /// </summary>
    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity activity;
        private readonly Dictionary<Fragment, int> containers = new Dictionary<Fragment, int>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        internal List<Fragment> Shown => containers.Keys.Where(f => f.View != null).ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void Replace(int containerViewId, Fragment fragment)
        {
            foreach (var old in containers.Where(c => c.Value == containerViewId).Select(c => c.Key).ToList())
            {
                Detach(old);
                containers.Remove(old);
                old.Activity = null;
            }
            containers[fragment] = containerViewId;
            fragment.Activity = activity;
            Attach(fragment);
        }

        internal void Detach(Fragment fragment)
        {
            if (activity.IsResumed)
                fragment.OnPause();
            fragment.View.Parent.RemoveView(fragment.View);
            fragment.View = null;
        }

        internal void Attach(Fragment fragment)
        {
            var container = activity.FindViewById<ViewGroup>(containers[fragment]);
            fragment.View = fragment.OnCreateView(activity.LayoutInflater, container, null);
            container.AddView(fragment.View);
            if (activity.IsResumed)
                fragment.OnResume();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager manager;
        private readonly List<Action> steps = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            steps.Add(() => manager.Replace(containerViewId, fragment));
            return this;
        }

        public FragmentTransaction Detach(Fragment fragment)
        {
            steps.Add(() => manager.Detach(fragment));
            return this;
        }

        public FragmentTransaction Attach(Fragment fragment)
        {
            steps.Add(() => manager.Attach(fragment));
            return this;
        }

        /// <summary>
        /// Runs each step at once and returns 0; Android schedules the transaction on the main
        /// thread and returns a back-stack id, or a negative number without one.
        /// </summary>
        public int Commit()
        {
            steps.ForEach(step => step());
            return 0;
        }
    }
}
