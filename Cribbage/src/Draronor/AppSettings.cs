/*
 * Holds player preferences, unlock flags, counters, purchase records and in-progress game data in
 * one data-contract object. The constructor fills first-run defaults. When a saved copy is loaded
 * through GameSerializationData, the JSON values overwrite those defaults, and OnDeserialized is
 * then called to widen the theme-unlock arrays to nine entries. Only members marked DataMember are
 * written out, so the constant and the static type list stay outside the saved data.
 */
namespace Draronor
{
	using Cribbage.Common.GameModel;
	using Cribbage.GameModel;
	using GameCore;
	using Microsoft.Xna.Framework;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	/// <summary>
	/// DataContract makes serialization opt-in: Json.NET writes only the DataMember members, so a
	/// new field must carry the attribute to be saved.
	/// </summary>
	[DataContract]
	public class AppSettings
	{
		public const int CUR_UPDATE = 1;

		[DataMember]
		public AIDifficulty DifficultyMode;
		[DataMember]
		public int BoardThemeIndex;
		[DataMember]
		public int BackgroundStyleIndex;
		[DataMember]
		public int SelectedBackCardIndex;
		#region version2.0
		/// <summary>
		/// Each index is one theme and true means unlocked; index 0 starts unlocked and the rest
		/// locked, and saves holding shorter arrays are padded in OnDeserialized.
		/// </summary>
		[DataMember]
		public bool[] AvailbleBoardThemes;
		[DataMember]
		public bool[] AvailbleCardThemes;
		[DataMember]
		public bool[] AvailbleBackgroundThemes;
		#endregion

		#region Achievements
		[DataMember]
		public bool ReviewedGameAlready;
		[DataMember]
		public bool ReviewedFacebookAlready;
		[DataMember]
		public bool ReviewedInstagramAlready;
		[DataMember]
		public bool SubscribeNewsletterAlready;
		[DataMember]
		public bool ReviewedTwitterAlready;
		[DataMember]
		public bool ReviewedYouTubeAlready;
		#endregion

		#region BonusFrefineryAndAdv

		/// <summary>
		/// Seven flags set up by the constructor; unlike the three theme arrays, this array is not
		/// padded after loading.
		/// </summary>
		[DataMember]
		public bool[] DailyBonusRewarded;
		[DataMember]
		public DateTime VideoStartTime;
		[DataMember]
		public int VideoWatchCount;
		[DataMember]
		public int Sessions;

		#endregion

		#region CurrentLocalGameState

		[DataMember]
		public bool ShownTutorialAlready;
		[DataMember]
		public bool StartOnGameScreen;
		[DataMember]
		public bool NeedShowTutorialDialog;
		[DataMember]
		public bool NeedShowAvatarDialog;
		#endregion

		/// <summary>
		/// Values are typed object, so the serializer's embedded type names are what bring them
		/// back as their real types; on load each such type must pass the binder in
		/// GameSerializationData, or the whole load is abandoned.
		/// </summary>
		[DataMember]
		public Dictionary<string, object> CurrentGameData;

		#region Analitycs 

		[DataMember]
		public int GamesPlayed;

		#endregion

		#region IAP

		[DataMember]
		public int Currency;
		[DataMember]
		public bool DisableAds;
		[DataMember]
		public Dictionary<string, List<Guid>> TransactionsIDS;
		#endregion

		#region PlayerStuff
		[DataMember]
		public string PlayerMail;
		#endregion

		#region UserSocialValidation

		[DataMember]
		public bool ShowScoreDialog;
		[DataMember]
		public int TotalScore;
		[DataMember]
		public int AvatarIndex;
		[DataMember]
		public int WinningGames;
		[DataMember]
		public int SkunkWins;
		[DataMember]
		public long RoundsPlayed;

		#region Score
		//Scores
		[DataMember]
		public long PeggingScore;
		[DataMember]
		public long HandScore;
		[DataMember]
		public long CribScore;
		#endregion

		#endregion
		#region VideoStuff

		[DataMember]
		public DateTime? LastLoginDate { get; set; }

		[DataMember]
		public int DailyBonusIndex { get; set; }

		[DataMember]
		public TimeSpan SocialButtonsTimer;

		[DataMember]
		public long TotalSessions;
		[DataMember]
		public int LastSettingsId;
		[DataMember]
		public bool AskedForSignIn;

		[DataMember]
		public List<string> ConsumedTransactions;
		[DataMember]
		public List<Achievement> Achivmentes;
		[DataMember]
		public int AppStarts;
		[DataMember]
		public bool WasLandingPageShown;

		#endregion
		public static Type[] SerializationTypes = new[]
		{
			typeof(DraronorSettings),
			typeof(AppSettings),
			typeof(List<int>),
			typeof(List<ScoreRecord>),
			typeof(List<int>),
			typeof(Vector2),
			typeof(TableState),
			typeof(PlayerState),
			typeof(AIDifficulty),
			typeof(ScoringMode),
			typeof(GameViewAnimationState),
			typeof(List<Achievement>),
			typeof(string[]),
			typeof(bool[])
		};
		[DataMember]
		public DateTime? SessionCounterLastSessionStart { get; internal set; }
		[DataMember]
		public int SessionCounterNumSessions { get; internal set; }
		#region UserStatus
		/// <summary>
		/// The field initializer sets MinValue before the constructor body runs, and a save lacking
		/// this member keeps that value.
		/// </summary>
		[DataMember]
		public DateTime TimeSinceTestSTart = DateTime.MinValue;
		#endregion
		/// <summary>
		/// Because the JSON settings use ObjectCreationHandling.Replace, any collection present in
		/// a save replaces the one built here instead of having saved items appended to it, while
		/// members absent from the save keep these defaults.
		/// </summary>
		public AppSettings()
		{
			AvailbleBoardThemes = new[] { true, false, false, false, false, false, false, false, false };
			AvailbleCardThemes = new[] { true, false, false, false, false, false, false, false, false };
			AvailbleBackgroundThemes = new[] { true, false, false, false, false, false, false, false, false };
			DailyBonusRewarded = new[] { false, false, false, false, false, false, false };
			NeedShowTutorialDialog = true;
			NeedShowAvatarDialog = true;
			CurrentGameData = new Dictionary<string, object>();
			TransactionsIDS = new Dictionary<string, List<Guid>>();
			ShowScoreDialog = true;
			SocialButtonsTimer = TimeSpan.FromMinutes(1);
			ConsumedTransactions = new List<string>();
			// Thirteen achievements, each pairing a type with a number passed as the second
			// argument, for example Win10 with 10.
			var achievements = new List<Achievement>();
			achievements.Add(new Achievement(AchievementType.Got1000Score, 1000));
			achievements.Add(new Achievement(AchievementType.Got10000Score, 10000));
			achievements.Add(new Achievement(AchievementType.Got100000Score, 100000));
			achievements.Add(new Achievement(AchievementType.Score10InSingle, 10));
			achievements.Add(new Achievement(AchievementType.Score20InSingle, 20));
			achievements.Add(new Achievement(AchievementType.Score30InSingle, 29));
			achievements.Add(new Achievement(AchievementType.ScoreFlush, 1));
			achievements.Add(new Achievement(AchievementType.Score5Straight, 1));
			achievements.Add(new Achievement(AchievementType.ScoreFourOfKind, 1));
			achievements.Add(new Achievement(AchievementType.WinFirst, 1));
			achievements.Add(new Achievement(AchievementType.Win10, 10));
			achievements.Add(new Achievement(AchievementType.Win50, 50));
			achievements.Add(new Achievement(AchievementType.SkunkWin, 91));
			Achivmentes = achievements;
		}
		/// <summary>
		/// Not tied to the serializer's callback attribute; GameSerializationData calls it
		/// explicitly after installing loaded settings. Each theme array shorter than nine is
		/// rebuilt at length nine, keeping its saved entries in order and filling the rest with
		/// false. For example, a saved board array {true, true, false} becomes {true, true, false,
		/// false, false, false, false, false, false}. Arrays of nine or more entries are left
		/// unchanged.
		/// </summary>
		internal void OnDeserialized()
		{
			if (AvailbleBoardThemes.Length < 9)
			{
				var boardThemes = new List<bool>();
				for (var i = 0; i < 9; i++)
				{
					if (i < AvailbleBoardThemes.Length)
						boardThemes.Add(AvailbleBoardThemes[i]);
					else
						boardThemes.Add(false);
				}
				AvailbleBoardThemes = boardThemes.ToArray();
			}

			if (AvailbleCardThemes.Length < 9)
			{
				var cardThemes = new List<bool>();
				for (var i = 0; i < 9; i++)
				{
					if (i < AvailbleCardThemes.Length)
						cardThemes.Add(AvailbleCardThemes[i]);
					else
						cardThemes.Add(false);
				}
				AvailbleCardThemes = cardThemes.ToArray();
			}

			if (AvailbleBackgroundThemes.Length < 9)
			{
				var bgThemes = new List<bool>();
				for (var i = 0; i < 9; i++)
				{
					if (i < AvailbleBackgroundThemes.Length)
						bgThemes.Add(AvailbleBackgroundThemes[i]);
					else
						bgThemes.Add(false);
				}
				AvailbleBackgroundThemes = bgThemes.ToArray();
			}
		}
	}
}
