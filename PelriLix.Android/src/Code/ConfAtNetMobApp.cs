/*
 * Writes a line to debug output; builds without DEBUG defined drop it.
 */
namespace PelriLix.Android.Code
{
    public static class ConfAtNetMobApp
    {
        public static void LogDebug(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }
    }
}
