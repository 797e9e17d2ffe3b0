// Stand-in for the Google Play Games platform (sign-in and game services are not rebuilt): a session
// for the machine account's user, each leaderboard's best score and each achievement's steps, kept
// for the run; its screens are printed on the engine's output.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly Dictionary<string, long> boards = new Dictionary<string, long>();
		readonly Dictionary<string, int> achievements = new Dictionary<string, int>();

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }
		public string userName { get; private set; } = string.Empty;

		public static void Activate()
		{
			if (!(Social.Active is PlayGamesPlatform))
			{
				Social.Active = new PlayGamesPlatform();
			}
		}

		/// <summary>
		/// The sign-in screen answers on the next frame.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			Engine.NextFrame(() => {
				authenticated = true;
				userName = Environment.UserName;
				Engine.Print("signed in as " + userName);
				callback(true);
			});
		}

		public void SignOut()
		{
			authenticated = false;
			Engine.Print("signed out");
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated)
			{
				boards.TryGetValue(board, out long best);
				boards[board] = Math.Max(best, score);
			}
			callback(authenticated);
		}

		public void IncrementAchievement(string id, int steps, Action<bool> callback)
		{
			if (authenticated)
			{
				achievements.TryGetValue(id, out int count);
				achievements[id] = count + steps;
			}
			callback(authenticated);
		}

		public void ShowAchievementsUI()
		{
			foreach (KeyValuePair<string, int> achievement in achievements)
			{
				Engine.Print("achievement " + achievement.Key + ": " + achievement.Value + " steps");
			}
		}

		public void ShowLeaderboardUI(string board)
		{
			boards.TryGetValue(board, out long best);
			Engine.Print("leaderboard " + board + ": best " + best);
		}
	}
}
