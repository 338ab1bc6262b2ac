using System.Collections.Generic;
using System.Linq;
using PelriLix.Core.BL.API1;

namespace PelriLix.Core.BL.Managers
{
    public static class SessionManager
    {
        public static IList<Session> GetSessions()
        {
            return Database.Run(db => db.Table<Session>().ToList());
        }

        public static Session GetSession(int id)
        {
            return Database.Run(db => db.Table<Session>().Where(s => s.ID == id).FirstOrDefault());
        }

        public static IList<Speaker> GetSpeakers(int sessionID)
        {
            return Database.Run(db => db.Query<Speaker>(
                "select Speaker.* from Speaker join SessionSpeaker on SessionSpeaker.SpeakerID = Speaker.ID where SessionSpeaker.SessionID = ?", sessionID));
        }

        /// <summary>
        /// With several days, one group per day in date order, headed by the weekday's name; with
        /// one day, one group per track. Each group's sessions are in start order.
        /// </summary>
        public static IList<SessionGroup> GetGroupedSessions()
        {
            var sessions = GetSessions().OrderBy(s => s.StartDateTime);
            if (ConferenceManager.GetConferenceIsMultipleDays())
                return sessions.GroupBy(s => s.StartDateTime.Date)
                    .Select(g => new SessionGroup { GroupHeader = g.Key.ToString("dddd"), Sessions = g.ToList() }).ToList();
            return sessions.GroupBy(s => s.TrackName)
                .Select(g => new SessionGroup { GroupHeader = g.Key, Sessions = g.ToList() }).ToList();
        }
    }
}
