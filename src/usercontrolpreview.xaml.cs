/*
 * Shows DevExpress report previews: a finished report can be set directly, or a report is built
 * for the current project with the current position appended as a subreport below the detail
 * section, then rendered and shown fit to width. Exceptions in the constructor and report building
 * are swallowed, so failures leave the preview as it was.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Printing;
using DevExpress.Xpf.DocumentViewer;
using IsoDesign.Data;
using DevExpress.XtraReports.UI;

namespace IsoDesign
{
    /// <summary>
    /// Interaktionslogik für UserControlPreview.xaml
    /// </summary>
    public partial class UserControlPreview : UserControl
    {
            public MainWindow MainWindow { get; set; }

            public UserControlPreview()
        {
            InitializeComponent();
            try
            {
                // Any exception here leaves MainWindow null.
                MainWindow = Global.mw;
            }
            catch(Exception)
            {
            }
        }

        public void SetReport(MainReport rep)
        {
            previewControl.DocumentSource = rep;
        }

        public void CreatePosReport()
        {
            try
            {
                IsoProject_ proj = Global.projects.CurrentProject;
                IsoPosition_ bauteil = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                MainReport report = new MainReport();
                report.FillData(proj, Data.Language.NotSet);

                // The subreport width is the page width minus both configured margins, e.g. 850 -
                // 100 - 100 = 650.
                PositionReport posreport = new PositionReport(report.PageWidth - Global.options.MarginLeft - Global.options.MarginRight);
                posreport.FillData(bauteil, Data.Language.NotSet);

                XRSubreport subreport = new XRSubreport();
                subreport.ReportSource = posreport;

                //Bestimmen, wo die letzte Control in der Detailsection liegt
                float topDelta = 0.0f;
                // With an empty detail section the subreport starts at 0.
                if (report.Detail.Controls.Count > 0)
                {
                    topDelta = report.Detail.Controls[report.Detail.Controls.Count - 1].BottomF;
                }

                report.Detail.Controls.Add(subreport);
                subreport.TopF = topDelta;

                // Pages are generated before the viewer receives the report.
                report.CreateDocument();
                previewControl.ZoomMode = ZoomMode.FitToWidth;
                previewControl.DocumentSource = report;
            }
            catch(Exception)
            {
            }
        }
    }
}
