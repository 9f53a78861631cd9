/*
 * Builds and starts the main window and holds helpers for the free-edge drawing area and the
 * language menus. The constructor runs in a fixed order: it loads or creates the settings file,
 * makes sure a current project, component and position exist (UpdateView), builds the controls,
 * sets the languages and default names, and checks online for a newer version. It then lays out
 * the window and starts a five-minute backup timer. The node editing handlers and the ID
 * renumbering methods all act on Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.
 * They assume a node's ID equals its index in FreeEdgeNodes and that edge i starts at node i.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using IsoDesign.Data;
using IsoDesign.Dialogs;
using IsoDesign.Views;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Timer = System.Windows.Forms.Timer;
using VelleTo;

namespace IsoDesign
{
    public partial class MainWindow
    {
        #region Some Content when Program is started

        /// <summary>
        /// Errors anywhere in the body fall through to the empty outer catch, so one failing step
        /// skips every step after it and still leaves a window object.
        /// </summary>
        public MainWindow()
        {
            try
            {
                // The inner try covers only settings and language setup, so a failure there does
                // not stop the rest of the constructor.
                try
                {
                    // Set before anything else so code reached from the steps below can already
                    // find the window through Global.mw.
                    Global.mw = this;

                    // Settings live in a per-user folder named Global.workName under the roaming
                    // application data folder, which is created on first start.
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    if (!System.IO.Directory.Exists(path + "\\" + Global.workName))
                    {
                        System.IO.Directory.CreateDirectory(path + "\\" + Global.workName);
                    }
                    Global.settingsPath = path + "\\" + Global.workName + "\\settings.xml";
                    // On first start the current in-memory defaults are written, so the load below
                    // always has a file to read.
                    if (!System.IO.File.Exists(Global.settingsPath))
                        UserOptions.SaveSettingsFile(Global.options, Global.settingsPath);
                    // If the file exists but cannot be loaded, the options are reset to defaults
                    // and the file is overwritten with them.
                    if (!UserOptions.LoadSettingsFile(ref Global.options, Global.settingsPath))
                    {
                        Global.options = new UserOptions();
                        UserOptions.SaveSettingsFile(Global.options, Global.settingsPath);
                    }

                    // The language dialog is modal, so construction waits until the user has
                    // picked a language.
                    if (!Global.options.LanguageSet)
                    {
                        LanguageWindow wnd = new LanguageWindow();
                        wnd.ShowDialog();
                    }
                }
                catch { }

                // UpdateView runs while startUp is true and before InitializeComponent. It
                // guarantees a current project, component and position, which the name assignments
                // further down index into.
                startUp = true;
                UpdateView();

                startUp = false;
                // Controls exist only after InitializeComponent, so the handler call and bindings
                // below must come after it. Passing null for sender and args runs the unit handler
                // once with its initial value.
                InitializeComponent();
                cbEinheitenL_EditValueChanged(null, null);

                // Tricking the Binding for VZE
                System.Windows.Data.Binding myBinding = new System.Windows.Data.Binding();
                // Any existing binding on the VZE check box is cleared and replaced with a two-way
                // binding to Global.options.VZEdefault. Each click then writes to the options
                // object at once, and changes to the option update the box.
                myBinding.Source = Global.options;
                myBinding.Path = new PropertyPath("VZEdefault");
                myBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                myBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                BindingOperations.ClearAllBindings(viewProgProp.ckVZE);
                BindingOperations.SetBinding(viewProgProp.ckVZE, CheckEdit.IsCheckedProperty, myBinding);

                PositionChanged();

                // Both language menus are set before the default project, component and position
                // names are read from Sprachliste.
                SetAppLanguage(Global.options.ProgramLanguage);
                SetPrintLanguage(Global.options.PrintLanguage);
                Global.projects.CurrentProject.Name = Sprachliste[1];
                Global.projects.CurrentProject.CurrentBauteil.Name = Sprachliste[88];
                Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.Name = Sprachliste[7];

                Global.options.UpdateFile("", ToolBarRecent, this);
                eingabePruefen = false;

                // Version Info
                int MajorVersion = 1;
                int MinVersion = 4;
                int BuildNumber = 4;
                // The running version is held as three integers and compared field by field with
                // the downloaded one below.
                version = string.Format("{0}.{1}.{2}", MajorVersion, MinVersion, BuildNumber);

                // Update controls start disabled and hidden and are only turned on when a newer
                // version is found.
                btUpdate.IsEnabled = false;
                updateIndicator.IsVisible = false;

                // Update check
                try
                {
                    // This call is not awaited. Its TLS assignment still runs at once, because an
                    // async method runs synchronously up to its first await, so the protocol is
                    // already set when the download on the next line starts.
                    GetVersionFromURL();
                    // The download is synchronous and blocks the constructor until it finishes or
                    // fails. A failure lands in the catch below.
                    currentVersion = new System.Net.WebClient().DownloadString(@"https://updates.example/downloads/software_cad/de/versionsinfo.txt");
                    // Parsing takes the text as three two-digit fields with no separators. For
                    // "010405", Remove(2,4) leaves "01" so Major is 1, Remove(4,2).Remove(0,2)
                    // leaves "04" so Min is 4, and Remove(0,4) leaves "05" so Build is 5. Shorter
                    // text throws and counts as a failed check.
                    int MajorH = int.Parse(currentVersion.Remove(2, 2 + 2));
                    int MinH = int.Parse(currentVersion.Remove(4, 2).Remove(0, 2));
                    int BuildH = int.Parse(currentVersion.Remove(0, 2 + 2));

                    // The comparison is in order of rank: a higher major wins outright, and minor
                    // and build are only compared while the higher fields are equal. With 1.4.4
                    // running, 1.4.5 or 1.5.0 set the flag and 1.3.9 does not.
                    if (MajorH > MajorVersion)
                    {
                        updateAvailable = true;
                    }
                    else if (MajorH == MajorVersion)
                    {
                        if (MinH > MinVersion)
                        {
                            updateAvailable = true;

                        }
                        else if (MinH == MinVersion)
                        {
                            if (BuildH > BuildNumber)
                            {
                                updateAvailable = true;
                            }
                        }
                    }

                    if (updateAvailable)
                    {
                        UpdateInfo.Visibility = System.Windows.Visibility.Visible;
                        btUpdate.IsEnabled = true;
                        updateIndicator.IsVisible = true;
                        // The display string drops leading zeros, so the parsed fields 01, 04 and
                        // 05 are shown as 1.4.5.
                        currentVersion = string.Format("{0}.{1}.{2}", MajorH, MinH, BuildH);
                        Nachricht.Content = string.Format("{0}: {1}", Sprachliste[74], currentVersion);

                    }
                }
                catch
                {
                    // Any failure of the download or the parsing shows a localized text in place
                    // of a version number.
                    currentVersion = Sprachliste[399];
                }

                passWord = "<password>";

                // some frame initializations
                Dockmanager1.DockController.Dock(Eingaben, layoutGroup1, DevExpress.Xpf.Layout.Core.DockType.Left);
                ProgrammInfo.Closed = true;
                projectTree.Visibility = System.Windows.Visibility.Hidden;
                DXTabControl1.HideTabItem(tabResult, true);
                DXTabControl1.HideTabItem(tabPrint, true);
                rpSystem.IsSelected = true;
                lgVoute.Visibility = System.Windows.Visibility.Hidden;

                // Screen size and ratios
                PropertyInfo dpiX = typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static);
                PropertyInfo dpiY = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);
                int screenDpiX = (int)dpiX.GetValue(null, null);
                int screenDpiY = (int)dpiY.GetValue(null, null);
                double screenheight = SystemParameters.MaximizedPrimaryScreenHeight;
                double screenWidth = SystemParameters.MaximizedPrimaryScreenWidth;

                // The default size is 1280 x 1024. The usable height and width are the smaller of
                // the WPF maximized primary screen size and the WinForms primary screen bounds.
                this.Width = 1280;
                this.Height = 1024;
                int scrwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                int scrheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                double maxHeight = Math.Min(screenheight, scrheight);
                double maxWidth = Math.Min(screenWidth, scrwidth);
                // Only screens smaller than the default shrink the window. With 1366 x 768
                // available, 768 < 1024 holds, so height and minimum height become 718 and width
                // and minimum width 1356, and the window starts maximized.
                if (maxHeight < this.Height || maxWidth < this.Width)
                {
                    this.MinHeight = maxHeight - 50;
                    this.MinWidth = maxWidth - 10;
                    this.Height = maxHeight - 50;
                    this.Width = maxWidth - 10;
                    this.WindowState = WindowState.Maximized;

                }

                Calc.CreateIsoElementInfo(false, false);

                // A WinForms timer raises Tick through the UI thread's message loop, so timer_save
                // can touch window controls directly. 300000 ms is five minutes.
                Timer myTimer = new Timer();
                myTimer.Interval = 300000; // Interval 5 Minuten
                myTimer.Start();
                myTimer.Tick += timer_save;

                // Variante über Datum
                DateTime myDate = DateTime.Today;
                // Both flags below follow the same check against one fixed end date: before it
                // they are set to true, and from that day on they keep their initial values.
                var myDiff = myDate - Global.options.StartDate;
                var myEndDate = DateTime.ParseExact("31.07.2022", "dd.MM.yyyy", CultureInfo.InvariantCulture);

                if (myDate < myEndDate)
                {
                    showIP = true;
                }

                if (myDate < myEndDate)
                {
                    showIsomaxx = true;
                }



                ckIsoMaxx.IsVisible = showIsomaxx;
                ckIsoPro120.IsVisible = true;
                btRegister.IsVisible = false;
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Writes the version file's text to the console. Only HttpRequestException is caught, and
        /// nothing is returned to the caller.
        /// </summary>
        private static async Task GetVersionFromURL()
        {
            try
            {
                // TLS 11 und TLS 12 aktivieren
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpResponseMessage response = await client.GetAsync(@"https://updates.example/downloads/software_cad/de/versionsinfo.txt");
                // A non-success status throws HttpRequestException, which skips the console
                // output.
                response.EnsureSuccessStatusCode();

                Console.WriteLine(await response.Content.ReadAsStringAsync());
            }
            catch (HttpRequestException)
            {
            }

        }

        #endregion



        #region Own Methods and Functions


        /// <summary>
        /// Binds the CE check box to the current position's CE_Ele. The binding keeps the position
        /// object that is current at call time, so it must be called again whenever the current
        /// position changes.
        /// </summary>
        private void setBinding_CE()
        {
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            System.Windows.Data.Binding myBinding = new System.Windows.Data.Binding();
            myBinding.Source = Pos;
            myBinding.Path = new PropertyPath("CE_Ele");
            myBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
            myBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            // Clearing first leaves only one binding on the box, so the old position stops
            // receiving changes.
            BindingOperations.ClearAllBindings(ckCEOuter.ckCE);
            BindingOperations.SetBinding(ckCEOuter.ckCE, CheckEdit.IsCheckedProperty, myBinding);
            ckCEOuter.Width = 24;
            ckCEOuter.Height = 24;
        }

        #endregion



        #region EventHandler

        #region Einlesen der FreeEdges
        public DoublePolygon testMeshBorder = new DoublePolygon();

        #endregion


        #region Zeichenfeld

        /// <summary>
        /// Shows a delete marker centred on the grabber of the node selected in gridFreeNodes. The
        /// grid row handle is used directly as an index into FreeEdgeNodes, so grid order must
        /// match list order.
        /// </summary>
        private void btDelNode_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            // With no nodes there is no grabber to mark, and the selected-row lookup below would
            // not be reached.
            if (Pos.FreeEdgeNodes.Count == 0)
                return;

            int rowHandle = this.gridFreeNodes.GetSelectedRowHandles()[0];

            delNodeIndicator.Visibility = Visibility.Visible;
            // Places the row marker next to the grid row: row 0 gives top 0, row 3 gives 60.
            Canvas.SetTop(delNodeIndicator, 20 + (20 * (rowHandle - 1)));

            // The marker is created once and reused while the mouse moves. EditNodes_MouseLeave
            // sets it back to null.
            if (delNode == null)
                delNode = new deleteNodeIndicator();

            // z is half the size difference between the marker and the grabber. Subtracting it
            // from the grabber's left and top places the two centres on the same point, assuming
            // both are square.
            double z = delNode.Width / 2 - Pos.FreeEdgeNodes[rowHandle].edgeNodeGrabber.Width / 2;
            double myLeft = Pos.FreeEdgeNodes[rowHandle].edgeNodeGrabber.GetLeft();
            double myTop = Pos.FreeEdgeNodes[rowHandle].edgeNodeGrabber.GetTop();
            Panel.SetZIndex(delNode, 5);
            Canvas.SetLeft(delNode, myLeft - z);
            Canvas.SetTop(delNode, myTop - z);
            // Adding only while it has no parent keeps repeated MouseMove events from adding the
            // same element twice, which WPF would reject.
            if (delNode.Parent == null)
            {
                this.ZeichenfeldFree.Children.Add(delNode);
            }


        }

        /// <summary>
        /// Shows an add marker halfway between the selected node and the next one, where a new node
        /// would be inserted.
        /// </summary>
        private void btAddNode_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            if (Pos.FreeEdgeNodes.Count == 0)
                return;

            int rowHandle = this.gridFreeNodes.GetSelectedRowHandles()[0];
            int rowHandleNext = 0;
            // For the last visible row the next index stays 0, so the midpoint lies on the closing
            // edge between the last and the first node.
            if (rowHandle < gridFreeNodes.VisibleRowCount - 1)
                rowHandleNext = rowHandle + 1;

            newNodeIndicator.Visibility = Visibility.Visible;
            Canvas.SetTop(newNodeIndicator, 9 + (20 * (rowHandle)));

            if (addNode == null)
                addNode = new AddNodeElli();

            double z = addNode.Width / 2 - Pos.FreeEdgeNodes[rowHandle].edgeNodeGrabber.Width / 2;
            double myLeft = Pos.FreeEdgeNodes[rowHandle].edgeNodeGrabber.GetLeft();
            double myLeftNext = Pos.FreeEdgeNodes[rowHandleNext].edgeNodeGrabber.GetLeft();
            double myTop = Pos.FreeEdgeNodes[rowHandle].edgeNodeGrabber.GetTop();
            double myTopNext = Pos.FreeEdgeNodes[rowHandleNext].edgeNodeGrabber.GetTop();
            // Midpoint of the two grabber positions: lefts of 100 and 200 give 150, and the same
            // is done for the tops.
            double myRight = myLeft + (myLeftNext - myLeft) / 2;
            double myDown = myTop + (myTopNext - myTop) / 2;

            Panel.SetZIndex(addNode, 5);
            Canvas.SetLeft(addNode, myRight - z);
            Canvas.SetTop(addNode, myDown - z);
            if (addNode.Parent == null)
            {
                this.ZeichenfeldFree.Children.Add(addNode);
            }


        }

        /// <summary>
        /// Hides both row markers and removes the canvas markers. Setting them to null makes the
        /// next MouseMove create fresh ones.
        /// </summary>
        private void EditNodes_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            newNodeIndicator.Visibility = Visibility.Hidden;
            delNodeIndicator.Visibility = Visibility.Hidden;
            try
            {
                ZeichenfeldFree.Children.Remove(delNode);
                delNode = null;
            }
            catch { }
            try
            {
                ZeichenfeldFree.Children.Remove(addNode);
                addNode = null;
            }
            catch { }
        }

        #endregion


        // Änderungen an den oberen Koordinaten
        private void TableFreeNodes_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Applies an edited node coordinate to the polygon. The node ends edge ID-1 and starts
            // edge ID, so both edges are moved to the new point.
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // The row's ID is used as the index into FreeEdgeNodes and FreeEdgeList, which holds
            // only while SetNodeIDs and SetEdgeIDs have numbered them by position.
            int ID = ((EdgeNode)e.Row).ID;
            Point ptS = new Point();


            ptS.X = Pos.FreeEdgeNodes[ID].X;
            ptS.Y = Pos.FreeEdgeNodes[ID].Y;
            int preID = ID - 1;
            // The first node closes the polygon, so its previous edge is the last one: with 4
            // edges, ID 0 updates edge 3.
            if (ID == 0)
                preID = Pos.FreeEdgeList.Count - 1;
            Pos.FreeEdgeList[preID].endPoint = ptS; // Ändern
            Pos.FreeEdgeList[ID].startPoint = ptS;

            SetFreeEdgesAfterNodeChanged(ID);

            SetPosNrFree();
            // Flipping the sign gives the property a new value on each edit, for code that watches
            // it. A value of zero stays unchanged.
            Pos.FreeInputChanged = -Pos.FreeInputChanged;
        }

        private void TableFreeNodes_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {

        }

        private void TableView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Any other cell edit flips the same change marker without touching the geometry.
            Pos.FreeInputChanged = -Pos.FreeInputChanged;
        }

        #region Zoom Methods

        /// <summary>
        /// Each wheel step changes the zoom by 0.2 within 0.6 to 10. 1.0 becomes 1.2 and the footer
        /// shows "120 %". A Delta of zero keeps the zoom but still redraws.
        /// </summary>
        private void ZeichenfeldFree_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            try
            {
                if (e.Delta > 0)
                {
                    zoomFree = Math.Min(zoomFree + 0.2, 10);
                }
                if (e.Delta < 0)
                {
                    zoomFree = Math.Max(zoomFree - 0.2, 0.6);
                }
                this.footerZoomFree.Content = string.Format("{0} {1} %", Sprachliste[192], zoomFree * 100);

                neuZeichnen();

            }
            catch (Exception)
            {



            }

        }

        #endregion

        /// <summary>
        /// Renumbers every edge so its ID equals its list index. This must run after inserting or
        /// removing edges because handlers index FreeEdgeList by ID.
        /// </summary>
        public void SetEdgeIDs()
        {
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            int count = Pos.FreeEdgeList.Count;
            for (int i = 0; i < count; i++)
            {
                Pos.FreeEdgeList[i].ID = i;
            }
        }
        /// <summary>
        /// Renumbers every node and gives the same index to its grabber and CE view, so all three
        /// keep referring to the same list slot after inserts or deletes.
        /// </summary>
        public void SetNodeIDs()
        {
            IsoPosition_ Pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            int count = Pos.FreeEdgeNodes.Count;
            for (int i = 0; i < count; i++)
            {
                Pos.FreeEdgeNodes[i].ID = i;
                Pos.FreeEdgeNodes[i].edgeNodeGrabber.ID = i;
                Pos.FreeEdgeNodes[i].viewCE_Ele.nodeID = i;
            }
        }

        #endregion


        public bool resultsShowVZEonly = true;
        public bool forceCreateEle = true;

        #region Picture Sources

        /// <summary>
        /// Pack URIs load these images from the application's resources. They are created with each
        /// window instance, before the constructor body runs.
        /// </summary>
        BitmapImage previewNotOK = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/PreviewNotAvail_32.png"));
        BitmapImage previewOK = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/PreviewOk_32.png"));
        BitmapImage imageOK = new BitmapImage(new Uri("pack://application:,,/Images/StatusOK_16.png"));
        BitmapImage imageNotOK = new BitmapImage(new Uri("pack://application:,,/Images/StatusNotOK_16.png"));
        BitmapImage Open_16 = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/Open_16.png"));
        BitmapImage NodeMember_16 = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/NodeMember_16.png"));
        BitmapImage NodePos_16 = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/NodePos_16.png"));

        /// <summary>
        /// Loads the font family from the Fonts folder in the application's resources. The "./#"
        /// prefix selects the named family from those files.
        /// </summary>
        public FontFamily frutiBold = new FontFamily(new Uri("pack://application:,,/Fonts/"), "./#Frutiger LT Com 65 Bold");

        #endregion

        #region Selection Methods
        public bool showSchnitt = true;
        #endregion

        private BitmapImage back = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/Backward_32x32.png"));
        private BitmapImage forward = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/Forward_32x32.png"));


        private bool firstTranslation = true;

        #region CE

        public BitmapImage CE_32x32 = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/CE_32x32.png"));
        public BitmapImage CESet_32x32 = new BitmapImage(new Uri("pack://application:,,/Glyphs/Ribbon/CESet_32x32.png"));
        #endregion



        /// <summary>
        /// Runs every five minutes. Each project that has a file name and unsaved changes is
        /// written to a backup file, and projects never saved are skipped.
        /// </summary>
        private void timer_save(object sender, EventArgs e)
        {
            foreach (IsoProject_ project in Global.projects.ProjectList)
            {
                if (project.filename != "")
                {
                    if (project.HasChanged == true)
                    {
                        // The backup sits next to the project file, e.g. "a.iso" becomes
                        // "a(backup).iso". Every ".iso" in the path, in any letter case, is
                        // replaced, and the original file is left untouched.
                        string BackupName = System.Text.RegularExpressions.Regex.Replace(project.filename, @"\.iso", "(backup).iso", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        // The recent-files list is updated with the project's own file name, not
                        // the backup name, and only when the backup save succeeded.
                        if (IsoProject_.SaveProjectFile(project, BackupName))
                            Global.options.UpdateFile(project.filename, ToolBarRecent, this);
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure at least one project with one component and one position exists, then selects
        /// the first of each as current.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                if (Global.projects.ProjectList.Count == 0)
                {
                    // Builds the smallest tree the rest of the window indexes into: one project
                    // holding one component holding one position.
                    IsoProject_ proj = new IsoProject_();
                    IsoBauteil_ baut = new IsoBauteil_();
                    IsoPosition_ pos = new IsoPosition_();
                    baut.PositionList.Add(pos);
                    proj.BauteilList.Add(baut);
                    Global.projects.ProjectList.Add(proj);
                }
                // If the first project or component has an empty list, the indexing throws and the
                // empty catch leaves the current selections as they were.
                Global.projects.CurrentProject = Global.projects.ProjectList[0];
                Global.projects.CurrentProject.CurrentBauteil = Global.projects.CurrentProject.BauteilList[0];
                Global.projects.CurrentProject.CurrentBauteil.CurrentPosition = Global.projects.CurrentProject.CurrentBauteil.PositionList[0];

            }
            catch (Exception e)
            {



            }
        }

        #region Setze Sprachen


        /// <summary>
        /// Checks the menu item for the given program language. It does nothing until the language
        /// menu sbAppLanguage has been created.
        /// </summary>
        private void SetAppLanguage(Language language)
        {
            try
            {
                if (sbAppLanguage != null)
                {
                    switch (language)
                    {
                        case IsoDesign.Data.Language.German:
                            ckAppLanguageGerman.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.English:
                            ckAppLanguageUK.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Lithaunian:
                            ckAppLanguageLT.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Danish:
                            ckAppLanguageDK.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Finnisch:
                            ckAppLanguageFI.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Romanian:
                            ckAppLanguageRO.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Estonian:
                            ckAppLanguageET.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Slovakian:
                            ckAppLanguageSK.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Czech:
                            ckAppLanguageCZ.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Polish:
                            ckAppLanguagePL.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Russian:
                            ckAppLanguageRUS.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Dutch:
                            ckAppLanguageNL.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Hungarian:
                            ckAppLanguageHUN.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Spanish:
                            ckAppLanguageESP.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.French:
                            ckAppLanguageFR.IsChecked = true;
                            break;
                        // NotSet is shown as the numbers entry, not as a language.
                        case IsoDesign.Data.Language.NotSet:
                            ckAppLanguageNumbers.IsChecked = true;
                            break;

                        // An enum value with no menu item throws here and is swallowed by the
                        // catch below, so no item changes.
                        default:
                            throw new IndexOutOfRangeException();
                    }
                }
            }
            catch (Exception)
            {



            }
        }

        /// <summary>
        /// Same mapping as SetAppLanguage, but for the print language menu sbPrintLanguage and its
        /// check items.
        /// </summary>
        private void SetPrintLanguage(Language language)
        {
            try
            {
                if (sbPrintLanguage != null)
                {
                    switch (language)
                    {
                        case IsoDesign.Data.Language.German:
                            ckPrintLanguageGerman.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.English:
                            ckPrintLanguageUK.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Lithaunian:
                            ckPrintLanguageLT.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Danish:
                            ckPrintLanguageDK.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Finnisch:
                            ckPrintLanguageFI.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Romanian:
                            ckPrintLanguageRO.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Estonian:
                            ckPrintLanguageET.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Slovakian:
                            ckPrintLanguageSK.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Czech:
                            ckPrintLanguageCZ.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Polish:
                            ckPrintLanguagePL.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Russian:
                            ckPrintLanguageRUS.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Dutch:
                            ckPrintLanguageNL.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Hungarian:
                            ckPrintLanguageHUN.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.Spanish:
                            ckPrintLanguageESP.IsChecked = true;
                            break;
                        case IsoDesign.Data.Language.French:
                            ckPrintLanguageFR.IsChecked = true;
                            break;
                        // NotSet selects the numbers entry of the print menu.
                        case IsoDesign.Data.Language.NotSet:
                            ckPrintLanguageNumbers.IsChecked = true;
                            break;

                        // An unmapped value throws into the empty catch, so the print menu keeps
                        // its current selection.
                        default:
                            throw new IndexOutOfRangeException();
                    }
                }
            }
            catch (Exception)
            {



            }
        }
        #endregion
    }
}
