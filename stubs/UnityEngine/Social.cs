// Stand-in for the Unity engine's Social API: it hands each call on to the active platform. With none
// active, the local user is not signed in and every report is answered false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ReportScore (long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class NobodySignedIn : ILocalUser
		{
			public bool authenticated => false;
		}

		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser => Active?.localUser ?? new NobodySignedIn();

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			if (Active == null) callback(false);
			else Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			if (Active == null) callback(false);
			else Active.ReportScore(score, board, callback);
		}
	}
}
