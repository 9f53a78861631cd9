/*
 * Handles a startup event by having DevExpress's ApplicationThemeHelper update the application
 * theme name.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace IsoDesign {
    public partial class App : Application {
        private void OnAppStartup_UpdateThemeName(object sender, StartupEventArgs e) {
            ApplicationThemeHelper.UpdateApplicationThemeName();
        }
    }
}
