/*
 * Keeps one process-wide cache of drawables keyed by URI and runs at most one download per URI at
 * a time. A caller gets a cached image at once. Otherwise it gets null and, if the download
 * succeeds, an UpdatedImage callback later on a thread-pool thread. ImageWrapper is one such
 * caller, and it moves the result back to the UI thread. One lock on the cache dictionary guards
 * both dictionaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Graphics.Drawables;

namespace MonoTouch.Dialog.Utilities
{
    /// <summary>
    /// Fetches images in the background and keeps them; whoever asked is told when one arrives.
    /// </summary>
    public static class ImageLoader
    {
        private static readonly HttpClient client = new HttpClient();
        /// <summary>
        /// Nothing is evicted except by Purge.
        /// </summary>
        private static readonly Dictionary<Uri, Drawable> cache = new Dictionary<Uri, Drawable>();
        /// <summary>
        /// A URI is a key here only while its download runs. Its list collects every requester, so
        /// one fetch serves them all.
        /// </summary>
        private static readonly Dictionary<Uri, List<IImageUpdated>> pending = new Dictionary<Uri, List<IImageUpdated>>();

        /// <summary>
        /// Returns the cached image, or null while it is fetched; notify hears when it arrives.
        /// </summary>
        public static Drawable DefaultRequestImage(Uri uri, IImageUpdated notify)
        {
            // The check and the registration share one lock. Two callers asking for the same URI
            // at once therefore can't both start a download.
            lock (cache)
            {
                if (cache.TryGetValue(uri, out var image))
                    return image;
                if (pending.TryGetValue(uri, out var waiting))
                {
                    // The list isn't de-duplicated, so a notifier that asks twice is called twice.
                    waiting.Add(notify);
                    return null;
                }
                pending[uri] = new List<IImageUpdated> { notify };
            }
            // The fetch starts outside the lock, so lookups for other URIs aren't held up by the
            // network.
            Task.Run(async () =>
            {
                Drawable image = null;
                try
                {
                    image = Drawable.CreateFromStream(new MemoryStream(await client.GetByteArrayAsync(uri)), uri.ToString());
                }
                catch (HttpRequestException)
                {
                }
                List<IImageUpdated> waiting;
                lock (cache)
                {
                    // Removing the entry under the same lock means a request that comes in after
                    // this point hits the cache if the download succeeded. If it failed, that
                    // request starts a new download.
                    waiting = pending[uri];
                    pending.Remove(uri);
                    if (image != null)
                        cache[uri] = image;
                }
                // On failure the waiting callers are never called back and keep what they show.
                // Callbacks run outside the lock.
                if (image != null)
                    waiting.ForEach(w => w.UpdatedImage(uri));
            });
            // A new request always returns null here, before its download has finished.
            return null;
        }

        public static void Purge()
        {
            // Only stored images are dropped. Downloads already running still finish and add their
            // images again.
            lock (cache)
                cache.Clear();
        }
    }
}
