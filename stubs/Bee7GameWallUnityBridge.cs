// Stand-in for the Bee7 game wall's Java bridge, reached through the JNI stand-in by its full Java
// name. Records each call in SdkLog; the wall's events (onAvailableChange, onReward,
// onVisibleChange) come from the Bee7 service: the host delivers them with Player.SendMessage to
// "Bee7GameWallPlugin".
namespace com.bee7.gamewall.unity
{
    public class Bee7GameWallUnityBridge
    {
        static readonly Bee7GameWallUnityBridge instance = new Bee7GameWallUnityBridge();

        public static Bee7GameWallUnityBridge getInstance()
        {
            SdkLog.Add("Bee7GameWallUnityBridge.getInstance");
            return instance;
        }

        public void init(string apiKey, string vendorId, bool showRewards)
        {
            SdkLog.Add("Bee7GameWallUnityBridge.init", apiKey, vendorId, showRewards);
        }

        public void showGameWall()
        {
            SdkLog.Add("Bee7GameWallUnityBridge.showGameWall");
        }

        public void onBackPressed()
        {
            SdkLog.Add("Bee7GameWallUnityBridge.onBackPressed");
        }

        public void resume()
        {
            SdkLog.Add("Bee7GameWallUnityBridge.resume");
        }
    }
}
