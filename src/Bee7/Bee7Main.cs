/*
 * Sample scene object that registers itself as the game wall's listener and initializes it on
 * Awake. It forwards Escape presses as back presses and draws an offers button only while the wall
 * reports it is available.
 */
using UnityEngine;
using SimpleJSON;

namespace Bee7
{
	public class Bee7Main : MonoBehaviour, Bee7GameWallPlugin.IEventListener
	{
		private static string BEE7_API_KEY = "YOUR_BEE7_API_KEY";
		private static string BEE7_VENDOR_ID = "torrimex";
		private static bool BEE7_SHOW_REWARDS = true;
		
		public Bee7GameWallPlugin Bee7GameWall { get; set; }
		
		private void Awake()
		{
			DontDestroyOnLoad (this);
			// Init Bee7 game wall
			this.Bee7GameWall = Bee7GameWallPlugin.SharedInstance;
			// The listener is set before Initialize so availability messages caused by init reach
			// this object.
			this.Bee7GameWall.SetEventListener(this);
			this.Bee7GameWall.Initialize(BEE7_API_KEY, BEE7_VENDOR_ID, BEE7_SHOW_REWARDS);
		}
		
		private void Update()
		{
			// On Android, Unity maps the hardware back button to KeyCode.Escape.
			if (Input.GetKeyUp(KeyCode.Escape)) {
				this.Bee7GameWall.onBackPressed();
			}
		}
		
		void OnGUI()
		{
			GUI.Box(new Rect(100, 100, 320, 350), "Bee7 Publisher Game - Wall");
			// Because of the short-circuit, the button is not drawn at all until the wall is
			// available.
			if (this.Bee7GameWall.isGameWallEnabled() 
			    && GUI.Button(new Rect(10, 20, 300, 100), "Show app offers")) {
				this.Bee7GameWall.showGameWall();
			}
		}

		public void onBee7GameWallAvailable(bool available) 
		{
			Debug.Log ("Bee7 game-wall available: " + available);
			if (available) {
			}
		}
		
		public void onBee7Reward(string reward)
		{
			Debug.Log ("Bee7 reward received: " + reward);
		}

		public void onBee7GameWallVisible(bool visible)
		{
			Debug.Log ("Bee7 game-wall visible: " + visible);
			if (visible) {
			}
		}
	}
}
