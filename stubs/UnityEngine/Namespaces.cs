// Stand-in for UnityEngine.Events, UnityEngine.SceneManagement, UnityEngine.SocialPlatforms (Social) and
// UnityEngine.Analytics (Unity engine): events keep and call their listeners; SceneManager is empty
// (scripts only name its namespace); sign-in fails and reports answer false; analytics do nothing.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public abstract class UnityEventBase
	{
		public virtual void RemoveAllListeners() { }
	}

	public class UnityEvent<T0, T1> : UnityEventBase
	{
		readonly List<UnityAction<T0, T1>> calls = new List<UnityAction<T0, T1>>();
		public void AddListener(UnityAction<T0, T1> call) { calls.Add(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { calls.Remove(call); }
		public override void RemoveAllListeners() { calls.Clear(); }
		public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> c in calls.ToArray()) c(arg0, arg1); }
	}
}

namespace UnityEngine.SceneManagement
{
	// A namespace exists in the assembly only with a type in it.
	public static class SceneManager
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	// Named by SocialManager's achievement callback only.
	public interface IAchievement
	{
	}

	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	// No social platform here: sign-in fails and every report answers false.
	public static class Social
	{
		sealed class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
		}

		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }

		public static void ShowLeaderboardUI() { Console.WriteLine("Social.ShowLeaderboardUI: no platform"); }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

	// Nothing is sent.
	public static class Analytics
	{
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData) { return AnalyticsResult.UnsupportedPlatform; }
	}
}
