/*
 * Every manager's work goes through Run. Run opens the connection lazily, makes sure each table
 * exists, and runs the job while holding a lock. Queries and transactions from different threads
 * therefore never interleave.
 */
using System;
using System.IO;
using SQLite;
using PelriLix.Core.BL.API1;

namespace PelriLix.Core.BL.Managers
{
    /// <summary>
    /// The app's one SQLite file; every manager runs its work through one connection, one job at a
    /// time.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// The field is public and writable. Setting a new path makes the next Run close the old
        /// connection and open the new file.
        /// </summary>
        public static string DatabasePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "PelriLix.db3");
        private static SQLiteConnection connection;

        internal static T Run<T>(Func<SQLiteConnection, T> job)
        {
            // The lock covers the job itself. A job that calls Run again on the same thread
            // re-enters, because Monitor locks are reentrant.
            lock (typeof(Database))
            {
                if (connection == null || connection.DatabasePath != DatabasePath)
                {
                    connection?.Dispose();
                    connection = new SQLiteConnection(DatabasePath);
                    // sqlite-net's CreateTable creates a missing table and adds missing columns to
                    // an existing one, so this is harmless on every reopen.
                    connection.CreateTable<Conference>();
                    connection.CreateTable<Session>();
                    connection.CreateTable<Speaker>();
                    connection.CreateTable<SessionSpeaker>();
                    connection.CreateTable<Favorite>();
                    connection.CreateTable<VotingPin>();
                }
                return job(connection);
            }
        }
    }
}
