// Stand-in for DevExpress (outside code that can't be had): the theme helper the application start calls.
// No themes are rendered; the call only keeps the start path of App as it is.
namespace DevExpress.Xpf.Core
{
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; }

        public static void UpdateApplicationThemeName()
        {
        }
    }
}
