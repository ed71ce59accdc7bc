// Stand-in for ScriptHookVDotNet v3 (GTA.UI): what is shown on screen is printed by the host (Host).
namespace GTA.UI
{
    public static class Screen
    {
        public static void ShowHelpTextThisFrame(string helpText) => Host.HelpThisFrame = helpText;

        public static void ShowSubtitle(string message, int duration = 2500) => Host.ShowSubtitle(message, duration);
    }

    public static class Notification
    {
        public static int Show(string message, bool blinking = false)
        {
            Host.Print("notification", message);
            return Host.NextHandle++;
        }
    }
}
