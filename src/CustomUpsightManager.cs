/*
 * Starts and resumes the Upsight and Kontagent sessions for the running build and platform. Awake
 * keeps the object alive across scene loads and records how many days have passed since first
 * launch. For a genuine app only, Start fills credentials through Init, initializes Upsight,
 * requests an app open, registers for push on non-Amazon builds and starts a Kontagent session.
 * OnApplicationPause stops that session on pause and repeats the open and session start on resume.
 * The static helpers hold back preloading and display until the first-time user experience is
 * complete.
 */
using UnityEngine;
using System;

public class CustomUpsightManager : TorriMexBehaviour
{	
	
	string androidAppToken = string.Empty;
	string androidAppSecret = string.Empty;
	string androidAPIKey = string.Empty;
	string gcmProjectNumber = string.Empty;
	
	string iosAppToken = string.Empty;
	string iosAppSecret = string.Empty;
	string iosAPIKey = string.Empty;
	
	// Kontagent's key for the platform the build runs on.
	string APIKey
	{
		get { return Application.platform == RuntimePlatform.IPhonePlayer ? iosAPIKey : androidAPIKey; }
	}
	
	void Awake()
	{
		base.Awake();
		DontDestroyOnLoad(this.gameObject);
		SaveTimeSinceFirstLaunch();
	}
	
	/// <summary>
	/// Chooses one of four Android credential sets from two flags (production or dev, Amazon or
	/// not), while the iOS values depend only on the production flag. Amazon branches leave
	/// gcmProjectNumber at its empty default.
	/// </summary>
	void Init()
	{
		
		if(Globals.isProductionBuild)
		{
			if(!Globals.isAmazonBuild)
			{
				androidAppToken = "PROD_ANDROID_APP_TOKEN";
				androidAppSecret = "PROD_ANDROID_APP_SECRET";
				androidAPIKey = "PROD_ANDROID_API_KEY";
				gcmProjectNumber = "GCM_PROJECT_NUMBER";
			}
			else
			{
				androidAppToken = "PROD_AMAZON_APP_TOKEN";
				androidAppSecret = "PROD_AMAZON_APP_SECRET";
				androidAPIKey = "PROD_AMAZON_API_KEY";
				
			}
					
			iosAppToken = "PROD_IOS_APP_TOKEN";
			iosAppSecret = "PROD_IOS_APP_SECRET";
			iosAPIKey = "PROD_IOS_API_KEY";
		}
		else
		{
			if(!Globals.isAmazonBuild)
			{
				androidAppToken = "DEV_ANDROID_APP_TOKEN";
				androidAppSecret = "DEV_ANDROID_APP_SECRET";
				androidAPIKey = "DEV_ANDROID_API_KEY";
				gcmProjectNumber = "GCM_PROJECT_NUMBER";
			}
			else
			{
				androidAppToken = "DEV_AMAZON_APP_TOKEN";
				androidAppSecret = "DEV_AMAZON_APP_SECRET";
				androidAPIKey = "DEV_AMAZON_API_KEY";
				
			}
				
			iosAppToken = "DEV_IOS_APP_TOKEN";
			iosAppSecret = "DEV_IOS_APP_SECRET";
			iosAPIKey = "DEV_IOS_API_KEY";
		}
		
	}
	
	void Start()
	{		
		base.Start();
		
		// For a non-genuine app, Init never runs and no SDK is started. OnApplicationPause checks
		// the same flag, so a session is never started with the empty default keys.
		if(!Globals.isAppGenuine){
			return;
		}
		
		Init();
		
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Only non-Amazon Android builds pass gcmProjectNumber as the third argument; iOS and
			// Amazon pass null.
			Upsight.init(iosAppToken, iosAppSecret, null);
		}
		else if(Globals.isAmazonBuild)
		{
			Upsight.init(androidAppToken, androidAppSecret, null);
		}
		else
		{
			Upsight.init(androidAppToken, androidAppSecret, gcmProjectNumber);
		}


		// Success raises openRequestSucceededEvent, which CustomUpsightEventListener answers by
		// preloading all placements.
		Upsight.requestAppOpen();
		if(!Globals.isAmazonBuild)
		{
			Upsight.registerForPushNotifications();
		}
		
		// APIKey switches on the runtime platform only, so Amazon builds get the Amazon
		// androidAPIKey assigned in Init.
		KontagentBinding.startSession(APIKey, false);
		
	}
	
	void Update()
	{
		base.Update();
		
	}
	
	/// <summary>
	/// Requests preloads for twelve fixed placement names, in a single pass only once FTUE is
	/// complete.
	/// </summary>
	public static void PreLoadAllPlacements() {
		
		/** Do not preload any content for First time user **/
		if(FTUE.Instance.IsFTUEComplete){
			Upsight.preloadContentRequest("ongarage");
			Upsight.preloadContentRequest("onmap");
			Upsight.preloadContentRequest("onsettings");
			Upsight.preloadContentRequest("buttonpressmoregames");
			Upsight.preloadContentRequest("onachievements");
			Upsight.preloadContentRequest("onupgradepopup");
			Upsight.preloadContentRequest("onrobotinfopopup");
			Upsight.preloadContentRequest("ongemsshoppopup");
			Upsight.preloadContentRequest("onfightpopup");
			Upsight.preloadContentRequest("onfightresultpopup");
			Upsight.preloadContentRequest("onrobotcardsdrawer");
			Upsight.preloadContentRequest("onsupportcardsdrawer");
		}
	}
	
	public static void PreLoadPlacement(string PlacementId) {
		
		/** Do not preload any content for First time user **/
		if(FTUE.Instance.IsFTUEComplete){
			Upsight.preloadContentRequest(PlacementId);
		}		
		
	}
	
	public static void RequestPlacement(string PlacementId)
	{
		/** Do not display any content for First time user **/
		if(FTUE.Instance.IsFTUEComplete){
			Upsight.sendContentRequest(PlacementId, false, true);
		}
	}
	
	
	/** SAVING THE SYSYEM TIME AND CALUCLATE THIS TIME WNEN REQUIRED **/
	
	void SaveTimeSinceFirstLaunch(){
		
		// The first run stores DateTime.Now.ToBinary() as a decimal string; ToBinary keeps the
		// DateTimeKind, so FromBinary restores the same local time later.
		if(	!PlayerPrefs.HasKey("_k_firstLaunchDate")){

			PlayerPrefs.SetString ("_k_firstLaunchDate", DateTime.Now.ToBinary()+"");
			Globals.DaysSinceFirstLaunch = 0;
		}
		else {
			
			// Convert.ToInt64 throws if the stored string is not a valid integer.
			long firstLaunchDate  = System.Convert.ToInt64(PlayerPrefs.GetString("_k_firstLaunchDate"));
			DateTime firstLaunchTime	= System.DateTime.FromBinary(firstLaunchDate);
			
			TimeSpan timeElapsed = System.DateTime.Now.Subtract (firstLaunchTime);
			
			// Only whole days count: 47 hours elapsed gives a TimeSpan whose Days is 1.
			Globals.DaysSinceFirstLaunch = timeElapsed.Days;
		}
	}
	
	void OnApplicationPause ( bool pauseStatus  )
	{
		if(!Globals.isAppGenuine){
			return;
		}
		
		// pauseStatus false means the app returned to the foreground, so the open request (and
		// with it the placement preloads) and the Kontagent session are renewed.
		if(!pauseStatus){
			Upsight.requestAppOpen();
			KontagentBinding.startSession(APIKey, false);	
		}
		else {
			KontagentBinding.stopSession();
		}
	}
}
