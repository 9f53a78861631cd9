/*
 * Handles the ribbon commands for sending a position, building an order request, opening fixed
 * links and switching the design code of the current project (Global.projects.CurrentProject). A
 * request runs in four steps: Request_ItemClick lists every position in a BatchRequestWindow,
 * CreateOrderPartList merges the elements of the chosen positions into Parts entries,
 * stringRequest turns those entries into text lines, and CreateRequest hands the text to the mail
 * client as a mailto URI. ckCode_ItemClick stores the code chosen on the ribbon, clears the
 * results of every position and adapts the concrete controls. setCode checks the ribbon item for
 * the stored code and then runs the same handler. Texts come from Sprachliste by index, and the
 * sendMail and requestSelection dialogs are kept and reused across calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using DevExpress.Xpf.Docking;
using System.Windows.Forms;
using System.Windows.Controls;
using Newtonsoft.Json;
using OfficeOpenXml;
using DevExpress.Xpf.Editors;
using System.Text;
using System.Net.Http;
using DevExpress.XtraReports.UI;
using System.Diagnostics.Tracing;
using System.Linq;
using IsoDesign.Views;
using IsoDesign.Data;
using DevExpress.Xpf.Printing;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;

namespace IsoDesign
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DXRibbonWindow
    {
        /// <summary>
        /// Opens the send-mail dialog for the current position. Any exception on the way, such as a
        /// missing current component or position, is swallowed, and then no dialog appears.
        /// </summary>
        private void SendPos_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                MainWindow mw = Global.mw;
                IsoProject_ project = Global.projects.CurrentProject;
                IsoBauteil_ bauteil = project.CurrentBauteil;
                IsoPosition_ pos = bauteil.CurrentPosition;
                IsoBauteil_ parent = pos.GetParent();
                IsoProject_ projParent = parent.GetParent();

                // The dialog is created once and then reused. The company fields are filled from
                // Global.options only at creation, so later edits in the dialog stay in place on
                // the next call.
                if (sendMail == null)
                {
                    sendMail = new SendMailattachment(false);
                    sendMail.Owner = this;
                    sendMail.editCompany.EditValue = Global.options.CompanyName;
                    sendMail.editPerson.EditValue = Global.options.Ansprechpartner;
                    sendMail.editMail.EditValue = Global.options.CompanyEmail;
                    sendMail.editPhone.EditValue = Global.options.CompanyPhone;
                }
                // The reused dialog may have been set to send the full project elsewhere, so the
                // flag is cleared on every call.
                sendMail._sendFullProject = false;

                // Labels are set again on every call so that a language change since the last call
                // shows up in the reused dialog.
                sendMail.gbSendMail.Header = Sprachliste[10];
                sendMail.lbCompanyName.Label = Sprachliste[95];
                sendMail.lbAnsprechpartner.Label = Sprachliste[227];
                sendMail.lbCompanyPhone.Label = Sprachliste[98];
                sendMail.lbCompanyMail.Label = Sprachliste[99];
                sendMail.lbComment.Label = Sprachliste[92];

                sendMail.Visibility = Visibility.Hidden;
                sendMail.ShowDialog();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Lets the user choose positions and a layout for an order request, then builds the
        /// request mail when the dialog reports PrintRequest.
        /// </summary>
        private void Request_ItemClick(object sender, ItemClickEventArgs e)
        { 
            // The selection window is created on first use and kept. Its texts and item source are
            // assigned again below on every call.
            if (requestSelection == null)
            {
                requestSelection = new BatchRequestWindow();
            }

            // Flattens the positions of every component into one list in component order. The grid
            // shows these same objects, and CreateOrderPartList later reads OrderSelected on them.
            IsoProject_ project = Global.projects.CurrentProject;
            List<IsoPosition_> partitionList = new List<IsoPosition_>();
            foreach (IsoBauteil_ bt in project.BauteilList)
            {
                foreach (IsoPosition_ pos in bt.PositionList)
                {
                    partitionList.Add(pos);
                }
            }

            requestSelection.Title = Sprachliste[11];
            requestSelection.gbAuswahl.Header = "";
            requestSelection.ckPosWise.Content = Sprachliste[389];
            requestSelection.ckFullPartList.Content = Sprachliste[390];
            requestSelection.chPos.Header = Sprachliste[7];
            requestSelection.chSelect.Header = Sprachliste[11];
            requestSelection.btCancel.Content = Sprachliste[352];
            // Columns are not generated from the item type, so the grid shows only the columns the
            // window itself defines.
            requestSelection.listPrintPartlist.AutoGenerateColumns = AutoGenerateColumnsMode.None;
            requestSelection.listPrintPartlist.ItemsSource = partitionList;
            
            try
            {
                // ShowDialog blocks until the window closes. Only then are PrintRequest and the
                // position-wise check box read. An exception here or in CreateRequest ends the
                // handler silently.
                requestSelection.ShowDialog();
                if (requestSelection.PrintRequest)
                {
                    CreateRequest(requestSelection.ckPosWise.IsChecked.Value);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the order request text for the selected positions and opens it in the default
        /// mail client. posWise picks the grouped layout or the total list, and the same flag goes
        /// to both CreateOrderPartList and stringRequest so that list and layout match.
        /// </summary>
        private void CreateRequest(bool posWise)
        {
            try
            {
                IsoProject_ project = Global.projects.CurrentProject;
                List<Parts> partList = new List<Parts>();
                MainReport report = new MainReport();
                report.FillData(project, Data.Language.NotSet);
                // Fills partList in place. If no position is selected and designed, the list stays
                // empty and the body holds only the project name and the company lines.
                CreateOrderPartList(partList, posWise);

                // The mail is built by hand as a mailto URI. Line breaks become %0D%0A and spaces
                // %20; the project and company names are escaped in full.
                string vertriebMail = "vertrieb@vendor.example";
                string subject = Sprachliste[11];
                string body = "";
                // The first body line is the project name. A null name becomes an empty line.
                body += Uri.EscapeDataString(project.Name ?? "") + "%0D%0A";
                // stringRequest changes the names and units of the entries in partList while it
                // formats them.
                body += stringRequest(partList, posWise).ToString();
                // Each company line is added only when its option is not the empty string. The
                // label text comes from Sprachliste.
                if (Global.options.CompanyName != "")
                {
                    body += "%0D%0A" + Sprachliste[93] + ": " + Uri.EscapeDataString(Global.options.CompanyName ?? "");
                }
                if (Global.options.Ansprechpartner != "")
                {
                    body += "%0D%0A" + Sprachliste[227] + ": " + Global.options.Ansprechpartner;
                }
                if (Global.options.CompanyPhone != "")
                {
                    body += "%0D%0A" + Sprachliste[98] + ": " + Global.options.CompanyPhone;
                }
                // AppendLine ends lines with Environment.NewLine, which is \r\n on Windows. These
                // replacements therefore turn the part lines into mailto line breaks and encode
                // the spaces left in the subject and body.
                subject = subject.Replace(" ", "%20");
                body = body.Replace("\r\n", "%0D%0A");
                body = body.Replace(" ", "%20");

                // UseShellExecute lets the shell pass the mailto URI to the registered mail
                // handler. If no handler is registered, the exception is swallowed below and
                // nothing opens.
                System.Diagnostics.Process.Start(new ProcessStartInfo(string.Format("mailto:{0}?subject={1}&Body={2}",
                                  vertriebMail, subject, body)) { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds one Parts entry to partList for each counted element of each position that is
        /// marked for order and has BemessungOK set, merging entries that match. In position-wise
        /// mode the entries stay per component and position. Otherwise equal parts are added up
        /// across the whole project. Entries are appended in component and position order, which
        /// the grouped headings in stringRequest depend on.
        /// </summary>
        private void CreateOrderPartList(List<Parts> partList, bool posWise)
        {


            IsoProject_ project = Global.projects.CurrentProject;
            // Both branches build the part the same way. They differ only in the merge key used
            // against the entries already in the list.
            if (posWise)
            {
                foreach (IsoBauteil_ bauteil in project.BauteilList)
                {
                    foreach (IsoPosition_ pos in bauteil.PositionList)
                    {
                        // Positions not selected in the request window, or whose design is not
                        // marked OK, add nothing.
                        if (pos.OrderSelected)
                        {
                            if (pos.BemessungOK)
                            {
                                List<IsoElementInfo> allElementList = new List<IsoElementInfo>();
                                // Calc.FillAllEleList fills the fresh list with the element infos
                                // of this position. Only those with one of the three edge types
                                // tested next are counted.
                                Calc.FillAllEleList(allElementList, pos);
                                foreach (IsoElementInfo isoEleInfo in allElementList)
                                {
                                    if (isoEleInfo.randTyp == EdgeType.eingespannt || isoEleInfo.randTyp == EdgeType.gelenkig || isoEleInfo.randTyp == EdgeType.filler)
                                    {
                                        bool partFound = false;

                                        Parts part = new Parts();
                                        part.bauteil = bauteil.Name;
                                        part.kurzElement = false;
                                        part.position = pos.Name;
                                        part.Name = isoEleInfo.bezeichnung;
                                        part.anzBauteil = bauteil.AnzBauteil.ToString();
                                        part.anzPos = pos.AnzPos.ToString();
                                        // The amount is the element length times the position
                                        // count times the component count. For example, length 1.2
                                        // with AnzPos 3 and AnzBauteil 2 gives 7.2, which is
                                        // printed with unit m.
                                        part.anzahl = isoEleInfo.length * pos.AnzPos * bauteil.AnzBauteil;
                                        part.sonderNummer = isoEleInfo.sonderNr;

                                        // For IP120_Var elements the rounded wall height times
                                        // 1000 is appended to the name later. For example, hWand
                                        // 0.25 gives the suffix " WD250".
                                        if(isoEleInfo.isoTyp is IP120_Var)
                                        {
                                            part.addWforVar = " WD" + Math.Round(pos.hWand * 1000, 0).ToString();
                                        }

                                        // A short element at a free edge is counted in pieces, one
                                        // per position instance, instead of by length. Merging
                                        // keeps it apart from an entry with the same designation
                                        // that is counted by length.
                                        if (isoEleInfo.isKurzEle && isoEleInfo.randTyp == EdgeType.gelenkig)
                                        {
                                            part.anzahl = pos.AnzPos * bauteil.AnzBauteil;
                                            part.kurzElement = true;
                                        }

                                        // The fire class is looked up from the project code and
                                        // the moment and shear levels. It is set only when the
                                        // position has fire protection enabled. Otherwise brand
                                        // keeps the default of Parts.
                                        int code = (int)project.Code;
                                        int momTragstufe = isoEleInfo.momentenTragstufe;
                                        int qkTragstufe = isoEleInfo.querkraftTragstufe;

                                        if (pos.Brandschutz)
                                        {
                                            part.brand = isoEleInfo.isoTyp.Get_BrandschutzKlasse(pos.Brandschutz, code, momTragstufe, qkTragstufe);
                                        }
                                        // The flag records whether the element type reports
                                        // isInParts(). It adds a suffix in stringRequest and, in
                                        // the total list, is part of the merge key.
                                        part.fertigteil = isoEleInfo.isoTyp.isInParts();

                                        // The count is taken before scanning. The partFound ==
                                        // false term makes only the first matching entry absorb
                                        // the amount, even if several entries would match.
                                        Int32 count = partList.Count;
                                        for (Int32 i = 0; i < count; i++)
                                        {
                                            // Position-wise merge key: component, position,
                                            // designation, special number and counting unit. Fire class and
                                            // precast flag are not part of the key, unlike the
                                            // total list below.
                                            if (bauteil.Name == partList[i].bauteil && pos.Name == partList[i].position && partList[i].Name == isoEleInfo.bezeichnung && partList[i].sonderNummer == isoEleInfo.sonderNr && partFound == false && partList[i].kurzElement == part.kurzElement)
                                            {
                                                partFound = true;
                                                partList[i].anzahl = partList[i].anzahl + part.anzahl;
                                            }
                                        }

                                        // A part with no match becomes a new entry and is compared
                                        // against later elements.
                                        if (partFound == false)
                                        {
                                            partList.Add(part);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Total-list mode walks the same selected, designed positions and builds each part
                // the same way as the branch above.
                foreach (IsoBauteil_ bauteil in project.BauteilList)
                {
                    foreach (IsoPosition_ pos in bauteil.PositionList)
                    {
                        if (pos.OrderSelected)
                        {
                            if (pos.BemessungOK)
                            {
                                List<IsoElementInfo> allElementList = new List<IsoElementInfo>();
                                Calc.FillAllEleList(allElementList, pos);
                                foreach (IsoElementInfo isoEleInfo in allElementList)
                                {
                                    if (isoEleInfo.randTyp == EdgeType.eingespannt || isoEleInfo.randTyp == EdgeType.gelenkig || isoEleInfo.randTyp == EdgeType.filler)
                                    {
                                        bool partFound = false;

                                        Parts part = new Parts();
                                        part.bauteil = bauteil.Name;
                                        part.position = pos.Name;
                                        part.Name = isoEleInfo.bezeichnung;
                                        part.anzBauteil = bauteil.AnzBauteil.ToString();
                                        part.anzPos = pos.AnzPos.ToString();
                                        part.anzahl = isoEleInfo.length * pos.AnzPos * bauteil.AnzBauteil;
                                        part.kurzElement = false;
                                        part.sonderNummer = isoEleInfo.sonderNr;

                                        if (isoEleInfo.isoTyp is IP120_Var)
                                        {
                                            part.addWforVar = " WD" + Math.Round(pos.hWand * 1000, 0).ToString();
                                        }

                                        if (isoEleInfo.isKurzEle && isoEleInfo.randTyp == EdgeType.gelenkig)
                                        {
                                            part.anzahl = pos.AnzPos * bauteil.AnzBauteil;
                                            part.kurzElement = true;
                                        }

                                        int code = (int)project.Code;
                                        int momTragstufe = isoEleInfo.momentenTragstufe;
                                        int qkTragstufe = isoEleInfo.querkraftTragstufe;

                                        if (pos.Brandschutz)
                                        {
                                            part.brand = isoEleInfo.isoTyp.Get_BrandschutzKlasse(pos.Brandschutz, code, momTragstufe, qkTragstufe);
                                        }
                                        part.fertigteil = isoEleInfo.isoTyp.isInParts();

                                        Int32 count = partList.Count;
                                        for (Int32 i = 0; i < count; i++)
                                        {
                                            // Total list merge key: designation, special number,
                                            // fire class, precast flag, wall-height suffix and counting unit, across all components
                                            // and positions. The first entry keeps its own
                                            // component, position and counts, which the total
                                            // output does not print.
                                            if (partList[i].Name == isoEleInfo.bezeichnung && partList[i].sonderNummer == isoEleInfo.sonderNr && partFound == false && partList[i].brand == part.brand && partList[i].fertigteil == part.fertigteil && partList[i].addWforVar == part.addWforVar && partList[i].kurzElement == part.kurzElement)
                                            {
                                                partFound = true;
                                                partList[i].anzahl = partList[i].anzahl + part.anzahl;
                                            }
                                        }
                                        // The new entry keeps its own component and position,
                                        // which the total layout never prints.
                                        if (partFound == false)
                                        {
                                            partList.Add(part);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats partList as text, one line per entry, and returns the builder. The entries are
        /// changed in place, since fire class, suffixes and unit are written into Name and einheit,
        /// so formatting the same list a second time would add the suffixes again.
        /// </summary>
        private StringBuilder stringRequest(List<Parts> partList, bool posWise)
        {
            StringBuilder stringRequest = new StringBuilder();
            try
            {
                Int32 countPart = partList.Count;
                
                // The first pass only prepares names and units. The second pass below writes the
                // lines.
                foreach (Parts part in partList)
                {
                    // Any brand other than the empty string is appended to the name after a space.
                    if (part.brand != "")
                    {
                        part.Name = part.Name+" " + part.brand;
                    }
                    // The first four characters of the name decide whether the precast text from
                    // Sprachliste is added. Names starting with IP80 or IP12 never get it.
                    string tmpName = part.Name.ToString().Substring(0, 4);
                    if (tmpName != "IP80" && tmpName != "IP12" && part.fertigteil)
                    {
                        part.Name = part.Name + " " + Sprachliste[344];
                    }

                    // addWforVar is set only for IP120_Var elements, so it adds the wall-height
                    // suffix to those names.
                    part.Name = part.Name + part.addWforVar;

                    // Short elements are counted in pieces and get a Sprachliste unit text. All
                    // other entries are lengths in m.
                    if (part.kurzElement)
                    {
                        part.einheit = Sprachliste[377];
                    }
                    else
                    {
                        part.einheit = "m";
                    }  
                }

                // The grouped layout relies on entries of one component and one position being
                // next to each other, as CreateOrderPartList appends them. A heading is printed
                // whenever the value differs from the entry before.
                if (posWise)
                {
                    for (Int32 i = 0; i < countPart; i++)
                    {
                        string name;
                        string anzahl;

                        // A double rule and a line such as "2x Name; " open each new component.
                        // The count is the anzBauteil string stored on the entry.
                        if (i == 0 || partList[i].bauteil != partList[i - 1].bauteil)
                        {
                            stringRequest.AppendLine("================================================");
                            string bauteil = partList[i].anzBauteil + "x "+partList[i].bauteil + "; ";
                            stringRequest.AppendLine(bauteil);
                        }

                        // A single rule and a line such as "3x Name" open each position. Only the
                        // position name is compared with the previous entry.
                        if (i == 0 || partList[i].position != partList[i - 1].position)
                        {
                            stringRequest.AppendLine("------------------------------------------------");
                            string position = partList[i].anzPos +"x "+ partList[i].position;
                            stringRequest.AppendLine(position);
                        }

                        name = partList[i].Name;
                        // Amounts are rounded up to the next half unit. For example, 7.2 × 2 =
                        // 14.4, the ceiling is 15 and times 0.5 gives 7.5, while 3.0 stays 3. The
                        // number is formatted with the current culture.
                        anzahl = (Math.Ceiling(partList[i].anzahl * 2) * 0.5).ToString() + " " + partList[i].einheit;
                        // A special number that is not empty is appended to the name with a fixed
                        // German label.
                        if (partList[i].sonderNummer != "")
                        {
                            name = name + ", Sondernummer: " + partList[i].sonderNummer;
                        }
                        stringRequest.AppendLine(name + "; " + anzahl);
                    }
                    stringRequest.AppendLine("================================================");
                }
                else
                {
                    // The total layout starts with an empty line and has no headings or rules.
                    // Each line is just the name and the rounded amount.
                    stringRequest.AppendLine();
                    for (Int32 i = 0; i < countPart; i++)
                    {
                        string name;
                        name = partList[i].Name;
                        string anzahl;
                        anzahl = (Math.Ceiling(partList[i].anzahl * 2) * 0.5).ToString() + " " + partList[i].einheit;
                        if (partList[i].sonderNummer != "")
                        {
                            name = name + ", Sondernummer: " + partList[i].sonderNummer;
                        }
                        stringRequest.AppendLine(name + "; " + anzahl);
                    }
                }
                // An empty list yields an empty builder in total mode, or just the closing rule in
                // grouped mode.
                return stringRequest;
            }
            catch (Exception)
            {
                // Any exception during formatting stops it. The lines built so far are returned,
                // and CreateRequest still sends them.
                return stringRequest;
            }
        }

        /// <summary>
        /// Each link handler opens one fixed web address in the default browser. UseShellExecute is
        /// needed for a URL to be handed to the shell on .NET, and a failure to start is swallowed.
        /// </summary>
        private void IsoProSpecification_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("https://www.vendor.example/downloads/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens the same download page as IsoProSpecification_ItemClick.
        /// </summary>
        private void IsoMaxxSpecification_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("https://www.vendor.example/downloads/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens the download page. Zulassung244 and Zulassung331 do the same.
        /// </summary>
        private void Zulassung243_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("https://www.vendor.example/downloads/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        private void Zulassung244_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("https://www.vendor.example/downloads/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        private void Zulassung331_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("https://www.vendor.example/downloads/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens a tender catalogue entry in the default browser.
        /// </summary>
        private void Tender1_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.ausschreiben.de/katalog/vendor/position/150") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens a product series page in the default browser.
        /// </summary>
        private void Tender2_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("https://www.heinze.de/produktserie/vendor-waermedaemmung/21550848/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Starts a mail to the technical address. The subject is a Sprachliste text inserted
        /// without escaping.
        /// </summary>
        private void Mail_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("mailto:technik@vendor.example?subject=" + Sprachliste[144]) { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens the home page in the default browser.
        /// </summary>
        private void Web_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.vendor.example/") { UseShellExecute = true });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Applies the design code chosen on the ribbon. The branches test the check items in a
        /// fixed order and take the first checked one. If the code is unchanged it returns early.
        /// Otherwise it stores the new code, clears the results and element data of all positions
        /// and adapts the concrete controls to the code. setCode also calls it, with e null, which
        /// is fine because e is never read.
        /// </summary>
        private void ckCode_ItemClick(object sender, ItemClickEventArgs e)
        {
            IsoProject_ project = Global.projects.CurrentProject;
            IsoPosition_ pos = project.CurrentBauteil.CurrentPosition;
            Code oldCode = project.Code;
            
            // sender must be a BarCheckItem. The split button takes its glyphs before any checks,
            // so it shows the clicked item even when the handler returns early or fails.
            BarCheckItem bi = (BarCheckItem)sender;
            sbCode.LargeGlyph = bi.LargeGlyph;
            sbCode.Glyph = bi.Glyph;

            // Defaults for the cv30 and c20Decke controls. Individual code branches and the
            // damping type below change them.
            bool chCverCode = false;
            Visibility chC20Decke = Visibility.Visible;

            
            try
            {
                // Each branch returns when the project already has that code, which skips the
                // reset below. Only the current position gets CodeChanged, while the reset covers
                // every position.
                if (ckCodeDE.IsChecked == true)
                {
                    if (project.Code == Code.German)
                    {
                        return;
                    }
                    project.Code = Code.German;
                    pos.CodeChanged = Code.German;
                }
                else if (ckCodeUK.IsChecked == true)
                {
                    if (project.Code == Code.UK)
                    {
                        return;
                    }
                    project.Code = Code.UK;
                    pos.CodeChanged = Code.UK;
                }
                else if (ckCodeCH.IsChecked == true)
                {
                    if (project.Code == Code.Swiss)
                    {
                        return;
                    }
                    project.Code = Code.Swiss;
                    pos.CodeChanged = Code.Swiss;

                    // For the Swiss code the first entry of the slab concrete list is replaced by
                    // the second, and a Sprachliste message is shown. The C20 entry is also hidden
                    // below.
                    if (cbConcreteDecke.SelectedIndex == 0)
                    {
                        cbConcreteDecke.SelectedIndex = 1;//Setze Deckenfüll-Beton auf C30, da C20 nicht für die Schweiz zugelassen.
                        Nachricht.Content = Sprachliste[186];
                    }
                    chC20Decke = Visibility.Collapsed;
                }

                else if (ckCodeAT.IsChecked == true)
                {
                    if (project.Code == Code.Austria)
                    {
                        return;
                    }
                    project.Code = Code.Austria;
                    pos.CodeChanged = Code.Austria;
                    // Austria gets the same concrete change and hidden C20 entry as the Swiss
                    // code.
                    if (cbConcreteDecke.SelectedIndex == 0)
                    {
                        cbConcreteDecke.SelectedIndex = 1;//Setze Deckenfüll-Beton auf C30, da C20 nicht für AT zugelassen.
                        Nachricht.Content = Sprachliste[186];
                    }
                    chC20Decke = Visibility.Collapsed;
                }
                else if (ckCodeLT.IsChecked == true)
                {
                    if (project.Code == Code.Lithaunia)
                    {
                        return;
                    }
                    project.Code = Code.Lithaunia;
                    pos.CodeChanged = Code.Lithaunia;
                }
                else if (ckCodeDK.IsChecked == true)
                {
                    if (project.Code == Code.Danmark)
                    {
                        return;
                    }
                    project.Code = Code.Danmark;
                    pos.CodeChanged = Code.Danmark;
                }
                else if (ckCodeFI.IsChecked == true)
                {
                    if (project.Code == Code.Finland)
                    {
                        return;
                    }
                    project.Code = Code.Finland;
                    pos.CodeChanged = Code.Finland;
                }
                else if (ckCodeRO.IsChecked == true)
                {
                    if (project.Code == Code.Romania)
                    {
                        return;
                    }
                    project.Code = Code.Romania;
                    pos.CodeChanged = Code.Romania;
                }
                else if (ckCodeET.IsChecked == true)
                {
                    if (project.Code == Code.Estonia)
                    {
                        return;
                    }
                    project.Code = Code.Estonia;
                    pos.CodeChanged = Code.Estonia;
                }
                else if (ckCodeSK.IsChecked == true)
                {
                    if (project.Code == Code.Slovenia)
                    {
                        return;
                    }
                    project.Code = Code.Slovenia;
                    pos.CodeChanged = Code.Slovenia;
                }
                else if (ckCodeCZ.IsChecked == true)
                {
                    if (project.Code == Code.Czech)
                    {
                        return;
                    }
                    project.Code = Code.Czech;
                    pos.CodeChanged = Code.Czech;
                }
                else if (ckCodePL.IsChecked == true)
                {
                    if (project.Code == Code.Poland)
                    {
                        return;
                    }
                    project.Code = Code.Poland;
                    pos.CodeChanged = Code.Poland;
                }
                else if (ckCodeRUS.IsChecked == true)
                {
                    if (project.Code == Code.Russia)
                    {
                        return;
                    }
                    project.Code = Code.Russia;
                    pos.CodeChanged = Code.Russia;
                }
                else if (ckCodeNL.IsChecked == true)
                {
                    if (project.Code == Code.Netherlands)
                    {
                        return;
                    }
                    project.Code = Code.Netherlands;
                    pos.CodeChanged = Code.Netherlands;
                    // The Netherlands code shows the cv30 control, unless the damping type test
                    // below clears the flag.
                    chCverCode = true;
                }
                else if (ckCodeHU.IsChecked == true)
                {
                    if (project.Code == Code.Hungary)
                    {
                        return;
                    }
                    project.Code = Code.Hungary;
                    pos.CodeChanged = Code.Hungary;
                }
                else if (ckCodeFRA.IsChecked == true)
                {
                    if (project.Code == Code.France)
                    {
                        return;
                    }
                    project.Code = Code.France;
                    pos.CodeChanged = Code.France;
                }
                else if (ckCodeIT.IsChecked == true)
                {
                    if (project.Code == Code.Italy)
                    {
                        return;
                    }
                    project.Code = Code.Italy;
                    pos.CodeChanged = Code.Italy;
                }
                else if (ckCodeNO.IsChecked == true)
                {
                    if (project.Code == Code.Norway)
                    {
                        return;
                    }
                    project.Code = Code.Norway;
                    pos.CodeChanged = Code.Norway;
                }
                else if (ckCodeESP.IsChecked == true)
                {
                    if (project.Code == Code.Spain)
                    {
                        return;
                    }
                    project.Code = Code.Spain;
                    pos.CodeChanged = Code.Spain;
                }
                else if (ckCodeBE.IsChecked == true)
                    {
                    if (project.Code == Code.Belgium)
                    {
                        return;
                    }
                    project.Code = Code.Belgium;
                    pos.CodeChanged = Code.Belgium;
                }
                else
                {
                    // No checked item was found. The exception goes to the empty catch below, so
                    // nothing is stored or reset, but the glyph has already changed.
                    throw new IndexOutOfRangeException();
                }

                if (oldCode == project.Code)
                {
                    return;
                }

                // Every stored result depends on the code, so each position is marked as having no
                // result and no element info, and its element infos are reset.
                foreach (IsoBauteil_ bauteil in project.BauteilList)
                {
                    foreach (IsoPosition_ position in bauteil.PositionList)
                    {
                        position.ResultAvailable = false;
                        position.IsoInfoAvailable = false;

                        foreach (IsoElementInfo info in position.BasicEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.LoggiaLeftEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.LoggiaTopEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.LoggiaRightEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.InnerLeftEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.InnerTopEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.OuterTopEleList)
                        {
                            info.Reset();
                        }
                        foreach (IsoElementInfo info in position.OuterRightEleList)
                        {
                            info.Reset();
                        }
                        // From each free edge only the list at index 0 is reset.
                        foreach (FreeEdge freeEdge in position.FreeEdgeList)
                        {
                            foreach (IsoElementInfo info in freeEdge.eleLists[0])
                            {
                                info.Reset();
                            }
                        }
                    }
                }

                // Codes in Const.cv30CodeList show the cv30 control. This test runs after the
                // Netherlands branch and can only set the flag.
                if (Const.cv30CodeList.Contains(project.Code))
                {
                    chCverCode = true;
                }
                // With any of these three damping types on the current position, cv30 stays hidden
                // whatever the code.
                if (pos.DaemmungTyp == DampingType.ISOMAXX)
                {
                    chCverCode = false;
                }
                if (pos.DaemmungTyp == DampingType.ISOPRO80)
                {
                    chCverCode = false;
                }
                if (pos.DaemmungTyp == DampingType.ISOPRO120)
                {
                    chCverCode = false;
                }

                // When cv30 is hidden and the first concrete cover entry is selected, the
                // selection moves to the second entry, so the first is not left selected while
                // hidden.
                if (chCverCode)
                {
                    cv30.Visibility = Visibility.Visible;
                }
                else
                {
                    cv30.Visibility = Visibility.Collapsed;
                    if (cbConcreteCover.SelectedIndex == 0)
                    {
                        cbConcreteCover.SelectedIndex = 1;
                    }
                }

                // C20 stays visible unless the Swiss or Austrian branch collapsed it.
                c20Decke.Visibility = chC20Decke;
                // Defaults and gamma bindings are applied again only to the current position,
                // after the code is stored.
                setPosDefaults(pos);
                setPosGammaBindings(pos);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Checks the ribbon item that matches the stored project code and runs ckCode_ItemClick
        /// with it, which updates the split button glyphs. If that item is the first checked one
        /// the handler finds, its branch sees the code unchanged and returns without resetting any
        /// results.
        /// </summary>
        private void setCode()
        {
            IsoProject_ project = Global.projects.CurrentProject;
            BarCheckItem ckCode = null;
            switch (project.Code)
            {
                case Code.German:
                    {
                        ckCode = ckCodeDE;
                        break;
                    }
                case Code.Austria:
                    {
                        ckCode = ckCodeAT;
                        break;
                    }
                case Code.Swiss:
                    {
                        ckCode = ckCodeCH;
                        break;
                    }
                case Code.Belgium:
                    {
                        ckCode = ckCodeBE;
                        break;
                    }
                case Code.UK:
                    {
                        ckCode = ckCodeUK;
                        break;
                    }
                case Code.Lithaunia:
                    {
                        ckCode = ckCodeLT;
                        break;
                    }
                case Code.Danmark:
                    {
                        ckCode = ckCodeDK;
                        break;
                    }
                case Code.Finland:
                    {
                        ckCode = ckCodeFI;
                        break;
                    }
                case Code.Romania:
                    {
                        ckCode = ckCodeRO;
                        break;
                    }
                case Code.Estonia:
                    {
                        ckCode = ckCodeET;
                        break;
                    }
                case Code.Slovenia:
                    {
                        ckCode = ckCodeSK;
                        break;
                    }
                case Code.Czech:
                    {
                        ckCode = ckCodeCZ;
                        break;
                    }
                case Code.Poland:
                    {
                        ckCode = ckCodePL;
                        break;
                    }
                case Code.Russia:
                    {
                        ckCode = ckCodeRUS;
                        break;
                    }
                case Code.Netherlands:
                    {
                        ckCode = ckCodeNL;
                        break;
                    }
                case Code.Hungary:
                    {
                        ckCode = ckCodeHU;
                        break;
                    }
                case Code.France:
                    {
                        ckCode = ckCodeFRA;
                        break;
                    }
                case Code.Italy:
                    {
                        ckCode = ckCodeIT;
                        break;
                    }
                case Code.Norway:
                    {
                        ckCode = ckCodeNO;
                        break;
                    }
                case Code.Spain:
                    {
                        ckCode = ckCodeESP;
                        break;
                    }
                // A code with no ribbon item throws here. This method has no catch, so the
                // exception reaches the caller.
                default:
                    {
                        throw new IndexOutOfRangeException();
                    }
            }
            // The item is checked before the handler is called, because the handler reads
            // IsChecked to find the code.
            ckCode.IsChecked = true;
            ckCode_ItemClick(ckCode, null);
        }
    }
}
