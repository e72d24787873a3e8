// Stand-in for the Upsight SDK's Unity plugin (Upsight, UpsightManager, UpsightPurchase,
// UpsightReward): records each call in SdkLog. UpsightManager is a MonoBehaviour on the
// "UpsightManager" object; the server's messages (host: Player.SendMessage("UpsightManager", ...),
// JSON) raise the static events whose handlers act.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public static class Upsight
{
    /// <summary>
    /// Calls are only logged and contact no server, unlike the SDK; events fire only when the host
    /// sends the native message.
    /// </summary>
    public static void init(string appToken, string appSecret, string gcmProjectNumber)
    {
        SdkLog.Add("Upsight.init", appToken, appSecret, gcmProjectNumber);
    }

    public static void requestAppOpen()
    {
        SdkLog.Add("Upsight.requestAppOpen");
    }

    public static void registerForPushNotifications()
    {
        SdkLog.Add("Upsight.registerForPushNotifications");
    }

    public static void preloadContentRequest(string placementID)
    {
        SdkLog.Add("Upsight.preloadContentRequest", placementID);
    }

    public static void sendContentRequest(string placementID, bool showsOverlayImmediately, bool shouldAnimate)
    {
        SdkLog.Add("Upsight.sendContentRequest", placementID, showsOverlayImmediately, shouldAnimate);
    }
}

public class UpsightPurchase
{
}

public class UpsightReward
{
    public string name;
    public int quantity;
}

public class UpsightManager : MonoBehaviour
{
    public static event Action<Dictionary<string, object>> openRequestSucceededEvent;
    public static event Action<string> openRequestFailedEvent;
    public static event Action<string> contentWillDisplayEvent;
    public static event Action<string> contentDidDisplayEvent;
    public static event Action<string> contentRequestLoadedEvent;
    public static event Action<string, string> contentRequestFailedEvent;
    public static event Action<string> contentPreloadSucceededEvent;
    public static event Action<string, string> contentPreloadFailedEvent;
    public static event Action<int> badgeCountRequestSucceededEvent;
    public static event Action<string> badgeCountRequestFailedEvent;
    public static event Action trackInAppPurchaseSucceededEvent;
    public static event Action<string> trackInAppPurchaseFailedEvent;
    public static event Action reportCustomEventSucceededEvent;
    public static event Action<string> reportCustomEventFailedEvent;
    public static event Action<string, string> contentDismissedEvent;
    public static event Action<UpsightPurchase> makePurchaseEvent;
    public static event Action<Dictionary<string, object>> dataOptInEvent;
    public static event Action<UpsightReward> unlockedRewardEvent;
    public static event Action<string, string> pushNotificationWithContentReceivedEvent;
    public static event Action<string> pushNotificationWithUrlReceivedEvent;

    // Native message receivers, each taking a JSON object.
    void openRequestSucceeded(string json)
    {
        openRequestSucceededEvent?.Invoke(JsonSerializer.Deserialize<Dictionary<string, object>>(json));
    }

    /// <summary>{"placement":"onmap","dismissType":"..."}</summary>
    void contentDismissed(string json)
    {
        JsonElement message = JsonDocument.Parse(json).RootElement;
        contentDismissedEvent?.Invoke(message.GetProperty("placement").GetString(), message.GetProperty("dismissType").GetString());
    }

    /// <summary>{"name":"reward_gems","quantity":5}</summary>
    void unlockedReward(string json)
    {
        unlockedRewardEvent?.Invoke(JsonSerializer.Deserialize<UpsightReward>(json, new JsonSerializerOptions { IncludeFields = true }));
    }
}
