/*
 * Describes a conference feed that XmlSerializer reads and SQLite stores. A Conference holds an
 * Agenda whose Sessions and Speakers are linked through SessionSpeaker pairs of SessionID and
 * SpeakerID. XmlElement and XmlArray map feed elements, while SQLite's Ignore keeps the Agenda,
 * TimeSpanText and IsFavorite out of the tables. Get-only properties such as SessionID and Index
 * are worked out on each read, and XmlSerializer skips them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SQLite;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace PelriLix.Core.BL.API1
{
    [XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/NorraLio.Contracts.Models.Public")]
    public class Conference : BusinessEntityBase
    {
        [XmlElement]
        public string ConferenceName { get; set; }

        [XmlElement]
        public string PageTitle { get; set; }

        [XmlElement]
        public string TwitterName { get; set; }

        [XmlElement]
        public string FacebookName { get; set; }

        [XmlElement]
        public string LogoURL { get; set; }

        [XmlElement]
        public bool IsVotingAnonymous { get; set; }

        [XmlElement]
        public string ConfURL { get; set; }

        /// <summary>
        /// Kept out of the SQLite table, but with no XmlIgnore the serializer still reads it as a
        /// nested element.
        /// </summary>
        [Ignore]
        public Agenda Agenda { get; set; }        
    }

    public class Agenda
    {
        /// <summary>
        /// The three lists are flat; a session's speakers are found by matching SessionSpeakers
        /// entries on SessionID, then SpeakerID against Speaker.ID.
        /// </summary>
        [XmlArray]
        [XmlArrayItem("Session", typeof(Session))]
        public List<Session> Sessions { get; set; }

        [XmlArray]
        [XmlArrayItem("Speaker", typeof(Speaker))]
        public List<Speaker> Speakers { get; set; }

        [XmlArray]
        [XmlArrayItem("SessionSpeaker", typeof(SessionSpeaker))]
        public List<SessionSpeaker> SessionSpeakers { get; set; }
    }

    public class Session : BusinessEntityBase
    {
        [XmlElement]
        public int ID { get; set; }

        /// <summary>
        /// A read-only copy of ID under the same name that SessionSpeaker uses.
        /// </summary>
        public int SessionID { get { return ID; } }

        /// <summary>
        /// The speakers' names as one string, e.g. "Anna Smith, John Doe"; not in the feed, filled
        /// from SessionSpeakers when the feed is stored.
        /// </summary>
        [XmlIgnore]
        public string SessionSpeakers { get; set; }

        [XmlElement]
        public DateTime StartDateTime { get; set; }

        [XmlElement]
        public DateTime EndDateTime { get; set; }

        [XmlElement]
        public string Name { get; set; }

        [XmlElement]
        public string ShortDesc { get; set; }

        [XmlElement]
        public string LongDesc { get; set; }

        [XmlElement]
        public string TrackName { get; set; }

        [XmlElement]
        public string TrackCode { get; set; }

        [XmlElement]
        public string RoomName { get; set; }

        [XmlElement]
        public string RoomCode { get; set; }

        [XmlElement]
        public string TrackColor { get; set; }

        [Ignore]
        public string TimeSpanText { get { return String.Format("{0:ddd}, {0:dd} {0:MMM} {0:yyyy} {0:t} - {1:t}", this.StartDateTime, this.EndDateTime); } }

        /// <summary>
        /// Kept out of the SQLite table, though it stays a read/write XML element.
        /// </summary>
        [Ignore]
        public bool IsFavorite { get; set; }
    }

    public class Speaker : BusinessEntityBase
    {
        [XmlElement]
        public int ID { get; set; }
        [XmlElement]
        public string Name { get; set; }

        [XmlElement]
        public string Surname { get; set; }

        [XmlElement]
        public string Logo { get; set; }

        [XmlElement]
        public string Company { get; set; }

        [XmlElement]
        public string Bio { get; set; }

        /// <summary>
        /// The upper-cased first letter of the surname, so "de Vries" gives "D" and an empty
        /// surname falls back to "A"; Surname must not be null.
        /// </summary>
        public string Index { get { return Surname.Length > 0 ? Surname.Substring(0, 1).ToUpper() : "A"; } }
    }

    public class SessionSpeaker : BusinessEntityBase
    {
        /// <summary>
        /// One row per session and speaker pair, so a session with two speakers has two rows
        /// sharing its SessionID.
        /// </summary>
        [XmlElement]
        public int SessionID { get; set; }
        [XmlElement]
        public int SpeakerID { get; set; }
    }

}
