using System.Linq;
using PelriLix.Core.BL.API1;

namespace PelriLix.Core.BL.Managers
{
    public static class ConferenceManager
    {
        /// <summary>
        /// Null until the feed has been stored.
        /// </summary>
        public static Conference GetConferenceData()
        {
            return Database.Run(db => db.Table<Conference>().FirstOrDefault());
        }

        public static bool GetConferenceIsMultipleDays()
        {
            return SessionManager.GetSessions().Select(s => s.StartDateTime.Date).Distinct().Count() > 1;
        }

        /// <summary>
        /// The voting code the server accepted, or null before one was.
        /// </summary>
        public static string GetVotingPIN()
        {
            return Database.Run(db => db.Table<VotingPin>().FirstOrDefault()?.PIN);
        }
    }
}
