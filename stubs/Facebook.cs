// Stand-in for the Facebook SDK and its wrapper (FacebookMainWrapper, FacebookMainCallback). There
// is no Facebook here: one local player signs in, submitted scores are kept in memory, and every
// callback is raised at once to whoever is subscribed at that moment.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST }
}

namespace Facebook.MiniJSON
{
	public static class Json
	{
		/// <summary>JSON text as dictionaries, lists, strings, numbers and booleans.</summary>
		public static object Deserialize(string json)
		{
			using (JsonDocument document = JsonDocument.Parse(json)) return Convert(document.RootElement);
		}

		static object Convert(JsonElement element)
		{
			switch (element.ValueKind) {
			case JsonValueKind.Object:
				Dictionary<string, object> map = new Dictionary<string, object>();
				foreach (JsonProperty property in element.EnumerateObject()) map[property.Name] = Convert(property.Value);
				return map;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement item in element.EnumerateArray()) list.Add(Convert(item));
				return list;
			case JsonValueKind.String: return element.GetString();
			// Every number is read as a whole long here, so a number with a fraction or an
			// exponent makes GetInt64 throw, whereas MiniJSON returns such a number as a double.
			case JsonValueKind.Number: return element.GetInt64();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
			}
		}
	}
}

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public string Text, Error;
	public Texture2D Texture;
}

public static class FB
{
	public static bool IsLoggedIn;

	/// <summary>Only picture queries have an answer here: a blank texture and no error.</summary>
	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback)
	{
		FBResult result = new FBResult { Text = "{}" };
		if (query.Contains("picture")) result.Texture = new Texture2D(128, 128);
		else result.Error = "no Facebook here";
		// The callback runs before API returns, whereas the Facebook SDK answers only after its
		// web request completes, on a later frame.
		callback(result);
	}
}

public static class Util
{
	public static List<object> DeserializeScores(string response)
	{
		Dictionary<string, object> answer = Facebook.MiniJSON.Json.Deserialize(response) as Dictionary<string, object>;
		object data;
		return answer != null && answer.TryGetValue("data", out data) ? (List<object>)data : new List<object>();
	}

	public static string GetPictureURL(string facebookID, int? width, int? height)
	{
		return "/" + facebookID + "/picture?width=" + width + "&height=" + height;
	}
}

public static class FacebookMainCallback
{
	public static event Action<string> loginFailedEvent, loginSuccessEvent, postScreenshotFailedEvent, postScreenshotSuccessEvent,
		openGraphGetQuerySuccessEvent, openGraphGetQueryFailedEvent, getFriendsFailedEvent, getFriendsLikesFailedEvent,
		getFriendsProfilePicsFailedEvent, getMyProfilePictureFailedEvent, getFriendsLocationFailedEvent, getMyDetailsFailedEvent,
		submitScoreFailedEvent, submitScoreSuccessEvent, wallPostFailedEvent, wallPostSuccessEvent, allAppRequestsReceiverFailedEvent,
		deleteAppRequestsReceiverFailedEvent, deleteAppRequestsReceiverSuccessEvent, unlockAchievementFailedEvent,
		unlockAchievementSuccessEvent, getAllAppScoreFailedEvent, getAllAppAchievementsFailedEvent, updateActionPropertyFailedEvent,
		updateActionPropertySuccessEvent, getDeepLinkFailedEvent, getDeepLinkSuccessEvent, AppRequestFailedEvent, AppRequestSuccessEvent,
		statusFeedFailedEvent, statusFeedSuccessEvent, postQuerySuccessEvent, postQueryFailedEvent,
		CallAppRequestAsDirectRequestFailedEvent, CallAppRequestAsDirectRequestSuccessEvent, convertUrlToTexture2dFailedEvent,
		getMeScoreFailedEvent;
	public static event Action<string[]> getMyDetailsSuccessEvent;
	public static event Action<string[], string[]> getFriendsSuccessEvent, getFriendsLocationSuccessEvent;
	public static event Action<string[], string[], string[]> getFriendsProfilePicsSuccessEvent;
	public static event Action<string[], string[], string[], string[]> getFriendsLikesSuccessEvent;
	public static event Action<string[], string[], string[], string[], string[]> allAppRequestsReceiverSuccessEvent;
	public static event Action<string[], string[], string[], string[], string[], string[], string[], string[]> getAllAppAchievementsSuccessEvent;
	public static event Action<string, string, string> getMyProfilePictureSuccessEvent;
	public static event Action<string[], string[], int[]> getAllAppScoreSuccessEvent;
	public static event Action<Texture2D[]> convertUrlToTexture2dSuccessEvent;
	public static event Action<int> getMeScoreSuccessEvent;

	internal static void LoginSucceeded(string response) { if (loginSuccessEvent != null) loginSuccessEvent(response); }
	internal static void ScoreSubmitted(string response) { if (submitScoreSuccessEvent != null) submitScoreSuccessEvent(response); }
	internal static void MeScoreGot(int score) { if (getMeScoreSuccessEvent != null) getMeScoreSuccessEvent(score); }
	internal static void AllAppScoreGot(string[] ids, string[] names, int[] scores) { if (getAllAppScoreSuccessEvent != null) getAllAppScoreSuccessEvent(ids, names, scores); }
}

public class FacebookMainWrapper
{
	public const string LocalPlayerId = "1", LocalPlayerName = "Local Player";
	static FacebookMainWrapper shared;
	int? submittedScore;

	public static FacebookMainWrapper instance { get { return shared ?? (shared = new FacebookMainWrapper()); } }

	public void CallFBLogin()
	{
		FB.IsLoggedIn = true;
		FacebookMainCallback.LoginSucceeded(LocalPlayerId);
	}

	public void submitScore(int score)
	{
		submittedScore = score;
		FacebookMainCallback.ScoreSubmitted("{\"success\":true}");
	}

	public void getMeScores() { FacebookMainCallback.MeScoreGot(submittedScore ?? 0); }

	public void getAllAppScore(string appId)
	{
		if (submittedScore == null) FacebookMainCallback.AllAppScoreGot(new string[0], new string[0], new int[0]);
		else FacebookMainCallback.AllAppScoreGot(new[] { LocalPlayerId }, new[] { LocalPlayerName }, new[] { submittedScore.Value });
	}
}
