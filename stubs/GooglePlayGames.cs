// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames, .BasicApi, .BasicApi.SavedGame).
// Sign-in always succeeds. Saved Games is a small working replacement of the cloud: each slot is a file in
// <persistentDataPath>/SavedGames; open, read and commit really read and write it, and its played time beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();
        public static bool DebugLogEnabled { get; set; }

        // one service while the program runs: a new scene keeps what was reported
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance ??= new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public SavedGameClient SavedGame { get; } = new SavedGameClient();
        public ILocalUser localUser { get; } = new PlayGamesLocalUser();

        // scores and achievement progress, in memory, in the order they were reported
        public readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();
        public readonly List<KeyValuePair<string, double>> ReportedProgress = new List<KeyValuePair<string, double>>();

        /// <summary>
        /// Scores are only kept in memory and the callback gets true inside the call, unlike the
        /// plugin, which submits them to Google Play Games.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            ReportedScores.Add(new KeyValuePair<string, long>(board, score));
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            ReportedProgress.Add(new KeyValuePair<string, double>(achievementID, progress));
            callback(true);
        }

        /// <summary>
        /// Writes each board's highest reported score to the console, where the plugin shows its
        /// leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            Console.WriteLine("[Play Games] leaderboards (best score):" + (ReportedScores.Count == 0 ? " none" : ""));
            foreach (var g in ReportedScores.GroupBy(s => s.Key))
                Console.WriteLine("  " + g.Key + " " + g.Max(s => s.Value));
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("[Play Games] achievements:" + (ReportedProgress.Count == 0 ? " none" : ""));
            foreach (var g in ReportedProgress.GroupBy(s => s.Key))
                Console.WriteLine("  " + g.Key + " " + g.Max(p => p.Value) + "%");
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            callback(true);
        }
    }

    // Like the plugin, each request answers on a later frame (the host's frame clock), not inside the call.
    public class SavedGameClient
    {
        static void Later(Action answer) { Host.Schedule(Time.time, answer); }

        static string Folder
        {
            get
            {
                string dir = Path.Combine(Application.persistentDataPath, "SavedGames");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        internal static string PlayedTimeFile(string slot)
        {
            string dir = Path.Combine(Folder, "PlayedTime");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, slot);
        }

        /// <summary>
        /// No screen is shown: the most recently written slot is picked automatically, or a slot
        /// with an empty filename when creating is allowed, while the plugin lets the player
        /// choose.
        /// </summary>
        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
            bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            string newest = Directory.GetFiles(Folder).OrderByDescending(File.GetLastWriteTimeUtc).Select(Path.GetFileName).FirstOrDefault();
            Console.WriteLine("[Play Games] " + uiTitle + ": " + (newest ?? (showCreateSaveUI ? "(new slot)" : "(no slot)")));
            if (newest != null) Later(() => callback(SelectUIStatus.SavedGameSelected, new Metadata { Filename = newest }));
            else if (showCreateSaveUI) Later(() => callback(SelectUIStatus.SavedGameSelected, new Metadata { Filename = "" }));
            else Later(() => callback(SelectUIStatus.UserClosedUI, null));
        }

        /// <summary>
        /// The data source and conflict strategy are ignored and nothing is opened; the callback
        /// just gets the filename back, unlike the plugin, which opens the snapshot on the service.
        /// </summary>
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            Later(() => callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename }));
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            byte[] data = File.ReadAllBytes(Path.Combine(Folder, metadata.Filename));
            Later(() => completedCallback(SavedGameRequestStatus.Success, data));
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
            byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            File.WriteAllBytes(Path.Combine(Folder, metadata.Filename), updatedBinaryData);
            File.WriteAllText(PlayedTimeFile(metadata.Filename), updateForMetadata.PlayedTime.Ticks.ToString());
            Later(() => callback(SavedGameRequestStatus.Success, metadata));
        }
    }

    class Metadata : ISavedGameMetadata
    {
        public string Filename { get; set; }
        public TimeSpan TotalTimePlayed
        {
            get
            {
                string file = SavedGameClient.PlayedTimeFile(Filename);
                return File.Exists(file) ? TimeSpan.FromTicks(long.Parse(File.ReadAllText(file))) : TimeSpan.Zero;
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork }

    // the only setting the game makes (Saved Games on) is what the stand-in always does
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus { SavedGameSelected, UserClosedUI }
    public enum SavedGameRequestStatus { Success }
    public enum ConflictResolutionStrategy { UseLongestPlaytime }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
        TimeSpan TotalTimePlayed { get; }
    }

    // the slot's played time (its description is not kept: nothing reads it)
    public struct SavedGameMetadataUpdate
    {
        internal TimeSpan PlayedTime;

        public struct Builder
        {
            TimeSpan playedTime;
            public Builder WithUpdatedDescription(string description) { return this; }
            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime) { playedTime = newPlayedTime; return this; }
            public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate { PlayedTime = playedTime }; }
        }
    }
}
