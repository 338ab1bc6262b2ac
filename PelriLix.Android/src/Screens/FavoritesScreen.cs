/*
 * Lists the user's favourite sessions in a fragment, rebuilding the list adapter each time the
 * fragment resumes and keeping the scroll position across pauses. OnCreateView only looks up the
 * list view, OnPause records the position, and OnResume reloads the data and then restores it, so
 * OnCreateView must run before either.
 */
using System.Collections.Generic;
using PelriLix.Android.Adapters;
using PelriLix.Core.BL;
using PelriLix.Core.BL.Managers;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using PelriLix;

namespace PelriLix.Android.Screens
{
    public class FavoritesScreen : Fragment
    {
        protected FavoritesListAdapter favoritesListAdapter = null;
        protected IList<Favorite> favorites = null;
        protected IList<Session> sessions = null;
        protected ListView favoritesListView;

        /// <summary>
        /// index is the adapter position of the first visible row and top is its pixel offset from
        /// the list's top edge; both start at 0, so the first resume shows the list from its start.
        /// </summary>
        private int index;
        private int top;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (container == null)
            {
                // Currently in a layout without a container, so no reason to create our view.
                return null;
            }

            View view = inflater.Inflate(Resource.Layout.FavoritesScreen, container, false);
            this.favoritesListView = view.FindViewById<ListView>(Resource.Id.FavoritesList);

            return view;
        }


        public override void OnPause()
        {
            base.OnPause();
            //save position when focus lost
            index = favoritesListView.FirstVisiblePosition;
            View v = favoritesListView.GetChildAt(0);
            // A row scrolled partly off screen has a negative Top, for example -12 px; when the
            // list has no child rows, 0 is stored.
            top = (v == null) ? 0 : v.Top;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Favourites are re-read on every resume so changes made elsewhere show up, while
            // sessions are fetched once and reused as long as the list is non-empty.
            this.favorites = FavoritesManager.GetFavorites();

            if (this.favorites.Count >= 0)
            {
                if (sessions == null || sessions.Count == 0)
                    this.sessions = SessionManager.GetSessions();

                // A new adapter is built from the current lists on each resume; the saved index
                // and top are then applied, placing row index top pixels from the list's top edge.
                this.favoritesListAdapter = new FavoritesListAdapter(this.Activity, this.favorites, this.sessions);
                this.favoritesListView.Adapter = this.favoritesListAdapter;
            }

            //set position upon focus gained
            favoritesListView.SetSelectionFromTop(index, top);
        }

    }
}
