namespace IsoDesign.Dialogs {

    /// <summary>
    /// Interaction logic for EnterPassword.xaml.
    /// </summary>
    public partial class EnterPassword : System.Windows.Window {
        ///Liefert, ob das eingegebene Password das gewünschte ist
        public bool valid;
        ///String, welcher das zu prüfende Passwort enthält
        private string validPassword_;

        public EnterPassword(string validPassword) {
            InitializeComponent();

            validPassword_ = validPassword;
            valid = false;
        }

        /// <summary>
        /// Das Password wird auf Richtigkeit geprüft und das Dialogfeld wird geschlossen
        /// wenn es korrekt war.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, System.Windows.RoutedEventArgs e) {

            // Checked on every change; the dialog hides as soon as the exact text matches.
            if ((sender as System.Windows.Controls.PasswordBox).Password == validPassword_) {
                valid = true;
                this.Visibility = System.Windows.Visibility.Hidden;
            }
            else {
                valid = false;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Closing is cancelled and the window only hidden, so the instance stays usable and
            // valid keeps its last value for the caller.
            e.Cancel = true;
            this.Visibility = System.Windows.Visibility.Hidden;
        }
    }
}
