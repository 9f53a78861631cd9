/*
 * Manages the project tree of the main window, where projects hold Bauteile and each Bauteil holds
 * positions, and keeps the current project, Bauteil and position in Global.projects in step with
 * the tree selection. At startup it can open a project file named on the command line, then binds
 * the tree to Global.projects.ProjectList. Ribbon handlers add, copy, delete and reorder entries
 * and call SetChanged on the current project. Selecting another position runs PositionChanged,
 * which copies that position's stored settings into the ribbon controls and redraws. Input edits
 * go through the Position...Changed methods, which clear results to different depths before
 * SetTabVisibility shows or hides the result tabs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using LanguageListDE;
using IsoDesign.Data;

namespace IsoDesign
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DXRibbonWindow
    {
        /// <summary>
        /// Runs once the window has loaded. It hooks the TextEdit events, opens a project given as
        /// the first command-line argument and finally binds the tree. Any exception while loading
        /// the file is absorbed by the inner catch, so UpdateProjectBindings at the end still runs
        /// and the window opens with the projects already in Global.projects.
        /// </summary>
        private void DXRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Class handlers fire for every TextEdit instance, so these two registrations
                // cover all text editors in the window at once.
                EventManager.RegisterClassHandler(typeof(TextEdit), KeyDownEvent, new KeyEventHandler(TextEdit_KeyDown));
                EventManager.RegisterClassHandler(typeof(TextEdit), GotFocusEvent, new RoutedEventHandler(textEdit_GotFocus));

                // Kommandozeilenargumente erhalten - in diesem Programm ist es maximal der Filename
                string[] arguments = Environment.GetCommandLineArgs();
                // Index 0 holds the program path, so a file name is present only when there are at
                // least two entries. Anything after index 1 is ignored.
                if (arguments.Length > 1)
                {
                    // Escaped spaces are turned back into real spaces before the existence check,
                    // e.g. Haus%20A.isoprj becomes Haus A.isoprj.
                    String projectFilename = arguments[1];
                    // Ersetze %20 durch Leerzeichen
                    projectFilename = projectFilename.Replace("%20", " ");

                    // The extension test is an exact, case-sensitive string compare, so a name
                    // ending in .ISOPRJ is skipped. A file that does not exist is skipped the same
                    // way, and then no project is added.
                    if (File.Exists(projectFilename) && Path.GetExtension(projectFilename) == ".isoprj")
                    {
                        try
                        {
                            // Versuche ein laden der neuen Datei
                            // Da es ein Constructor ist, geht es nur über eine temp. Klasse
                            IsoProject_ isoTemp = new IsoProject_();
                            // LoadProjectFile fills the instance through the ref parameter and
                            // reports success. On false nothing is added and the open projects
                            // stay as they were.
                            if (IsoProject_.LoadProjectFile(ref isoTemp, projectFilename))
                            {
                                // Falls schon ein Projekt existiert und der Name ist leer und das Projekt ist unverändert -> ersetze altes durch das neue
                                // ansonsten behalte das alte Projekt
                                IsoProject_ iso_remove = null;
                                if (Global.projects.ProjectList.Count == 1 && Global.projects.CurrentProject.filename == "" &&
                                    Global.projects.CurrentProject.HasChanged == false)
                                {
                                    // The old project is only remembered here. It is removed after
                                    // the new one has been added and selected, so ProjectList
                                    // never becomes empty in between.
                                    iso_remove = Global.projects.ProjectList[0];
                                }

                                // Speicherung der Datei
                                isoTemp.filename = projectFilename;
                                // Clearing HasChanged after setting the filename keeps the freshly
                                // loaded project from triggering the save prompt in
                                // DXRibbonWindow_Closing or CloseProjekt_ItemClick.
                                isoTemp.HasChanged = false;
                                Global.projects.ProjectList.Add(isoTemp);
                                Global.projects.CurrentProject = isoTemp;
                                // The first Bauteil and its first position become current, so a
                                // loaded project must contain at least one of each. Otherwise the
                                // indexer throws into the inner catch.
                                Global.projects.CurrentProject.CurrentBauteil = isoTemp.BauteilList[0];
                                Global.projects.CurrentProject.CurrentBauteil.CurrentPosition = isoTemp.BauteilList[0].PositionList[0];

                                // The new project is selected in the tree before the placeholder
                                // project is taken out of the list.
                                treeListProject.SelectedItem = isoTemp;
                                if (iso_remove != null)
                                {
                                    Global.projects.ProjectList.Remove(iso_remove);
                                }
                                treeListProject.View.ExpandAllNodes();
                                CreateNodeImages();

                                // The loaded file name is handed to Global.options.UpdateFile
                                // together with ToolBarRecent and this window.
                                Global.options.UpdateFile(projectFilename, ToolBarRecent, this);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Runs whether or not a file was opened, so DataContext and the tree source are
                // set on every start.
                UpdateProjectBindings();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Handles F1 and two hidden two-step shortcuts. Ctrl+S then Ctrl+N toggles the
        /// EditSonderNr editors of all joints, and Ctrl+H then Ctrl+B toggles the two
        /// language-number checkboxes. The first step only sets sPressed or hPressed and returns.
        /// Any other key release, including letting go of Left Ctrl itself, falls through to the
        /// end and clears both flags, so Left Ctrl must stay held between the two keys.
        /// </summary>
        private void DXRibbonWindow_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // F1 returns early and leaves sPressed and hPressed as they were.
                btHelp_ItemClick(null, null);
                return;
            }

            // Only Left Ctrl is tested, so Right Ctrl does not complete either shortcut.
            if (e.Key == Key.N && sPressed && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                // Fülle alle Stoß-Positionen in einer Liste (Decke unten und oben)
                IsoPosition_ isoTrpPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                List<IsoElementInfo> joints = new List<IsoElementInfo>();
                Calc.FillAllEleList(joints, isoTrpPos);

                // Toggle rule: if any joint's EditSonderNr is collapsed, all of them become
                // visible; only when every one is already visible do they all collapse. Example:
                // one Visible and one Collapsed editor both become Visible, and pressing again
                // collapses both. Joints without an editor are skipped in both passes.
                Visibility toggleVis = Visibility.Collapsed;
                if (joints.Count() > 0)
                {
                    foreach (IsoElementInfo item in joints)
                    {
                        if (item.EditSonderNr != null)
                        {
                            if (item.EditSonderNr.Visibility == Visibility.Collapsed)
                            {
                                toggleVis = Visibility.Visible;
                            }
                        }
                    }
                }
                if (joints.Count() > 0)
                {
                    foreach (IsoElementInfo item in joints)
                    {
                        if (item.EditSonderNr != null)
                        {
                            item.EditSonderNr.Visibility = toggleVis;
                        }
                    }
                }
            }

            if (e.Key == Key.S && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                sPressed = true;
                return;
            }

            if (e.Key == Key.B && hPressed && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                // intern flips on each Ctrl+H, Ctrl+B sequence and drives both checkboxes
                // together, so they always share the same IsVisible value.
                bool newVisibility = false;
                intern = !intern;
                if (intern)
                {
                    newVisibility = true;
                }

                ckAppLanguageNumbers.IsVisible = newVisibility;
                ckPrintLanguageNumbers.IsVisible = newVisibility;
            }

            if (e.Key == Key.H && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                hPressed = true;
                return;
            }

            // Reached by every key release that did not return early, which ends any pending
            // two-step shortcut.
            sPressed = false;
            hPressed = false;
        }

        /// <summary>
        /// Adds a new Bauteil (not a project) to the current project. The Bauteil gets one
        /// position, and both take their names from Sprachliste. The new position then receives the
        /// Code defaults, and the tree is expanded and its images rebuilt.
        /// </summary>
        private void addProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                IsoBauteil_ isoBauteil = new IsoBauteil_()
                {
                    Name = Sprachliste[LangNrDE.Bauteil1],
                };
                IsoPosition_ isoPosition = new IsoPosition_()
                {
                    Name = Sprachliste[LangNrDE.Position1],
                };
                // The position is attached before the Bauteil joins the project, so the Bauteil is
                // never empty when it reaches the tree. treeListProject_SelectedItemChanged reads
                // PositionList[0] when a Bauteil row is selected.
                isoBauteil.PositionList.Add(isoPosition);
                Global.projects.CurrentProject.BauteilList.Add(isoBauteil);
                Global.projects.CurrentProject.SetChanged();
                // setPosDefaults reaches the project by going up two parent levels from the
                // position, so it is called only after both Add calls.
                setPosDefaults(isoPosition);
                treeListProject.View.ExpandAllNodes();
                CreateNodeImages();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies the per-Code defaults qBalkon, GammaG, GammaDG, GammaQ and Psi2 into a position.
        /// Each Const table is indexed by the integer value of the project's Code, so every table
        /// needs one entry for each Code value. Positions of projects with the same Code start with
        /// identical values.
        /// </summary>
        private void setPosDefaults(IsoPosition_ isoPosition)
        {
            IsoProject_ isoProj = isoPosition.GetParent().GetParent();
            isoPosition.qBalkon = Const.areaLoadQ[(int)isoProj.Code];
            isoPosition.GammaG = Const.gammaG[(int)isoProj.Code];
            isoPosition.GammaDG = Const.gammaDG[(int)isoProj.Code];
            isoPosition.GammaQ = Const.gammaQ[(int)isoProj.Code];
            isoPosition.Psi2 = Const.psi2[(int)isoProj.Code];
        }

        /// <summary>
        /// Binds gammaDgEdit to the given position. By default its text is bound to GammaG. For
        /// France, Finland, German, UK, Poland and Estonia it is rebound to GammaDG instead, so for
        /// any other Code the editor edits GammaG. TwoWay with PropertyChanged writes each edit
        /// straight back into the position.
        /// </summary>
        private void setPosGammaBindings(IsoPosition_ isoPosition)
        {
            IsoProject_ isoProj = isoPosition.GetParent().GetParent();
            Binding b = new Binding();
            b.Source = isoPosition;
            b.Path = new PropertyPath("GammaG");
            b.Mode = BindingMode.TwoWay;
            b.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            // ClearAllBindings drops every binding on gammaDgEdit, not only the one on
            // TextProperty, before the new binding is set.
            BindingOperations.ClearAllBindings(gammaDgEdit);
            BindingOperations.SetBinding(gammaDgEdit, TextEdit.TextProperty, b);
            switch (isoProj.Code)
            {
                case Code.France:
                case Code.Finland:
                case Code.German:
                case Code.UK:
                case Code.Poland:
                case Code.Estonia:
                    b = new Binding();
                    b.Source = isoPosition;
                    b.Path = new PropertyPath("GammaDG");
                    b.Mode = BindingMode.TwoWay;
                    b.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    BindingOperations.ClearAllBindings(gammaDgEdit);
                    BindingOperations.SetBinding(gammaDgEdit, TextEdit.TextProperty, b);
                    break;
            }
        }

        /// <summary>
        /// Deletes the current Bauteil of the current project, not a project. With one Bauteil left
        /// it shows an error instead. With more than one it asks Yes/No and removes the Bauteil
        /// only on Yes. A count of zero matches neither branch and nothing happens.
        /// </summary>
        private void deleteProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                object selectedItem = treeListProject.CurrentItem;
                if (Global.projects.CurrentProject.BauteilList.Count == 1)
                {
                    // Löschen des einzigen Projekts nicht erlauben
                    ThemedMessageBox.Show(Sprachliste[LangNrDE.FehlerLetztenBauteilLoeschen]);
                }
                else if (Global.projects.CurrentProject.BauteilList.Count > 1)
                {
                    // Frage nach Richtigkeit
                    MessageBoxResult mbRes = ThemedMessageBox.Show(Sprachliste[LangNrDE.FrageBauteilLoeschen], String.Format(Sprachliste[LangNrDE.FrageBauteilLoeschenText], Global.projects.CurrentProject.Name, Global.projects.CurrentProject.CurrentBauteil.Name), MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (mbRes == MessageBoxResult.Yes)
                    {
                        // The Bauteil removed is CurrentBauteil, which
                        // treeListProject_SelectedItemChanged keeps in step with the selected tree
                        // row.
                        Global.projects.CurrentProject.BauteilList.Remove(Global.projects.CurrentProject.CurrentBauteil);
                        Global.projects.CurrentProject.SetChanged();
                        CreateNodeImages();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Appends a new position to the end of the current Bauteil's list and fills its per-Code
        /// defaults. setPosDefaults follows the Add because it finds the project through the
        /// position's parents.
        /// </summary>
        private void addPos_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                IsoPosition_ isoPosition = new IsoPosition_()
                {
                    Name = Sprachliste[LangNrDE.Position1],
                };
                Global.projects.CurrentProject.CurrentBauteil.PositionList.Add(isoPosition);
                Global.projects.CurrentProject.SetChanged();
                setPosDefaults(isoPosition);
                CreateNodeImages();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Duplicates the current position with the IsoPosition_ copy constructor and appends it at
        /// the end of the Bauteil's list. The translated copy word is added in parentheses, so a
        /// name N becomes "N (k)", where k is Sprachliste[LangNrDE.Kopie]. Unlike addPos, this
        /// method does not call setPosDefaults, so the copy keeps the values from the constructor
        /// instead of the Code defaults.
        /// </summary>
        private void copyPos_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                IsoPosition_ isoPosition = new IsoPosition_(Global.projects.CurrentProject.CurrentBauteil.CurrentPosition);
                isoPosition.Name += String.Format(" ({0})", Sprachliste[LangNrDE.Kopie]);
                Global.projects.CurrentProject.CurrentBauteil.PositionList.Add(isoPosition);
                Global.projects.CurrentProject.SetChanged();
                CreateNodeImages();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same rule as for Bauteile, one level down. The last position of a Bauteil
        /// cannot be deleted, and removal needs a Yes answer. The confirmation text names the
        /// project, the Bauteil and the position.
        /// </summary>
        private void deletePos_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (Global.projects.CurrentProject.CurrentBauteil.PositionList.Count == 1)
                {
                    // Löschen der einzigen Position nicht erlauben
                    ThemedMessageBox.Show(Sprachliste[LangNrDE.FehlerLetztePositionLoeschen]);
                }
                else if (Global.projects.CurrentProject.CurrentBauteil.PositionList.Count > 1)
                {
                    // Frage nach Richtigkeit
                    MessageBoxResult mbRes = ThemedMessageBox.Show(Sprachliste[LangNrDE.FragePositionLoeschen],
                        String.Format(Sprachliste[LangNrDE.FragePositionLoeschenText], Global.projects.CurrentProject.Name, Global.projects.CurrentProject.CurrentBauteil.Name, Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.Name), MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (mbRes == MessageBoxResult.Yes)
                    {
                        Global.projects.CurrentProject.CurrentBauteil.PositionList.Remove(Global.projects.CurrentProject.CurrentBauteil.CurrentPosition);
                        Global.projects.CurrentProject.SetChanged();
                        CreateNodeImages();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves the current item one place down within its own list. The selected row's type only
        /// picks the level (project, Bauteil or position); the index comes from the matching
        /// Current reference. Remove then Insert at index + 1: with [A, B, C] and B at 1, removal
        /// gives [A, C] and insertion at 2 gives [A, C, B]. The last item (index Count - 1) stays
        /// where it is.
        /// </summary>
        private void moveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                object item = treeListProject.SelectedItem;
                // BeginDataUpdate and EndDataUpdate bracket the list changes, so the tree
                // refreshes once rather than after each Remove and Insert.
                treeListProject.BeginDataUpdate();
                if (item is IsoProject_)
                {
                    int index = Global.projects.ProjectList.IndexOf(Global.projects.CurrentProject);
                    if (index < Global.projects.ProjectList.Count - 1)
                    {
                        IsoProject_ currentProject = Global.projects.CurrentProject;
                        Global.projects.ProjectList.Remove(currentProject);
                        Global.projects.ProjectList.Insert(index + 1, currentProject);
                        // Reordering projects calls no SetChanged. Only moves of Bauteile and
                        // positions call SetChanged on the project.
                        Global.projects.CurrentProject = currentProject;
                    }
                }
                else if (item is IsoBauteil_)
                {
                    int index = Global.projects.CurrentProject.BauteilList.IndexOf(Global.projects.CurrentProject.CurrentBauteil);
                    if (index < Global.projects.CurrentProject.BauteilList.Count - 1)
                    {
                        IsoBauteil_ currentBauteil = Global.projects.CurrentProject.CurrentBauteil;
                        Global.projects.CurrentProject.BauteilList.Remove(currentBauteil);
                        Global.projects.CurrentProject.BauteilList.Insert(index + 1, currentBauteil);
                        Global.projects.CurrentProject.CurrentBauteil = currentBauteil;
                        Global.projects.CurrentProject.SetChanged();
                    }
                }
                else if (item is IsoPosition_)
                {
                    int index = Global.projects.CurrentProject.CurrentBauteil.PositionList.IndexOf(Global.projects.CurrentProject.CurrentBauteil.CurrentPosition);
                    if (index < Global.projects.CurrentProject.CurrentBauteil.PositionList.Count - 1)
                    {
                        IsoPosition_ currentPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                        Global.projects.CurrentProject.CurrentBauteil.PositionList.Remove(currentPosition);
                        Global.projects.CurrentProject.CurrentBauteil.PositionList.Insert(index + 1, currentPosition);
                        Global.projects.CurrentProject.CurrentBauteil.CurrentPosition = currentPosition;
                        Global.projects.CurrentProject.SetChanged();
                    }
                }
                treeListProject.EndDataUpdate();

                CreateNodeImages();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mirror of moveDown. It removes the current item and inserts it at index - 1, so [A, B,
        /// C] with B at 1 becomes [A, C] and then [B, A, C]. The first item (index 0) stays where
        /// it is.
        /// </summary>
        private void moveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                object item = treeListProject.SelectedItem;
                treeListProject.BeginDataUpdate();
                if (item is IsoProject_)
                {
                    int index = Global.projects.ProjectList.IndexOf(Global.projects.CurrentProject);
                    if (index > 0)
                    {
                        IsoProject_ currentProject = Global.projects.CurrentProject;
                        Global.projects.ProjectList.Remove(currentProject);
                        Global.projects.ProjectList.Insert(index - 1, currentProject);
                        Global.projects.CurrentProject = currentProject;
                    }
                }
                else if (item is IsoBauteil_)
                {
                    int index = Global.projects.CurrentProject.BauteilList.IndexOf(Global.projects.CurrentProject.CurrentBauteil);
                    if (index > 0)
                    {
                        IsoBauteil_ currentBauteil = Global.projects.CurrentProject.CurrentBauteil;
                        Global.projects.CurrentProject.BauteilList.Remove(currentBauteil);
                        Global.projects.CurrentProject.BauteilList.Insert(index - 1, currentBauteil);
                        Global.projects.CurrentProject.CurrentBauteil = currentBauteil;
                        Global.projects.CurrentProject.SetChanged();
                    }
                }
                else if (item is IsoPosition_)
                {
                    int index = Global.projects.CurrentProject.CurrentBauteil.PositionList.IndexOf(Global.projects.CurrentProject.CurrentBauteil.CurrentPosition);
                    if (index > 0)
                    {
                        IsoPosition_ currentPosition = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                        Global.projects.CurrentProject.CurrentBauteil.PositionList.Remove(currentPosition);
                        Global.projects.CurrentProject.CurrentBauteil.PositionList.Insert(index - 1, currentPosition);
                        Global.projects.CurrentProject.CurrentBauteil.CurrentPosition = currentPosition;
                        Global.projects.CurrentProject.SetChanged();
                    }
                }
                treeListProject.EndDataUpdate();

                CreateNodeImages();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Makes the selected tree row the current project, Bauteil and position in
        /// Global.projects, then decides whether the editor must be reloaded. A project row keeps
        /// the Bauteil that project already had as current, while a Bauteil row switches to its
        /// first position. PositionChanged runs only when there was no old row, or when the old
        /// row's position differs from the new current one.
        /// </summary>
        private void treeListProject_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                object oldItem = e.OldItem;
                object newItem = e.NewItem;
                if (newItem != null)
                {
                    if (newItem is IsoProject_)
                    {
                        IsoProject_ iso = newItem as IsoProject_;
                        Global.projects.CurrentProject = iso;
                    }
                    else if (newItem is IsoBauteil_)
                    {
                        // Wenn newItem ein Bauteil ist, dann ist das Elternelement ein Projekt; die erste Position wird aktuell.
                        IsoBauteil_ bau = newItem as IsoBauteil_;
                        IsoProject_ parentItem = bau.GetParent();
                        // Selecting a Bauteil always makes its first position current, so
                        // PositionList must hold at least one entry.
                        IsoPosition_ isoPos = bau.PositionList[0];
                        Global.projects.CurrentProject = parentItem;
                        parentItem.CurrentBauteil = bau;
                        parentItem.CurrentBauteil.CurrentPosition = isoPos;
                    }
                    else if (newItem is IsoPosition_)
                    {
                        // Wenn newItem eine Position ist, dann ist das Elternelement ein Bauteil; newItem wird die aktuelle Position.
                        IsoPosition_ pos = newItem as IsoPosition_;
                        IsoBauteil_ parentBauteil = pos.GetParent();
                        IsoProject_ parentItem = parentBauteil.GetParent();
                        Global.projects.CurrentProject = parentItem;
                        parentItem.CurrentBauteil = parentBauteil;
                        parentBauteil.CurrentPosition = pos;
                    }
                }
                // Each old row is reduced to the position it stood for. Example: going from
                // position P to its Bauteil whose first position is P, both resolve to P and no
                // reload happens. Going from P to a sibling position Q, they differ and
                // PositionChanged runs.
                if (oldItem != null)
                {
                    IsoPosition_ isoPos = null;
                    if (oldItem is IsoProject_)
                    {
                        isoPos = ((IsoProject_)oldItem).CurrentBauteil.CurrentPosition;
                    }
                    else if (oldItem is IsoBauteil_)
                    {
                        isoPos = ((IsoBauteil_)oldItem).CurrentPosition;
                    }
                    else if (oldItem is IsoPosition_)
                    {
                        isoPos = (IsoPosition_)oldItem;
                    }
                    if (isoPos != Global.projects.CurrentProject.CurrentBauteil.CurrentPosition)
                    {
                        PositionChanged();
                    }
                }
                else
                {
                    PositionChanged();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Points the window's DataContext at Global.projects and gives ProjectList to the tree
        /// inside one data-update bracket. Node images are built before EndDataUpdate lets the tree
        /// refresh.
        /// </summary>
        private void UpdateProjectBindings()
        {
            try
            {
                DataContext = Global.projects;

                treeListProject.BeginDataUpdate();
                treeListProject.ItemsSource = Global.projects.ProjectList;
                CreateNodeImages();
                treeListProject.EndDataUpdate();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Closes the current project, but the last open project cannot be closed. A changed
        /// project gets a Yes/No/Cancel prompt: Cancel aborts, Yes saves first and aborts if
        /// SaveProject sets its ref cancel flag, and No closes without saving. An unchanged project
        /// is removed without asking.
        /// </summary>
        private void CloseProjekt_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (Global.projects.ProjectList.Count == 1)
                {
                    // Das schließen des einzigen Projekts nicht erlauben ...
                    ThemedMessageBox.Show(Sprachliste[LangNrDE.FehlerLetztesProjektSchliessen]);
                }
                else
                {
                    IsoProject_ isoProject = Global.projects.CurrentProject;
                    if (isoProject.HasChanged)
                    {
                        // Frage nach Speichern ...
                        MessageBoxResult mbRes = ThemedMessageBox.Show(Sprachliste[LangNrDE.FrageSpeichern], String.Format(Sprachliste[LangNrDE.FrageSpeichernText], isoProject.Name), MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        // ... und falls ja dann
                        if (mbRes == MessageBoxResult.Cancel)
                        {
                            // abbrechen
                            return;
                        }
                        else if (mbRes == MessageBoxResult.Yes)
                        {
                            // oder speichern und falls es erfolgreich abgeschlossen wurde, dann das Projekt schließen.
                            bool cancel = false;
                            SaveProject(isoProject, ref cancel);
                            if (cancel)
                                return;
                        }
                    }
                    // ... ansonsten tue nichts
                    // In beiden Fällen Projekt schließen
                    Global.projects.ProjectList.Remove(isoProject);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void ZeichenfeldStandard_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Reloads the whole editor from the current position: ribbon state, bindings, tables, tabs
        /// and drawing. Nothing happens while startUp is set. Each group of controls is set first,
        /// and then its ItemClick or changed handler is called directly with null arguments, so the
        /// handler acts on the values just set.
        /// </summary>
        public void PositionChanged()
        {
            try
            {
                if (startUp)
                {
                    return;
                }
                IsoPosition_ isoPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                setCode();
                setPosGammaBindings(isoPos);
                setBinding_CE();

                // Zoomeinstellung pro Position neu starten
                zoom = 1;
                deltaX = 0;
                deltaY = 0;
                zoomFree = 1;
                deltaXFree = 0;
                deltaYFree = 0;

                // 1. Balkonart setzen

                ckLever.IsChecked = false;
                ckLoggia.IsChecked = false;
                ckOuterCorner.IsChecked = false;
                ckInnerCorner.IsChecked = false;
                ckFreeInput.IsChecked = false;

                if (isoPos.BalkonTyp == IsoDesign.BalconyType.Basic) ckLever.IsChecked = true;
                if (isoPos.BalkonTyp == IsoDesign.BalconyType.Loggia) ckLoggia.IsChecked = true;
                if (isoPos.BalkonTyp == IsoDesign.BalconyType.InsideCorner) ckInnerCorner.IsChecked = true;
                if (isoPos.BalkonTyp == IsoDesign.BalconyType.OutsideCorner) ckOuterCorner.IsChecked = true;
                if (isoPos.BalkonTyp == IsoDesign.BalconyType.Free) ckFreeInput.IsChecked = true;

                ckBalconyType_ItemClick(null, null);
                gAreaCombo_SelectedIndexChanged(null, null);


                // 2. Isoblock (Dämmtyp) setzen

                ckIsoPro.IsChecked = false;
                ckIsoMaxx.IsChecked = false;
                if (isoPos.DaemmungTyp == DampingType.ISOPRO) ckIsoPro.IsChecked = true;
                if (isoPos.DaemmungTyp == DampingType.ISOMAXX) ckIsoMaxx.IsChecked = true;
                if (isoPos.DaemmungTyp == DampingType.ISOPRO120) ckIsoPro120.IsChecked = true;
                if (isoPos.DaemmungTyp == DampingType.ISOPRO80) ckIsoPro80.IsChecked = true;
                // The cover is set first: the handler reads it and moves a hidden 30 mm to 35 mm.
                cbConcreteCover.SelectedIndex = isoPos.BetondeckungIndex;
                ckIsoTyp_ItemClick(ckIsoPro, null);

                // 3. Beton Bauteile setzen

                cbConcreteDecke.SelectedIndex = isoPos.BetonDecke;
                cbConreteBalcony.SelectedIndex = isoPos.BetonBalkon;

                // 4. Anschlußtyp (Connection Type) definieren

                cv50Ecke.IsChecked = true;

                // Each MemberType copies the glyph and content of its own check item onto
                // sbConnection, so the split button shows the stored connection type.
                if (isoPos.AnschlussTyp == MemberType.BalkonPlatte)
                {
                    sbConnection.LargeGlyph = ckBasic.Glyph;
                    sbConnection.ToolTip = ckBasic.Content;
                    ckBasic.IsChecked = true;
                }
                if (isoPos.AnschlussTyp == MemberType.PlatteOben)
                {
                    sbConnection.LargeGlyph = ckHV.Glyph;
                    sbConnection.ToolTip = ckHV.Content;
                    ckHV.IsChecked = true;
                }
                if (isoPos.AnschlussTyp == MemberType.PlatteUnten)
                {
                    sbConnection.LargeGlyph = ckUV.Glyph;
                    sbConnection.ToolTip = ckUV.Content;
                    ckUV.IsChecked = true;
                }
                if (isoPos.AnschlussTyp == MemberType.WandOben)
                {
                    sbConnection.LargeGlyph = ckWo.Glyph;
                    sbConnection.ToolTip = ckWo.Content;
                    ckWo.IsChecked = true;
                }
                if (isoPos.AnschlussTyp == MemberType.WandUnten)
                {
                    sbConnection.LargeGlyph = ckWu.Glyph;
                    sbConnection.ToolTip = ckWu.Content;
                    ckWu.IsChecked = true;
                }
                ckConType_ItemClick(null, null);

                // 5. Lagerungstyp (Bearing Type) definieren
                ckLagerung_ItemClick(null, null);

                // 6. VZE definieren
                ckVZE.IsChecked = Global.options.VZEdefault;
                ckVZE_ItemClick(null, null);

                // 7. WDVS definieren
                ckWDVS_CheckedChanged(null, null);

                // 8. Binden der Tabellen
                gridColumns.ItemsSource = isoPos.ColumnListFree;
                viewLineLoads.gridLineLoads.ItemsSource = isoPos.LineLoadList;

                // 9. Calc.CreateIsoElementInfo
                if (!isoPos.IsoInfoAvailable)
                {
                    Calc.CreateIsoElementInfo(isoPos.Optimized, forceCreateEle);
                    forceCreateEle = false;
                    Calc.CreateColumnInfo();
                    isoPos.IsoInfoAvailable = true ;
                }

                // 10. Tab setzen
                DXTabControl1.HideTabItem(tabPrint, true);

                // The print tab is hidden and the standard input tab is selected before
                // SetTabVisibility decides which tabs the current result state allows.
                tabPosStandard.IsSelected = true;
                SetTabVisibility();
                neuZeichnen();
                EingabenPruefen();
                DesignPruefen();
                SetResultState();
                // The Tragstufe grid is emptied last, after SetResultState, on every position
                // switch.
                tragstufenResults.gridTragstufe.ItemsSource = null;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs after an input change. Unlike PositionChanged, it rebuilds element info
        /// unconditionally, then discards every result before the usual refresh chain of tabs,
        /// drawing, input checks, design checks and result state.
        /// </summary>
        public void PositionValueChanged()
        {
            try
            {
                IsoPosition_ isoPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                Calc.CreateIsoElementInfo(isoPos.Optimized, forceCreateEle);
                forceCreateEle = false;
                Calc.CreateColumnInfo();
                isoPos.IsoInfoAvailable = true;
                isoPos.FEResult = new FEResult();
                isoPos.ResultAvailable = false;
                // testMeshBorder is cleared along with the results.
                testMeshBorder = null;
                ResetResults();

                SetTabVisibility();
                neuZeichnen();
                EingabenPruefen();
                DesignPruefen();
                SetResultState();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Lighter than PositionValueChanged: element info is kept and only the results are reset
        /// before the same refresh chain runs.
        /// </summary>
        public void PositionCustomIsoValueChanged()
        {
            try
            {
                ResetResults();
                SetTabVisibility();
                neuZeichnen();
                EingabenPruefen();
                DesignPruefen();
                SetResultState();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Has no try block of its own, so its callers' catch blocks handle any exception. Besides
        /// setting a fresh FEResult, it resets each element that FillAllEleList collects for the
        /// position and unchecks ckAlle.
        /// </summary>
        public void ResetResults()
        {
            // Diese Funktion versucht alle Ergebnisse zu löschen
            IsoPosition_ isoPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            isoPos.FEResult = new FEResult();
            isoPos.ResultAvailable = false;
            tragstufenResults.ckAlle.IsChecked = false;
            List<IsoElementInfo> col = new List<IsoElementInfo>();
            Calc.FillAllEleList(col, isoPos);
            foreach (IsoElementInfo ele in col)
            {
                ele.Reset();
            }
        }

        public void PositionBemessungValueChanged()
        {
            try
            {
                // The inner catch lets SetTabVisibility and neuZeichnen run even when Bemessung
                // throws, so the tabs still follow ResultAvailable.
                try
                {
                    Bemessung();
                }
                catch { }
                SetTabVisibility();
                neuZeichnen();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Switches tabs and buttons according to ResultAvailable of the current position. With
        /// results, tabBemessung and tabResult are shown, Calculate is disabled and Result is
        /// enabled. Without results, those tabs and the print tab are hidden, and the input tab for
        /// the balcony type is shown (tabFreeInput for Free, otherwise tabPosStandard). Calculate
        /// is then enabled, Print and Result are disabled, and the Tragstufe grid is emptied.
        /// </summary>
        private void SetTabVisibility()
        {
            try
            {
                IsoPosition_ isoPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                if (isoPos.ResultAvailable)
                {
                    // The input tab selection is saved and restored around ShowTabItem, so showing
                    // tabBemessung leaves the same input tab selected.
                    int CurrentTabInputIndex = DXTabControlInput.SelectedIndex;

                    // Show Tab "Ergebnisse"
                    DXTabControlInput.ShowTabItem(tabBemessung, true);
                    DXTabControlInput.SelectedIndex = CurrentTabInputIndex;
                    DXTabControl1.ShowTabItem(tabResult, true);
                    btCalculate.IsEnabled = false;
                    btResult.IsEnabled = true;
                }
                else
                {
                    // A selection at index 4 is moved to index 0 before tabBemessung is hidden.
                    if (DXTabControlInput.SelectedIndex == 4) 
                    {
                        DXTabControlInput.SelectedIndex = 0;
                    }

                    DXTabControlInput.HideTabItem(tabBemessung, true);
                    DXTabControl1.HideTabItem(tabPrint, true);
                    DXTabControl1.HideTabItem(tabResult, true);
                    if (isoPos.BalkonTyp == IsoDesign.BalconyType.Free)
                        DXTabControl1.ShowTabItem(tabFreeInput, true);
                    else
                        DXTabControl1.ShowTabItem(tabPosStandard, true);
                    btCalculate.IsEnabled = true;
                    btPrint.IsEnabled = false;
                    btResult.IsEnabled = false;
                    tragstufenResults.gridTragstufe.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Refreshes the view after a design-only change. Element info and results stay as they
        /// are; only the print tab is hidden, the drawing and design checks rerun, and
        /// SetErrorState is called with null.
        /// </summary>
        public void BemessungChanged()
        {
            DXTabControl1.HideTabItem(tabPrint, true);
            neuZeichnen();
            DesignPruefen();
            SetResultState();
            SetErrorState(null);
        }

        /// <summary>
        /// Asks once for each changed project, in list order. Cancel, or a save that sets its
        /// cancel flag, stops the loop and keeps the window open, and later projects are not asked.
        /// The user options are written only when the loop runs to the end.
        /// </summary>
        private void DXRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                foreach (IsoProject_ isoProject in Global.projects.ProjectList)
                {
                    if (isoProject.HasChanged)
                    {
                        MessageBoxResult mbRes = ThemedMessageBox.Show(Sprachliste[LangNrDE.FrageSpeichern], String.Format(Sprachliste[LangNrDE.FrageSpeichernText], isoProject.Name), MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (mbRes == MessageBoxResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else if (mbRes == MessageBoxResult.Yes)
                        {
                            bool cancel = false;
                            SaveProject(isoProject, ref cancel);
                            if (cancel)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                UserOptions.SaveSettingsFile(Global.options, Global.settingsPath);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// firstTranslation is cleared only after AppLanguage_CheckedChanged returns, so if that
        /// call throws, the next activation tries the translation again.
        /// </summary>
        private void DXRibbonWindow_Activated(object sender, EventArgs e)
        {
            // Übersetzung im Loaded Event ist zu früh. Nach erstmaliger Aktivierung starten ...

            if (firstTranslation == false) return;
            try
            {
                AppLanguage_CheckedChanged(null, null);
                firstTranslation = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the node images and re-expands every node whenever the focused row moves.
        /// </summary>
        private void TreeListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            CreateNodeImages();
            treeListProject.View.ExpandAllNodes();
        }

        /// <summary>
        /// Sets DragDropEffects.None in two cases: the target is a position and the current Bauteil
        /// has only one position, or the target is a Bauteil and the current project has only one
        /// Bauteil. The counts come from the current project and Bauteil, not from the target's own
        /// parents.
        /// </summary>
        private void TreeListView_DropRecord(object sender, DropRecordEventArgs e)
        {

            IsoProject_ isoProject = Global.projects.CurrentProject;
            if (e.TargetRecord is IsoPosition_ && isoProject.CurrentBauteil.PositionList.Count == 1)
            {
                e.Effects = DragDropEffects.None;
            }

            if (e.TargetRecord is IsoBauteil_ && isoProject.BauteilList.Count == 1)
            {
                e.Effects = DragDropEffects.None;
            }
        }
    }
}
