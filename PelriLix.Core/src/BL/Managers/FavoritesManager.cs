/*
 * Stores favourites as rows keyed by session ID, and each call is a single job through
 * Database.Run.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelriLix.Core.BL.Managers
{
    public static class FavoritesManager
    {
        public static IList<Favorite> GetFavorites()
        {
            return Database.Run(db => db.Table<Favorite>().ToList());
        }

        public static bool IsFavorite(int sessionID)
        {
            // Find looks the row up by its primary key, SessionID.
            return Database.Run(db => db.Find<Favorite>(sessionID) != null);
        }

        public static void AddFavoriteSession(Favorite favorite)
        {
            // InsertOrReplace keeps one row per session even when the same session is added twice.
            Database.Run(db => db.InsertOrReplace(favorite));
        }

        public static void RemoveFavoriteSession(int sessionID)
        {
            // Deleting a session that isn't a favourite removes nothing.
            Database.Run(db => db.Delete<Favorite>(sessionID));
        }
    }
}
