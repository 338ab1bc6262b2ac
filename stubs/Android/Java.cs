// Stand-in for the Android platform (Mono.Android and the Android Support v4 library), which isn't
// on these machines: the real namespaces and member shapes, only the members that the app calls,
// with plain behaviour that the stand-in device (Android.App.Platform) runs.
namespace Java.Lang
{
    public class Object
    {
        private readonly object value;

        public Object()
        {
        }

        private Object(object value)
        {
            this.value = value;
        }

        public static implicit operator Object(int value) => new Object(value);

        public static implicit operator Object(string value) => new Object(value);

        public static explicit operator int(Object value) => (int)value.value;

        public static explicit operator string(Object value) => value?.value as string;
    }

    public interface ICharSequence
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private string uriString;

        public static Uri Parse(string uriString) => new Uri { uriString = uriString };

        public static string Encode(string s) => System.Uri.EscapeDataString(s);

        public string Scheme => uriString.Contains(':') ? uriString.Substring(0, uriString.IndexOf(':')) : null;

        public override string ToString() => uriString;
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    /// <summary>
    /// Keeps the text without its tags; spans aren't modelled.
    /// </summary>
    public static class Html
    {
        public static ISpanned FromHtml(string source) => new Spanned { text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(source, "<[^>]*>", "")) };

        private class Spanned : Java.Lang.Object, ISpanned
        {
            public string text;

            public override string ToString() => text;
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        private uint argb;

        public static Color Transparent => new Color();

        /// <summary>
        /// Takes #RRGGBB and #AARRGGBB; colour names aren't known here.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            if (!colorString.StartsWith("#"))
                throw new System.ArgumentException("Unknown color: " + colorString);
            var value = System.Convert.ToUInt32(colorString.Substring(1), 16);
            return new Color { argb = colorString.Length == 7 ? value | 0xFF000000 : value };
        }

        public override string ToString() => "#" + argb.ToString("X8");
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>
    /// A drawable here only knows what it shows: a resource's name, a colour or an image's source.
    /// </summary>
    public class Drawable : Java.Lang.Object
    {
        public Drawable(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static Drawable CreateFromStream(System.IO.Stream stream, string srcName)
        {
            stream.CopyTo(System.IO.Stream.Null);
            return new Drawable(srcName);
        }

        public override string ToString() => Name;
    }
}

namespace Android.Webkit
{
    public enum CacheModes
    {
        NoCache = 2
    }

    public class WebChromeClient : Java.Lang.Object
    {
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool AllowContentAccess { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool SaveFormData { get; set; }
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public CacheModes CacheMode { get; set; }

        public void SetAppCacheEnabled(bool flag)
        {
        }
    }

    /// <summary>
    /// Keeps the address it was told to load and fetches nothing.
    /// </summary>
    public class WebView : Android.Views.ViewGroup
    {
        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public void SetWebChromeClient(WebChromeClient client)
        {
        }

        public void LoadUrl(string url)
        {
            Url = url;
        }
    }
}
