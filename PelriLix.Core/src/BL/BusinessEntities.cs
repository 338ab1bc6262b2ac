using System;
using System.Collections.Generic;
using SQLite;
using PelriLix.Core.BL.API1;

namespace PelriLix.Core.BL
{
    public abstract class BusinessEntityBase
    {
    }

    public class Favorite : BusinessEntityBase
    {
        [PrimaryKey]
        public int SessionID { get; set; }
    }

    /// <summary>
    /// The voting code that the server accepted; at most one row.
    /// </summary>
    public class VotingPin : BusinessEntityBase
    {
        public string PIN { get; set; }
    }

    /// <summary>
    /// A day's or a track's sessions, in start order.
    /// </summary>
    public class SessionGroup
    {
        public string GroupHeader { get; set; }
        public IList<Session> Sessions { get; set; }
    }

    public class SessionTimeslot
    {
        public SessionTimeslot(string timeslot, IEnumerable<Session> sessions)
        {
            Timeslot = timeslot;
            Sessions = sessions;
        }

        public string Timeslot { get; set; }
        public IEnumerable<Session> Sessions { get; set; }
    }

    public class UpdateFinishedEventArgs : EventArgs
    {
        public bool Success { get; set; }
    }
}
