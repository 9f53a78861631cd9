/*
 * Handles product registration in two ways: the user can email a registration request built from
 * the company details in Global.options, or enter a code that unlocks the results page. The code
 * is accepted when it matches a hash of a fixed secret joined to the company email. Hash produces
 * the expected code format, and btReg_Click compares it against the typed code after both are
 * uppercased. The send button is enabled only while FieldsHaveValues passes, rechecked on load and
 * each time a text field loses focus.
 */
using IsoDesign;
using IsoDesign.Data;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

namespace IsoDesign.Dialogs
{
    /// <summary>
    /// Interaktionslogik für RegisterWindow.xaml
    /// </summary>
    public partial class RegisterWindow : Window
    {
        public RegisterWindow()
        {
            InitializeComponent();

            DataContext = Global.projects;	    // Bindet alle Felder an das Projekt
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns false when the company city or email is null; an empty string still counts as a
        /// value here.
        /// </summary>
        private bool FieldsHaveValues()
        {
            bool result = true;

            if (Global.options.CompanyCity == null)
                result = false;

            if (Global.options.CompanyEmail == null)
                result = false;

            return result;
        }

        private void btReg_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string secret = "REGISTRATION_SECRET_PLACEHOLDER";
                // Uppercasing the email makes the code independent of letter case in the address.
                // A null email throws here, and the catch ends the handler.
                string email = Global.options.CompanyEmail.ToUpper();
                // The typed code is uppercased to match the uppercase hex that Hash returns.
                string key = editCode.DisplayText.ToUpper();
                if (email == "" || key == "")
                    return;

                // The secret goes in front of the email, so the code depends on both. Only an
                // exact match, dashes included, sets SerialVerified and enables the results page.
                // A wrong code leaves the window open with no message.
                if (Hash(secret + email) == key)
                {
                    Global.options.SerialVerified = true;
                    Global.mw.pgResults.IsEnabled=true;
                    Close();
                }
            }
            catch (Exception e1)
            {

            }
        }

        private void btSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an empty string is turned away here; the request is sent from the company's
                // own address.
                if (Global.options.CompanyEmail != "")
                {
                    string email = Global.options.CompanyEmail;
                    string empfaenger = "registration@isodesign.example";
                    // The subject and the three result messages come from MainWindow.Sprachliste
                    // by index, so they follow the program language.
                    string titel = "ISODESIGN " + MainWindow.Sprachliste[79];
                    string message = "Registrierungsanfrage " + Environment.NewLine + Environment.NewLine;
                    message += Environment.NewLine + "Firma: " + Global.options.CompanyName;
                    message += Environment.NewLine + "Ort: " + Global.options.CompanyCity;
                    message += Environment.NewLine + "Ansprechpartner: " + Global.options.Ansprechpartner;
                    message += Environment.NewLine + "Telefon: " + Global.options.CompanyPhone;
                    message += Environment.NewLine + "Email: " + Global.options.CompanyEmail;
                    message += Environment.NewLine + Environment.NewLine + "Benutzer '" + Global.options.Ansprechpartner + "' hat sich mit seiner Adresse '" + email + "' registriert.";

                    if (EmailSender.SendMail(email, empfaenger, titel, message, null,"") == false)
                    {
                        MessageBox.Show(MainWindow.Sprachliste[397]);
                    }
                    else
                    {
                        // The window is closed before the success message is shown.
                        Close();

                        MessageBox.Show(MainWindow.Sprachliste[395]);
                    }
                }
                else
                {
                    MessageBox.Show(MainWindow.Sprachliste[396]);
                }
            }
            catch (Exception e1)
            {

            }
        }

        /// <summary>
        /// Hashes the text with SHA-256 over its bytes in the system default encoding and writes
        /// the 32 result bytes as hex pairs, then uppercases them. A dash goes before bytes 4, 8,
        /// …, 28, giving eight groups of eight hex digits and seven dashes, 71 characters in all.
        /// Any exception yields an empty string.
        /// </summary>
        public string Hash(string input)
        {
            try
            {
                byte[] bt = Encoding.Default.GetBytes(input);
                byte[] hashBytes;
                SHA256Managed sha256Hasher= new SHA256Managed();
                hashBytes = sha256Hasher.ComputeHash(bt);

                StringBuilder hashString = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    if (i > 0)
                        if (i % 4 == 0)
                            hashString.Append("-");
                    hashString.Append(hashBytes[i].ToString("x2"));
                }

                sha256Hasher.Clear();
                return hashString.ToString().ToUpper();
            }
            catch (Exception e)
            {
                return "";
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The send button starts enabled only if the city and email already have values.
            btSend.IsEnabled = FieldsHaveValues();
        }

        private void TextEdit_LostFocus(object sender, RoutedEventArgs e)
        {
            btSend.IsEnabled = FieldsHaveValues();
        }
    }
}
