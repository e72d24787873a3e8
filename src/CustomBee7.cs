/*
 * Game-side Bee7 listener that persists across scenes and makes itself the static Instance on
 * Awake. It registers with the shared plugin and initializes it, forwards Escape as a back press,
 * and turns reward JSON into gold.
 */
using System;
using UnityEngine;
using Bee7;
using SimpleJSON;

public class CustomBee7 : MonoBehaviour, Bee7GameWallPlugin.IEventListener
{
    public static CustomBee7 Instance = new CustomBee7();
    
	private static string BEE7_API_KEY = "YOUR_BEE7_API_KEY";
	private static string BEE7_VENDOR_ID = string.Empty;
	private static bool BEE7_SHOW_REWARDS = true;
	
    public Bee7GameWallPlugin Bee7GameWall { get; set; }
	
	public void onBee7GameWallAvailable(bool available) 
	{
		if (available) {
		}
	}
	
	public void onBee7Reward(string reward)
	{
	    try
	    {
	        // For {"virtualCurrencyAmount":50}, 50 gold is granted. A missing or non-positive
	        // amount grants nothing. Parse errors are logged and not rethrown.
	        var n = JSON.Parse(reward);
            int gold = n["virtualCurrencyAmount"].AsInt;
            if (gold > 0)
            {
                MenuController.GrantGold(gold);
            }

	    }
        catch(Exception e)
	    {
	        Debug.Log("Bee7 reward not granted: " + e.Message);
	    }
	}

	public void onBee7GameWallVisible(bool visible)
	{
		if (visible) {
		}
	}
	
	private void Awake()
	{
		DontDestroyOnLoad (this);
		// Replaces the field initializer's object with this scene component, so later callers
		// reach the registered listener.
		Instance = this;
		// Init Bee7 game wall
		this.Bee7GameWall = Bee7GameWallPlugin.SharedInstance;
		this.Bee7GameWall.SetEventListener(this);
		this.Bee7GameWall.Initialize(BEE7_API_KEY, BEE7_VENDOR_ID, BEE7_SHOW_REWARDS);
	}
    
    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape)) {
        	this.Bee7GameWall.onBackPressed();
        }
    }
    
    public bool IsGameWallEnabled()
    {
        return this.Bee7GameWall.isGameWallEnabled();
    }

    public void ShowGameWall()
	{
	    // When the plugin has not reported availability, nothing is shown.
	    if (Bee7GameWall.isGameWallEnabled())
	    {
	        Bee7GameWall.showGameWall();
        }
	}
}
