/*
 * Routes Upsight SDK callbacks into the game's menu: while the component is enabled it subscribes
 * one handler to each UpsightManager static event, and it removes every one of them when disabled.
 * Most handlers are empty. The active ones refill the preloaded content after the app-open request
 * succeeds and after each placement is dismissed, and they credit gem or gold rewards to the
 * player's balance before refreshing the user data screen. After each scene load it also caches an
 * InAppPurchase component found by object name.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomUpsightEventListener : MenuBaseScreen
{
	InAppPurchase InAppPurchaseObject;
	public CustomUpsightEventListener()
	{
	}
	/// <summary>
	/// Runs after every scene load; if no object named "InAppPurchase" exists in the new scene, the
	/// field keeps whatever it held before.
	/// </summary>
	void OnLevelWasLoaded(int level){
		if(GameObject.Find("InAppPurchase")){
			InAppPurchaseObject = GameObject.Find("InAppPurchase").GetComponent<InAppPurchase>();	
		}
	}
	/// <summary>
	/// Subscriptions follow the enable state, so a disabled listener gets no callbacks. Each +=
	/// here needs a matching -= in OnDisable, or the static event keeps a reference to this
	/// component after it is disabled or destroyed.
	/// </summary>
	void OnEnable()
	{
		UpsightManager.openRequestSucceededEvent += openRequestSucceededEvent;
		UpsightManager.openRequestFailedEvent += openRequestFailedEvent;
		UpsightManager.contentWillDisplayEvent += contentWillDisplayEvent;
		UpsightManager.contentDidDisplayEvent += contentDidDisplayEvent;
		UpsightManager.contentRequestLoadedEvent += contentRequestLoadedEvent;
		UpsightManager.contentRequestFailedEvent += contentRequestFailedEvent;		
		UpsightManager.contentPreloadSucceededEvent += contentPreloadSucceededEvent;
		UpsightManager.contentPreloadFailedEvent += contentPreloadFailedEvent;
		UpsightManager.badgeCountRequestSucceededEvent += badgeCountRequestSucceededEvent;
		UpsightManager.badgeCountRequestFailedEvent += badgeCountRequestFailedEvent;
		UpsightManager.trackInAppPurchaseSucceededEvent += trackInAppPurchaseSucceededEvent;
		UpsightManager.trackInAppPurchaseFailedEvent += trackInAppPurchaseFailedEvent;
		UpsightManager.reportCustomEventSucceededEvent += reportCustomEventSucceededEvent;
		UpsightManager.reportCustomEventFailedEvent += reportCustomEventFailedEvent;
		UpsightManager.contentDismissedEvent += contentDismissedEvent;
		UpsightManager.makePurchaseEvent += makePurchaseEvent;
		UpsightManager.dataOptInEvent += dataOptInEvent;
		UpsightManager.unlockedRewardEvent += unlockedRewardEvent;
		UpsightManager.pushNotificationWithContentReceivedEvent += pushNotificationWithContentReceivedEvent;
		UpsightManager.pushNotificationWithUrlReceivedEvent += pushNotificationWithUrlReceivedEvent;
	}
	
	
	/// <summary>
	/// Must mirror OnEnable line for line; adding a handler in one place without the other leaves a
	/// stale subscription or an unmatched removal.
	/// </summary>
	void OnDisable()
	{
		UpsightManager.openRequestSucceededEvent -= openRequestSucceededEvent;
		UpsightManager.openRequestFailedEvent -= openRequestFailedEvent;
		UpsightManager.contentWillDisplayEvent -= contentWillDisplayEvent;
		UpsightManager.contentDidDisplayEvent -= contentDidDisplayEvent;
		UpsightManager.contentRequestLoadedEvent -= contentRequestLoadedEvent;
		UpsightManager.contentRequestFailedEvent -= contentRequestFailedEvent;		
		UpsightManager.contentPreloadSucceededEvent -= contentPreloadSucceededEvent;
		UpsightManager.contentPreloadFailedEvent -= contentPreloadFailedEvent;
		UpsightManager.badgeCountRequestSucceededEvent -= badgeCountRequestSucceededEvent;
		UpsightManager.badgeCountRequestFailedEvent -= badgeCountRequestFailedEvent;
		UpsightManager.trackInAppPurchaseSucceededEvent -= trackInAppPurchaseSucceededEvent;
		UpsightManager.trackInAppPurchaseFailedEvent -= trackInAppPurchaseFailedEvent;
		UpsightManager.reportCustomEventSucceededEvent -= reportCustomEventSucceededEvent;
		UpsightManager.reportCustomEventFailedEvent -= reportCustomEventFailedEvent;
		UpsightManager.contentDismissedEvent -= contentDismissedEvent;
		UpsightManager.makePurchaseEvent -= makePurchaseEvent;
		UpsightManager.dataOptInEvent -= dataOptInEvent;
		UpsightManager.unlockedRewardEvent -= unlockedRewardEvent;
		UpsightManager.pushNotificationWithContentReceivedEvent -= pushNotificationWithContentReceivedEvent;
		UpsightManager.pushNotificationWithUrlReceivedEvent -= pushNotificationWithUrlReceivedEvent;
	}
	
	// Open request event handlers
	void openRequestSucceededEvent(Dictionary<string, object> dict)
	{
		// Fires in response to Upsight.requestAppOpen in CustomUpsightManager, on start and on
		// every resume. PreLoadAllPlacements does nothing until the first-time user experience is
		// complete.
		CustomUpsightManager.PreLoadAllPlacements();
	}
	/// <summary>
	/// A failed open is not retried here, so nothing is preloaded until the next successful open,
	/// which the manager requests again on resume.
	/// </summary>
	void openRequestFailedEvent(string error)
	{
	}

	// Display content request event handlers
	void contentWillDisplayEvent(string placementID)
	{
	}
	void contentDidDisplayEvent(string placementID)
	{
	}
	
	void contentRequestLoadedEvent(string placement)
	{
	}
	void contentRequestFailedEvent(string placement, string error)
	{
	}	

	// Preload content request event handlers
	void contentPreloadSucceededEvent(string placement)
	{
	}
	void contentPreloadFailedEvent(string placement, string error)
	{
	}	
	
	// Badge count event handlers
	void badgeCountRequestSucceededEvent(int badgeCount)
	{
	}
	void badgeCountRequestFailedEvent(string error)
	{
	}
	
	// In-Apps event handlers
	void trackInAppPurchaseSucceededEvent()
	{
	}
	void trackInAppPurchaseFailedEvent(string error)
	{
	}
	
	// Custom Events event handlers
	void reportCustomEventSucceededEvent()
	{
	}
	void reportCustomEventFailedEvent(string error)
	{
	}
	
	// Other event handlers
	void contentDismissedEvent(string placement, string dismissType)
	{
		// Refills the slot for the dismissed placement so the next request for it can be served
		// from a fresh preload. This is still gated on FTUE completion inside PreLoadPlacement.
		CustomUpsightManager.PreLoadPlacement(placement);
		
	}
	void makePurchaseEvent(UpsightPurchase purchase)
	{
	}
	void dataOptInEvent(Dictionary<string, object> dict)
	{
	}
	
	/// <summary>
	/// Only the names "reward_gems" and "reward_gold" are credited, and any other reward name is
	/// ignored. The quantity is added as given: for example, "reward_gold" with quantity 500 adds
	/// 500 gold, then the screen is redrawn.
	/// </summary>
	void unlockedRewardEvent(UpsightReward reward) {
        if(reward.name == "reward_gems"){
     		UserData.Instance.BalanceCurrency.AddGems(reward.quantity);
      		// Redraws so the displayed balance matches the total that was just updated.
      		MenuControllerObject.UserDataScreenObject.UpdateScreen();    	
        }
       if(reward.name == "reward_gold"){
     		UserData.Instance.BalanceCurrency.AddGold(reward.quantity);
      		MenuControllerObject.UserDataScreenObject.UpdateScreen();    	
        }
	}
	
	void pushNotificationWithContentReceivedEvent(string messageID, string contentUnitID)
	{
	}
	void pushNotificationWithUrlReceivedEvent(string url)
	{
	}
}
