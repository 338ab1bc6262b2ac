using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PelriLix.Core.BL.API1;

namespace PelriLix.Core.BL.Managers
{
    /// <summary>
    /// Talks to the conference server. Each call blocks until done, then raises UpdateFinished on
    /// the caller's thread, with Success false when the server can't be reached or the feed doesn't
    /// parse.
    /// </summary>
    public static class UpdateManager
    {
        /// <summary>
        /// The server's address; the environment variable PELRILIX_SERVER points it elsewhere.
        /// </summary>
        public static string ServerUrl = Environment.GetEnvironmentVariable("PELRILIX_SERVER") ?? "http://conference.example";

        public static event EventHandler<UpdateFinishedEventArgs> UpdateFinished;

        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Replaces the stored conference, sessions and speakers with the server's feed; favourites
        /// and the voting code stay.
        /// </summary>
        public static void UpdateConference()
        {
            Finish(() =>
            {
                var xml = client.GetStringAsync(ServerUrl + "/api1/conference").GetAwaiter().GetResult();
                var conference = (Conference)new XmlSerializer(typeof(Conference)).Deserialize(new StringReader(xml));
                var agenda = conference.Agenda;
                foreach (var session in agenda.Sessions)
                    session.SessionSpeakers = string.Join(", ", from link in agenda.SessionSpeakers
                                                                where link.SessionID == session.ID
                                                                join speaker in agenda.Speakers on link.SpeakerID equals speaker.ID
                                                                select speaker.Name + " " + speaker.Surname);
                return Database.Run(db =>
                {
                    db.RunInTransaction(() =>
                    {
                        db.DeleteAll<Conference>();
                        db.DeleteAll<Session>();
                        db.DeleteAll<Speaker>();
                        db.DeleteAll<SessionSpeaker>();
                        db.Insert(conference);
                        db.InsertAll(agenda.Sessions);
                        db.InsertAll(agenda.Speakers);
                        db.InsertAll(agenda.SessionSpeakers);
                    });
                    return true;
                });
            });
        }

        /// <summary>
        /// Asks the server whether the code is valid; an accepted code is stored for
        /// ConferenceManager.GetVotingPIN.
        /// </summary>
        public static void ValidateVotingPin(string code)
        {
            Finish(() =>
            {
                using (var response = client.GetAsync(ServerUrl + "/api1/validatepin?pin=" + Uri.EscapeDataString(code)).GetAwaiter().GetResult())
                {
                    if (!response.IsSuccessStatusCode)
                        return false;
                }
                return Database.Run(db =>
                {
                    db.DeleteAll<VotingPin>();
                    db.Insert(new VotingPin { PIN = code });
                    return true;
                });
            });
        }

        private static void Finish(Func<bool> job)
        {
            bool success;
            try
            {
                success = job();
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is InvalidOperationException)
            {
                success = false;
            }
            UpdateFinished?.Invoke(null, new UpdateFinishedEventArgs { Success = success });
        }
    }
}
