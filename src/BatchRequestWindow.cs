using System.Windows;

namespace IsoDesign
{
    /// <summary>
    /// Selection window for the request and the parts export: the batch window with only its part
    /// list, hidden instead of closed like it.
    /// </summary>
    public class BatchRequestWindow : BatchReportWindow
    {
        /// <summary>
        /// True only after OK since the last activation.
        /// </summary>
        public bool PrintRequest
        {
            get { return Print; }
        }

        public BatchRequestWindow()
        {
            // Owned by the main window, so the hidden window closes with it and does not keep the program running.
            Owner = Global.mw;
            rbStatik.Visibility = Visibility.Collapsed;
            listPrintResults.Visibility = Visibility.Collapsed;
            rbOrder.Visibility = Visibility.Collapsed;
        }
    }
}
