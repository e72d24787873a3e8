/*
 * Wraps an Android Java bridge object so Unity code can drive a Bee7 game wall. Outgoing commands
 * pass by method name through Bee7BridgeCall. Results come back as string messages to
 * onAvailableChange, onReward and onVisibleChange, which turn them into typed calls on the one
 * registered listener. Availability is also cached in gameWallEnabled, so callers can poll
 * isGameWallEnabled without waiting for an event.
 */
using UnityEngine;
using System;
using SimpleJSON;

namespace Bee7
{
	public class Bee7GameWallPlugin : MonoBehaviour
	{
        public interface IEventListener
        {
            void onBee7GameWallAvailable(bool available);
            void onBee7Reward(string reward);
            void onBee7GameWallVisible(bool visible);
        }
		
		/// <summary>
		/// Only one listener is held. Events that arrive before one is set are dropped, though
		/// availability is still cached.
		/// </summary>
		private Bee7GameWallPlugin.IEventListener eventListener;
		private static Bee7GameWallPlugin instance;
        /// <summary>
        /// Fetched once through the bridge class's static getInstance. If it is null, every
        /// Bee7BridgeCall quietly does nothing.
        /// </summary>
        private readonly AndroidJavaObject bee7BridgeObject;
        private bool gameWallEnabled;
		
		private Bee7GameWallPlugin()
		{
            using (var class_bee7Bridge = new AndroidJavaClass("com.bee7.gamewall.unity.Bee7GameWallUnityBridge"))
            {
                this.bee7BridgeObject = class_bee7Bridge.CallStatic<AndroidJavaObject>("getInstance");
            }
		}
        
        public void SetEventListener(Bee7GameWallPlugin.IEventListener listener)
		{
            // A null listener is ignored, so once a listener is set it can be replaced but never
            // cleared.
            if (listener != null)
            {
			    this.eventListener = listener;
            }
		}
		
		public static Bee7GameWallPlugin SharedInstance
		{
			get {
				// On first access this creates a GameObject named "Bee7GameWallPlugin" that
				// survives scene loads. Later accesses return the same component.
				if (Bee7GameWallPlugin.instance == null)
				{
					GameObject gameObject = new GameObject("Bee7GameWallPlugin");
					Bee7GameWallPlugin.instance = gameObject.AddComponent<Bee7GameWallPlugin>();
					DontDestroyOnLoad(gameObject);
				}
				
				return Bee7GameWallPlugin.instance;
			}
		}

        private void Bee7BridgeCall(string methodName, params object[] args)
        {
            if (this.bee7BridgeObject != null)
            {
                this.bee7BridgeObject.Call(methodName, args);
            }
        }
		
		/// <summary>
		/// Arguments reach the Java init method in this order: API key, vendor id, show-rewards
		/// flag.
		/// </summary>
		public void Initialize(string bee7ApiKey, string bee7VendorId, bool showRewards)
		{
            this.Bee7BridgeCall("init", bee7ApiKey, bee7VendorId, showRewards);
		}
		
		public bool isGameWallEnabled()
		{
			return this.gameWallEnabled;
		}

		public void onAvailableChange(string message)
		{
            // Only the exact, case-sensitive string "true" enables the wall. "True", "1" or null
            // all give false.
            if (String.Equals(message, "true")) {
                this.gameWallEnabled = true;
            } else {
                this.gameWallEnabled = false;
            }
            
            if (this.eventListener != null) {
                this.eventListener.onBee7GameWallAvailable(this.gameWallEnabled); 
            }
		}
		
		public void onReward(string reward)
        {
			if (this.eventListener != null) {
				this.eventListener.onBee7Reward(reward);
			}
		}

		public void onVisibleChange(string message)
		{	
			// Parsed by the same rule as availability, but not cached.
			bool visible = false;
            if (String.Equals(message, "true")) {
                visible = true;
            }
            else {
                visible = false;
            }
            
            if (this.eventListener != null) {
                this.eventListener.onBee7GameWallVisible(visible);
            }
		}
		
		public void showGameWall()
		{
            this.Bee7BridgeCall("showGameWall");
		}

		public void onBackPressed()
		{
            this.Bee7BridgeCall("onBackPressed");
		}

        void OnApplicationPause(bool pauseStatus)
        {
            // The bridge is told to resume only when the app returns from pause. Nothing is sent
            // when the app pauses.
            if (pauseStatus == false)
            {
                this.Bee7BridgeCall("resume");
            }   
        }
	}
}
