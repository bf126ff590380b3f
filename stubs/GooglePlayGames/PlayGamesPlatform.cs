// Stand-in for the Google Play Games plugin, a sign-in service that is not rebuilt here: once activated,
// its local user is signed in and each report is written to the console and answered true.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		/// <summary>Makes Play Games the active Social platform.</summary>
		public static PlayGamesPlatform Activate ()
		{
			PlayGamesPlatform platform = new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser => this;
		public bool authenticated => true;

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("Play Games: achievement " + achievementID + " at " + progress);
			callback(true);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			Console.WriteLine("Play Games: score " + score + " on " + board);
			callback(true);
		}
	}
}
