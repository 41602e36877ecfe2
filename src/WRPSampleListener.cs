/*
 * Attaches one handler per FacebookMainCallback event in OnEnable and detaches the same handlers
 * in OnDisable, so callbacks reach this component only while it is enabled. Each failure event
 * hands its handler one error string. Success events carry anything from a single response string
 * to several string arrays, an int array or textures. The score submission handlers print what
 * they receive and the achievements success handler prints the url count; every other handler body
 * is empty.
 */
using UnityEngine;
using Facebook.MiniJSON;
public class WRPSampleListener : MonoBehaviour
{
		
	/// <summary>
	/// The events are static, so each += stores a delegate bound to this instance; the matching -=
	/// in OnDisable is what lets a disabled or destroyed listener stop being called.
	/// </summary>
	void OnEnable ()  
	//this is not a necessary step but if ur going to use all the call backs its better ot keep it like this and use it else ur gonna have to many variables
		{
		//ur going to need to subscribe to one or more events
		print ("OnEnable");
		// Subscription order matters only within one event, where handlers run in the order they
		// were added, after any listener attached earlier elsewhere.
		FacebookMainCallback.loginFailedEvent += loginFailedSample;
		FacebookMainCallback.loginSuccessEvent += loginSuccessSample;
		FacebookMainCallback.postScreenshotFailedEvent += postScreenshotFailedSample;
		FacebookMainCallback.postScreenshotSuccessEvent += postScreenshotSuccessSample;
		FacebookMainCallback.openGraphGetQuerySuccessEvent += openGraphGetQuerySuccessSample;
		FacebookMainCallback.openGraphGetQueryFailedEvent += openGraphGetQueryFailedSample;
		FacebookMainCallback.getFriendsSuccessEvent += getFriendsSuccessSample;
		FacebookMainCallback.getFriendsFailedEvent += getFriendsFailedSample;
		FacebookMainCallback.getFriendsLikesSuccessEvent += getFriendsLikesSuccessSample;
		FacebookMainCallback.getFriendsLikesFailedEvent += getFriendsLikesFailedSample;
		FacebookMainCallback.getFriendsProfilePicsSuccessEvent += getFriendsProfilePicsSuccessSample;
		FacebookMainCallback.getFriendsProfilePicsFailedEvent += getFriendsProfilePicsFailedSample;
		FacebookMainCallback.getMyProfilePictureSuccessEvent += getMyProfilePictureSuccessSample;
		FacebookMainCallback.getMyProfilePictureFailedEvent += getMyProfilePictureFailedSample;
		FacebookMainCallback.getFriendsLocationSuccessEvent += getFriendsLocationSuccessSample;
		FacebookMainCallback.getFriendsLocationFailedEvent += getFriendsLocationFailedSample;
		FacebookMainCallback.getMyDetailsSuccessEvent += getMyDetailsSuccessSample;
		FacebookMainCallback.getMyDetailsFailedEvent += getMyDetailsFailedSample;
		FacebookMainCallback.submitScoreFailedEvent += submitScoreFailedSample;
		FacebookMainCallback.submitScoreSuccessEvent += submitScoreSuccessSample;
		FacebookMainCallback.wallPostFailedEvent += wallPostFailedSample;
		FacebookMainCallback.wallPostSuccessEvent += wallPostSuccessSample;
		FacebookMainCallback.allAppRequestsReceiverFailedEvent += allAppRequestsReceiverFailedSample;
		FacebookMainCallback.allAppRequestsReceiverSuccessEvent += allAppRequestsReceiverSuccessSample;
		FacebookMainCallback.deleteAppRequestsReceiverFailedEvent += deleteAppRequestsReceiverFailedSample;
		FacebookMainCallback.deleteAppRequestsReceiverSuccessEvent += deleteAppRequestsReceiverSuccessSample;
		FacebookMainCallback.unlockAchievementFailedEvent += unlockAchievementFailedSample;
		FacebookMainCallback.unlockAchievementSuccessEvent += unlockAchievementSuccessSample;
		FacebookMainCallback.getAllAppScoreSuccessEvent += getAllAppScoreSuccessSample;
		// Unity alternates OnEnable and OnDisable, so each handler is attached at most once from
		// this instance at any time.
		FacebookMainCallback.getAllAppScoreFailedEvent +=  getAllAppScoreFailedSample;
		FacebookMainCallback.getAllAppAchievementsFailedEvent += getAllAppAchievementsFailedSample;
		FacebookMainCallback.getAllAppAchievementsSuccessEvent += getAllAppAchievementsSuccessSample;
		FacebookMainCallback.updateActionPropertyFailedEvent +=updateActionPropertyFailedSample;
		FacebookMainCallback.updateActionPropertySuccessEvent +=updateActionPropertySuccessSample;
		FacebookMainCallback.getDeepLinkFailedEvent += getDeepLinkFailedSample;
		FacebookMainCallback.getDeepLinkSuccessEvent += getDeepLinkSuccessSample;
		FacebookMainCallback.AppRequestFailedEvent += AppRequestFailedSample;
		FacebookMainCallback.AppRequestSuccessEvent += AppRequestSuccessSample;
		FacebookMainCallback.statusFeedFailedEvent += statusFeedFailedSample;
		FacebookMainCallback.statusFeedSuccessEvent += statusFeedSuccessSample;
		FacebookMainCallback.postQuerySuccessEvent += postQuerySuccessSample;
		FacebookMainCallback.postQueryFailedEvent += postQueryFailedSample;
		FacebookMainCallback.CallAppRequestAsDirectRequestFailedEvent += CallAppRequestAsDirectRequestFailedSample;
		FacebookMainCallback.CallAppRequestAsDirectRequestSuccessEvent += CallAppRequestAsDirectRequestSuccessSample;
		FacebookMainCallback.convertUrlToTexture2dSuccessEvent += convertUrlToTexture2dSuccessSample;
		FacebookMainCallback.convertUrlToTexture2dFailedEvent += convertUrlToTexture2dFailedSample;
	}

	void OnDisable () 
	//this is not a necessary step but if ur going to use all the call backs its better ot keep it like this and use it else ur gonna have to many variables
	{
		print ("OnDisable");
		// In C#, removing a delegate that is not attached does nothing, so this list throws
		// nothing even when a matching += above is absent.
		FacebookMainCallback.loginFailedEvent -= loginFailedSample;
		FacebookMainCallback.loginSuccessEvent -= loginSuccessSample;
		FacebookMainCallback.postScreenshotFailedEvent -= postScreenshotFailedSample;
		FacebookMainCallback.postScreenshotSuccessEvent -= postScreenshotSuccessSample;
		FacebookMainCallback.openGraphGetQuerySuccessEvent -= openGraphGetQuerySuccessSample;
		FacebookMainCallback.openGraphGetQueryFailedEvent -= openGraphGetQueryFailedSample;
		FacebookMainCallback.getFriendsSuccessEvent -= getFriendsSuccessSample;
		FacebookMainCallback.getFriendsFailedEvent -= getFriendsFailedSample;
		FacebookMainCallback.getFriendsLikesSuccessEvent -= getFriendsLikesSuccessSample;
		FacebookMainCallback.getFriendsLikesFailedEvent -= getFriendsLikesFailedSample;
		FacebookMainCallback.getFriendsProfilePicsSuccessEvent -= getFriendsProfilePicsSuccessSample;
		FacebookMainCallback.getFriendsProfilePicsFailedEvent -= getFriendsProfilePicsFailedSample;
		FacebookMainCallback.getMyProfilePictureSuccessEvent -= getMyProfilePictureSuccessSample;
		FacebookMainCallback.getMyProfilePictureFailedEvent -= getMyProfilePictureFailedSample;
		FacebookMainCallback.getFriendsLocationSuccessEvent -= getFriendsLocationSuccessSample;
		FacebookMainCallback.getFriendsLocationFailedEvent -= getFriendsLocationFailedSample;
		FacebookMainCallback.getMyDetailsSuccessEvent -= getMyDetailsSuccessSample;
		FacebookMainCallback.getMyDetailsFailedEvent -= getMyDetailsFailedSample;
		FacebookMainCallback.submitScoreFailedEvent -= submitScoreFailedSample;
		FacebookMainCallback.submitScoreSuccessEvent -= submitScoreSuccessSample;
		FacebookMainCallback.wallPostFailedEvent -= wallPostFailedSample;
		FacebookMainCallback.wallPostSuccessEvent -= wallPostSuccessSample;
		FacebookMainCallback.allAppRequestsReceiverFailedEvent -= allAppRequestsReceiverFailedSample;
		FacebookMainCallback.allAppRequestsReceiverSuccessEvent -= allAppRequestsReceiverSuccessSample;
		FacebookMainCallback.deleteAppRequestsReceiverFailedEvent -= deleteAppRequestsReceiverFailedSample;
		FacebookMainCallback.deleteAppRequestsReceiverSuccessEvent -= deleteAppRequestsReceiverSuccessSample;
		FacebookMainCallback.unlockAchievementFailedEvent -= unlockAchievementFailedSample;
		FacebookMainCallback.unlockAchievementSuccessEvent -= unlockAchievementSuccessSample;
		FacebookMainCallback.getAllAppScoreSuccessEvent -= getAllAppScoreSuccessSample;
		FacebookMainCallback.getAllAppScoreFailedEvent -=  getAllAppScoreFailedSample;
		FacebookMainCallback.getAllAppAchievementsFailedEvent -= getAllAppAchievementsFailedSample;
		FacebookMainCallback.getAllAppAchievementsSuccessEvent -= getAllAppAchievementsSuccessSample;
		FacebookMainCallback.updateActionPropertyFailedEvent -=updateActionPropertyFailedSample;
		FacebookMainCallback.updateActionPropertySuccessEvent -=updateActionPropertySuccessSample;
		FacebookMainCallback.getDeepLinkFailedEvent -= getDeepLinkFailedSample;
		FacebookMainCallback.getDeepLinkSuccessEvent -= getDeepLinkSuccessSample;
		FacebookMainCallback.AppRequestFailedEvent -= AppRequestFailedSample;
		FacebookMainCallback.AppRequestSuccessEvent -= AppRequestSuccessSample;
		FacebookMainCallback.statusFeedFailedEvent -= statusFeedFailedSample;
		FacebookMainCallback.statusFeedSuccessEvent -= statusFeedSuccessSample;
		FacebookMainCallback.postQuerySuccessEvent -= postQuerySuccessSample;
		FacebookMainCallback.postQueryFailedEvent -= postQueryFailedSample;
		FacebookMainCallback.CallAppRequestAsDirectRequestFailedEvent -= CallAppRequestAsDirectRequestFailedSample;
		FacebookMainCallback.CallAppRequestAsDirectRequestSuccessEvent -= CallAppRequestAsDirectRequestSuccessSample;
		FacebookMainCallback.convertUrlToTexture2dSuccessEvent -= convertUrlToTexture2dSuccessSample;
		// Every event added in OnEnable must appear here too; one left out keeps this instance
		// referenced by the static event.
		FacebookMainCallback.convertUrlToTexture2dFailedEvent -= convertUrlToTexture2dFailedSample;
	}	
	
	//GENERIC CALL BACK
	
	void loginFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Fires with the response string after a login succeeds; the empty body means a successful
	/// login changes nothing here.
	/// </summary>
	void loginSuccessSample(string response)
	{
		
	}
	
	void postScreenshotFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Both outcomes of a screenshot post reach this pair of handlers and are dropped, so a failed
	/// post leaves no trace.
	/// </summary>
	void postScreenshotSuccessSample(string response)
	{
		
	}
	
	/// <summary>
	/// The openGraphGetQuery result arrives as one unparsed string.
	/// </summary>
	void openGraphGetQuerySuccessSample(string data)
	{
		
	}
	
	void openGraphGetQueryFailedSample(string error)
	{
		
	}

	/// <summary>
	/// Friends arrive as one array of ids and one of names; neither array is read, so a null or
	/// empty list makes no difference.
	/// </summary>
	void getFriendsSuccessSample(string[] ids,string[] names)
	{
		
	}
	
	void getFriendsFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Likes come as four string arrays: page categories, page names, creation times and page ids,
	/// with the times kept as text.
	/// </summary>
	void getFriendsLikesSuccessSample(string[] pageCategories,string[] pageNames, string[] pagesCreated_time, string[] PageIds)
	{
		
	}
	
	void getFriendsLikesFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Friends' pictures are given as string arrays of ids, urls and names, not as images.
	/// </summary>
	void getFriendsProfilePicsSuccessSample(string[] ids,string[] urls,string[] names)
	{
		
	}
	
	void getFriendsProfilePicsFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// The user's own picture uses single id, url and name strings instead of arrays.
	/// </summary>
	void getMyProfilePictureSuccessSample(string id,string url,string name)
	{
		
	}
	
	void getMyProfilePictureFailedSample(string error)
	{
		
	}
		
	/// <summary>
	/// Locations come as an array of profile ids and an array of location names.
	/// </summary>
	void getFriendsLocationSuccessSample(string[] profileIds,string[] profileLocationName)
	{
		
	}
	
	void getFriendsLocationFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// All of the user's details come in one string array with no field labels.
	/// </summary>
	void getMyDetailsSuccessSample(string[] myDetails)
	{
		
	}
	
	void getMyDetailsFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// MonoBehaviour.print forwards to Debug.Log, so this error appears in the Unity console
	/// prefixed with the handler name.
	/// </summary>
	void submitScoreFailedSample(string error)
	{
		print ("submitScoreFailedSample "+error);
	}
	
	/// <summary>
	/// Logs the response the same way, so both outcomes of a score submission show in the log.
	/// </summary>
	void submitScoreSuccessSample(string response)
	{
		print ("submitScoreSuccessSample "+response);
	}
	
	void wallPostFailedSample(string error)
	{
		
	}

	/// <summary>
	/// Wall post results are accepted and dropped.
	/// </summary>
	void wallPostSuccessSample(string response)
	{
		
	}
	
	void allAppRequestsReceiverFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Received app requests come as five string arrays: request object ids, sender ids, sender
	/// names, attached data and messages.
	/// </summary>
	void allAppRequestsReceiverSuccessSample(string[] objectIdOfAppReq,string[] from_id,string[] from_name,string[] receivedData,string[] receivedMessage)
	{
		
	}
	
	void deleteAppRequestsReceiverFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Runs after app requests are deleted; the response string is discarded.
	/// </summary>
	void deleteAppRequestsReceiverSuccessSample(string response)
	{


	}
	
	void unlockAchievementFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Both outcomes of an achievement unlock report back through this pair, and both bodies are
	/// empty.
	/// </summary>
	void unlockAchievementSuccessSample(string response)
	{
		
	}

	/// <summary>
	/// Scores come as id and name strings plus an int array, the only numeric payload among these
	/// events.
	/// </summary>
	void getAllAppScoreSuccessSample(string[] ids, string[] names, int[] scores)
	{
		
	}
	
	void getAllAppScoreFailedSample(string error)
	{
		
	}
	
	void getAllAppAchievementsFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// Achievements arrive as eight string arrays, with points kept as text. Only url.Length is
	/// printed, so an empty result logs 0 and a null url array would throw a
	/// NullReferenceException.
	/// </summary>
	void getAllAppAchievementsSuccessSample(string[] url, string[] type, string[] title,string[] image_url,string[] description,string[] updated_time,string[] points,string[] achievement_id)
	{
		print ("SampleListener "+url.Length);
	}
	
	void updateActionPropertyFailedSample(string error)
	{
	
	}
	
	/// <summary>
	/// Action property updates report back here with a response string that is ignored.
	/// </summary>
	void updateActionPropertySuccessSample(string response)
	{
		
	}

	void getDeepLinkFailedSample(string error)
	{
	
	}
	
	/// <summary>
	/// A deep link arrives as one string; nothing here stores or follows it.
	/// </summary>
	void getDeepLinkSuccessSample(string deepLink)
	{
		
	}
	
	void AppRequestFailedSample(string error)
	{
		
	}
	
	/// <summary>
	/// App request results, success or failure, are ignored.
	/// </summary>
	void AppRequestSuccessSample(string response)
	{
		
	}

	void statusFeedFailedSample(string error)
	{
	}
	
	/// <summary>
	/// Status feed posts report through this pair; neither body runs any code.
	/// </summary>
	void statusFeedSuccessSample(string response)
	{
	}

	void postQuerySuccessSample(string response)
	{
	}
	
	/// <summary>
	/// Post query outcomes are dropped the same way.
	/// </summary>
	void postQueryFailedSample(string error)
	{
	}
	
	void CallAppRequestAsDirectRequestFailedSample(string error)
	{

	}
	
	/// <summary>
	/// Direct app request calls report back here; the response is not inspected.
	/// </summary>
	void CallAppRequestAsDirectRequestSuccessSample(string response)
	{
	}
	
	/// <summary>
	/// This is the only handler given engine objects, an array of Texture2D, and it keeps no
	/// reference to them.
	/// </summary>
	void convertUrlToTexture2dSuccessSample(Texture2D[] textures)
	{
	}
	
	/// <summary>
	/// A texture conversion failure gives only an error string, which is ignored.
	/// </summary>
	void convertUrlToTexture2dFailedSample(string error)
	{
	}	

}
