// Stand-in for Unity's Social API (Unity is not rebuilt): Social forwards to Social.Active, which,
// until a game service is activated, keeps the player signed out and fails every request.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active = new SignedOut();

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}
	}

	class SignedOut : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return false; } }
		public string userName { get { return string.Empty; } }

		public void Authenticate(Action<bool> callback)
		{
			callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			callback(false);
		}

		public void ShowAchievementsUI()
		{
		}
	}
}
