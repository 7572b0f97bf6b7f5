// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames, .BasicApi, .BasicApi.SavedGame).
// Sign-in always succeeds. Saved Games is a small working replacement of the cloud: each slot is a file in
// <persistentDataPath>/SavedGames (metadata beside it in <slot>.meta); open, read and commit really read and write.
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
        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform(new PlayGamesClientConfiguration());
        public static bool DebugLogEnabled { get; set; }

        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly SavedGameClient savedGame = new SavedGameClient();
        public PlayGamesClientConfiguration Configuration { get; private set; }

        PlayGamesPlatform(PlayGamesClientConfiguration config) { Configuration = config; }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance.Configuration = configuration;
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ISavedGameClient SavedGame => savedGame;
        public ILocalUser localUser => user;

        // scores and achievement progress, in memory, in the order they were reported
        public readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();
        public readonly List<KeyValuePair<string, double>> ReportedProgress = new List<KeyValuePair<string, double>>();

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            ReportedScores.Add(new KeyValuePair<string, long>(board, score));
            callback?.Invoke(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            ReportedProgress.Add(new KeyValuePair<string, double>(achievementID, progress));
            callback?.Invoke(true);
        }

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
        public bool authenticated { get; private set; }
        public string userName => authenticated ? "Player" : "";
        public string id => authenticated ? "player-1" : "";

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback?.Invoke(true);
        }
    }

    // Like the plugin, each request answers on a later frame (the host's frame clock), not inside the call.
    class SavedGameClient : ISavedGameClient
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

        static bool ValidName(string name) =>
            !string.IsNullOrEmpty(name) && name.Length <= 100 &&
            name.All(c => char.IsAsciiLetterOrDigit(c) || c == '-' || c == '.' || c == '_' || c == '~');

        static Metadata Describe(string name, bool open)
        {
            string path = Path.Combine(Folder, name);
            var m = new Metadata { Filename = name, IsOpen = open };
            if (File.Exists(path)) m.LastModifiedTimestamp = File.GetLastWriteTimeUtc(path);
            string meta = path + ".meta";
            if (File.Exists(meta))
            {
                string[] lines = File.ReadAllLines(meta);
                if (lines.Length > 0) m.Description = lines[0];
                if (lines.Length > 1) m.TotalTimePlayed = TimeSpan.FromTicks(long.Parse(lines[1]));
            }
            return m;
        }

        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
            bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            string newest = Directory.GetFiles(Folder).Where(f => !f.EndsWith(".meta"))
                .OrderByDescending(File.GetLastWriteTimeUtc).Select(Path.GetFileName).FirstOrDefault();
            Console.WriteLine("[Play Games] " + uiTitle + ": " + (newest ?? (showCreateSaveUI ? "(new slot)" : "(no slot)")));
            if (newest != null) Later(() => callback(SelectUIStatus.SavedGameSelected, Describe(newest, false)));
            else if (showCreateSaveUI) Later(() => callback(SelectUIStatus.SavedGameSelected, new Metadata { Filename = "" }));
            else Later(() => callback(SelectUIStatus.UserClosedUI, null));
        }

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!ValidName(filename)) { Later(() => callback(SavedGameRequestStatus.BadInputError, null)); return; }
            Metadata m = Describe(filename, true);
            Later(() => callback(SavedGameRequestStatus.Success, m));
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            if (metadata == null || !metadata.IsOpen) { Later(() => completedCallback(SavedGameRequestStatus.BadInputError, null)); return; }
            string path = Path.Combine(Folder, metadata.Filename);
            byte[] data = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            Later(() => completedCallback(SavedGameRequestStatus.Success, data));
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
            byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (metadata == null || !metadata.IsOpen || updatedBinaryData == null)
            {
                Later(() => callback(SavedGameRequestStatus.BadInputError, null));
                return;
            }
            string path = Path.Combine(Folder, metadata.Filename);
            File.WriteAllBytes(path, updatedBinaryData);
            string description = updateForMetadata.IsDescriptionUpdated ? updateForMetadata.UpdatedDescription : metadata.Description;
            TimeSpan played = updateForMetadata.IsPlayedTimeUpdated ? updateForMetadata.UpdatedPlayedTime.Value : metadata.TotalTimePlayed;
            File.WriteAllLines(path + ".meta", new[] { (description ?? "").Replace('\n', ' '), played.Ticks.ToString() });
            Metadata saved = Describe(metadata.Filename, false);
            Later(() => callback(SavedGameRequestStatus.Success, saved));
        }
    }

    class Metadata : ISavedGameMetadata
    {
        public bool IsOpen { get; set; }
        public string Filename { get; set; }
        public string Description { get; set; }
        public string CoverImageURL => null;
        public TimeSpan TotalTimePlayed { get; set; }
        public DateTime LastModifiedTimestamp { get; set; }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }

    public struct PlayGamesClientConfiguration
    {
        public bool SavedGamesEnabled { get; private set; }

        public class Builder
        {
            bool savedGames;
            public Builder EnableSavedGames() { savedGames = true; return this; }
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration { SavedGamesEnabled = savedGames };
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus { SavedGameSelected = 1, UserClosedUI = 2, InternalError = -1, TimeoutError = -2, AuthenticationError = -3, BadInputError = -4 }
    public enum SavedGameRequestStatus { Success = 1, TimeoutError = -1, InternalError = -2, AuthenticationError = -3, BadInputError = -4 }
    public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged, UseManual, UseLastKnownGood, UseMostRecentlySaved }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
        string CoverImageURL { get; }
        TimeSpan TotalTimePlayed { get; }
        DateTime LastModifiedTimestamp { get; }
    }

    public interface ISavedGameClient
    {
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
    }

    public struct SavedGameMetadataUpdate
    {
        public bool IsDescriptionUpdated { get; private set; }
        public string UpdatedDescription { get; private set; }
        public bool IsPlayedTimeUpdated => UpdatedPlayedTime.HasValue;
        public TimeSpan? UpdatedPlayedTime { get; private set; }

        public struct Builder
        {
            bool descriptionUpdated;
            string description;
            TimeSpan? playedTime;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                descriptionUpdated = true;
                return this;
            }

            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
            {
                playedTime = newPlayedTime;
                return this;
            }

            public SavedGameMetadataUpdate Build() => new SavedGameMetadataUpdate
            {
                IsDescriptionUpdated = descriptionUpdated,
                UpdatedDescription = description,
                UpdatedPlayedTime = playedTime
            };
        }
    }
}
