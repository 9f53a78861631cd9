/*
 * A confirm-or-cancel dialog that is hidden instead of closed, so one instance can be shown again.
 * Print is reset to false whenever the window is activated, set to true by OK and set to false by
 * Cancel. PrintReport and PrintOrder report the two radio buttons only when Print is true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;
using IsoDesign;

namespace IsoDesign
{
    /// <summary>
    /// Interaktionslogik für BatchReport.xaml
    /// </summary>
    public partial class BatchReportWindow : Window
    {
        /// <summary>
        /// False unless OK was pressed since the last activation; otherwise the state of rbStatik.
        /// </summary>
        public bool PrintReport
        {
            get
            {
                if (Print)
                {
                    return rbStatik.IsChecked.Value;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same gate as PrintReport, but reads rbOrder.
        /// </summary>
        public bool PrintOrder
        {
            get
            {
                if (Print)
                {
                    return rbOrder.IsChecked.Value;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Print
        {
            get;
            set;
        }

        public BatchReportWindow()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow((Button)sender).Visibility = Visibility.Hidden;
            Print = false;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            Print = true;
            Window.GetWindow((Button)sender).Visibility = Visibility.Hidden;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close keeps the window object alive, because a closed WPF window
            // cannot be shown again. Closing it with the title bar then counts as Cancel, since
            // Print keeps its reset value.
            e.Cancel = true;
            this.Visibility = System.Windows.Visibility.Hidden;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Reset on every activation, so an OK from an earlier showing does not carry over.
            Print = false;
        }
    }
}
