// Stand-in for the Ellemex licence library: it always refuses.
namespace Ellemex.License
{
    public enum Limitation_RightsManagement_VideoTube_Plugins
    {
        Ace_FaceRecognition_Plugin,
    }

    public enum GetLimitation_Flag
    {
        LIMITFLAG_AUTHORIZED,
    }

    public enum EllemexProductId
    {
        FaceRecognitionPlugin,
    }

    public static class LicenseHelper
    {
        public static bool GetLimitation(Limitation_RightsManagement_VideoTube_Plugins limitation, GetLimitation_Flag flag)
        {
            return false;
        }

        public static bool IsTrialPluginExpired(Limitation_RightsManagement_VideoTube_Plugins limitation, EllemexProductId productId)
        {
            return false;
        }
    }
}
