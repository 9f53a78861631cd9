/*
 * Builds what to send, either the whole current project or a new project holding a copy of the
 * current position. It serializes that into a memory stream and mails it as an attachment, with
 * the contact fields as the body. The window hides after a successful send and on close, so the
 * same instance can be shown again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using IsoDesign.Properties;
using DevExpress.Xpf.Editors;
using System.IO;
using System.IO.Compression;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaktionslogik für SendMailattachment.xaml
    /// </summary>
    public partial class SendMailattachment : Window
    {
        /// <summary>
        /// Set at construction and by the caller before each opening, since one window serves both
        /// commands. It chooses between the whole project and only the current position, and it
        /// also picks the attachment name.
        /// </summary>
        internal bool _sendFullProject;

        public SendMailattachment(bool sendFullProject)
        {
            InitializeComponent();
            _sendFullProject = sendFullProject;
        }

        private void btSend_Click(object sender, RoutedEventArgs e)
        {
   
            string tfn = MainWindow.GetTempFileName("isoprj");

            // Walks up from the current position through its parent to the project that owns it.
            IsoProject_ currentProject = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.GetParent().GetParent();
            IsoProject_ newProject = new IsoProject_();
            IsoBauteil_ newBauteil = new IsoBauteil_();

            if (_sendFullProject)
            {
                // The whole project goes as it is, without a copy.
                newProject = currentProject;
            }
            else { 
                newProject.BauteilList.Add(newBauteil);
                // Only a copy of the current position goes, wrapped in a new IsoBauteil_ and
                // IsoProject_.
                IsoPosition_ position = new IsoPosition_(Global.projects.CurrentProject.CurrentBauteil.CurrentPosition);               
                newBauteil.PositionList.Add(position);
            }
            MemoryStream serializedProject = null;
            // If saving fails, the handler stops and the window stays open.
            if(!IsoProject_.SaveProjectFile(newProject, ref serializedProject))
            {
                return;
            }

            string copyTo = "support@vendor.example";
            // A copy goes to the address in editMail only when the box is ticked; otherwise the
            // copy address is empty.
            if (ckCopyMail.IsChecked == true)
            {
                copyTo = editMail.Text;
            }else
            {
                copyTo = "";
            }
            string subject = MainWindow.Sprachliste[_sendFullProject ? 9 : 10];
            // The company, person, phone and comment fields, one per line.
            string body = editCompany.Text + Environment.NewLine + editPerson.Text + Environment.NewLine + editPhone.Text + Environment.NewLine + editComment.Text;
            string sendMailTo = "support@vendor.example";


            string attachment = "supportPosition.isoprj";
            if(_sendFullProject)
            {
                attachment = "supportProject.isoprj";
            }			

            // On failure the window stays open and shows an error text; on success it hides.
            if (!EmailSender.SendMail(copyTo, sendMailTo, subject, body, serializedProject, attachment))
            {
                MessageBox.Show(MainWindow.Sprachliste[398]);
            } else
            {
                this.Visibility = Visibility.Hidden;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps the instance alive for reuse.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }
    }
}
