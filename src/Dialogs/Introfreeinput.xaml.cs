/*
 * Shows an intro window whose confirm button sets a public flag and hides the window instead of
 * closing it.
 */
namespace IsoDesign.Dialogs {
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for IntroFreeInput.xaml
    /// </summary>
    public partial class IntroFreeInput : Window {
        /// <summary>
        /// False until the confirm button is clicked; nothing in this class resets it.
        /// </summary>
        public bool confirmed;

        public IntroFreeInput() {
            InitializeComponent();
        }

        private void btConfirm_Click(object sender, RoutedEventArgs e) {
            confirmed = true;
            this.Visibility = Visibility.Hidden;
        }
    }
}
