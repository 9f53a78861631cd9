// Stand-in for the DevExpress grid and tree list (outside code that can't be had): they keep ItemsSource, the
// selected row, columns and filter values and raise their events; the grid shows and edits its rows in a plain data
// grid, the tree list shows its nodes in a plain tree view; the selection of either is its SelectedItem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Data.Filtering.Helpers;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Data.Filtering.Helpers
{
    public enum ClauseType { Equals, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, Contains, BeginsWith }
}

namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode { None, AddNew, KeepOld, RemoveOld }

    public enum SelectionState { None, Selected, Focused, FocusedAndSelected, Highlighted }

    public enum GridViewNavigationStyle { Row, Cell, None }

    public class SelectedItemChangedEventArgs : RoutedEventArgs
    {
        public SelectedItemChangedEventArgs(RoutedEvent e, object oldItem, object newItem) : base(e) { OldItem = oldItem; NewItem = newItem; }
        public object OldItem { get; }
        public object NewItem { get; }
    }

    public class ItemsSourceChangedEventArgs : RoutedEventArgs
    {
        public ItemsSourceChangedEventArgs(RoutedEvent e, object oldSource, object newSource) : base(e) { OldItemsSource = oldSource; NewItemsSource = newSource; }
        public object OldItemsSource { get; }
        public object NewItemsSource { get; }
    }

    public class CustomColumnDisplayTextEventArgs : RoutedEventArgs
    {
        public CustomColumnDisplayTextEventArgs(RoutedEvent e, ColumnBase column, object value, string text) : base(e) { Column = column; Value = value; DisplayText = text; }
        public ColumnBase Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public CellValueChangedEventArgs(RoutedEvent e, object row, ColumnBase column, object value, object oldValue) : base(e)
        {
            Row = row; Column = column; Value = value; OldValue = oldValue;
        }
        public object Row { get; }
        public ColumnBase Column { get; }
        public object Value { get; }
        public object OldValue { get; }
    }

    public class ShowingEditorEventArgs : RoutedEventArgs
    {
        public ShowingEditorEventArgs(RoutedEvent e, object row, ColumnBase column) : base(e) { Row = row; Column = column; }
        public object Row { get; }
        public ColumnBase Column { get; }
        public bool Cancel { get; set; }
    }

    public class CustomRowAppearanceEventArgs : RoutedEventArgs
    {
        public CustomRowAppearanceEventArgs(RoutedEvent e, DependencyProperty property, SelectionState state, object originalValue, object conditionalValue) : base(e)
        {
            Property = property; RowSelectionState = state; OriginalValue = originalValue; ConditionalValue = conditionalValue; Result = conditionalValue;
        }
        public DependencyProperty Property { get; }
        public SelectionState RowSelectionState { get; }
        public object OriginalValue { get; }
        public object ConditionalValue { get; }
        public object Result { get; set; }
    }

    public class FocusedRowChangedEventArgs : RoutedEventArgs
    {
        public FocusedRowChangedEventArgs(RoutedEvent e, object oldRow, object newRow) : base(e) { OldRow = oldRow; NewRow = newRow; }
        public object OldRow { get; }
        public object NewRow { get; }
    }

    public class DropRecordEventArgs : RoutedEventArgs
    {
        public DropRecordEventArgs(RoutedEvent e, object targetRecord, DragDropEffects effects) : base(e) { TargetRecord = targetRecord; Effects = effects; }
        public object TargetRecord { get; }
        public DragDropEffects Effects { get; set; }
    }

    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
    public delegate void ItemsSourceChangedEventHandler(object sender, ItemsSourceChangedEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void ShowingEditorEventHandler(object sender, ShowingEditorEventArgs e);
    public delegate void CustomRowAppearanceEventHandler(object sender, CustomRowAppearanceEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void DropRecordEventHandler(object sender, DropRecordEventArgs e);

    static class GridEvents
    {
        internal static RoutedEvent Register<T>(string name, Type owner) => EventManager.RegisterRoutedEvent(name, RoutingStrategy.Direct, typeof(T), owner);
    }

    /// <summary>A changed AutoFilterValue shows its control's rows anew.</summary>
    public class ColumnBase : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(ColumnBase));

        object filterValue;

        public string FieldName { get; set; }
        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public bool AllowEditing { get; set; } = true;
        public ClauseType AutoFilterCriteria { get; set; }

        public object AutoFilterValue
        {
            get => filterValue;
            // In the tree list, a changed value only rebuilds the nodes, because ShowNodes applies
            // no filter. DevExpress also hides tree nodes that do not match.
            set { if (Equals(filterValue, value)) return; filterValue = value; Owner?.DataView?.Refresh(); }
        }

        internal DataControlBase Owner { get; set; }

        /// <summary>
        /// This reads a direct public property only, so a dotted FieldName such as Address.City
        /// gives null for filtering and change checks. DevExpress follows such a path.
        /// </summary>
        internal object Value(object row) => row?.GetType().GetProperty(FieldName)?.GetValue(row);

        internal bool IsCheck(object row) => row?.GetType().GetProperty(FieldName)?.PropertyType is Type type && (type == typeof(bool) || type == typeof(bool?));
    }

    public class GridColumn : ColumnBase
    {
    }

    public class TreeListColumn : ColumnBase
    {
    }

    /// <summary>Columns in order; a column added without a VisibleIndex gets its position.</summary>
    public class ColumnCollection<T> : ObservableCollection<T> where T : ColumnBase
    {
        readonly DataControlBase owner;

        internal ColumnCollection(DataControlBase owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            if (item.VisibleIndex < 0) item.VisibleIndex = index;
            item.Owner = owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>Rows are the items of ItemsSource; a row handle is an item's index. A new ItemsSource gets a column for
    /// each field of its rows that no column shows yet where AutoGenerateColumns is not None.</summary>
    public abstract class DataControlBase : Control
    {
        public static readonly RoutedEvent SelectedItemChangedEvent = GridEvents.Register<SelectedItemChangedEventHandler>("SelectedItemChanged", typeof(DataControlBase));
        public static readonly RoutedEvent ItemsSourceChangedEvent = GridEvents.Register<ItemsSourceChangedEventHandler>("ItemsSourceChanged", typeof(DataControlBase));

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(DataControlBase),
            new PropertyMetadata((d, e) => ((DataControlBase)d).OnItemsSourceChanged(e)));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(DataControlBase),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DataControlBase)d).OnSelectedItemChanged(e)));

        int updates;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        public object CurrentItem { get => SelectedItem; set => SelectedItem = value; }

        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; }

        /// <summary>
        /// This counts every item of ItemsSource, including rows the auto filter hides. DevExpress
        /// counts only the rows left visible.
        /// </summary>
        public int VisibleRowCount => Rows.Count;

        internal List<object> Rows => (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        internal abstract DataViewBase DataView { get; }

        internal bool Updating => updates > 0;

        public event SelectedItemChangedEventHandler SelectedItemChanged
        {
            add => AddHandler(SelectedItemChangedEvent, value);
            remove => RemoveHandler(SelectedItemChangedEvent, value);
        }

        public event ItemsSourceChangedEventHandler ItemsSourceChanged
        {
            add => AddHandler(ItemsSourceChangedEvent, value);
            remove => RemoveHandler(ItemsSourceChangedEvent, value);
        }

        /// <summary>
        /// This returns at most one handle: the index of SelectedItem in ItemsSource, so the third
        /// item gives [2]. With multiple selection on, DevExpress returns every selected row.
        /// </summary>
        public int[] GetSelectedRowHandles()
        {
            int index = Rows.IndexOf(SelectedItem);
            return SelectedItem == null || index < 0 ? new int[0] : new[] { index };
        }

        public void SelectItem(int rowHandle) => SelectedItem = Rows[rowHandle];

        public void BeginDataUpdate() => updates++;

        public void EndDataUpdate()
        {
            if (updates > 0 && --updates == 0) DataView?.Refresh();
        }

        internal virtual void OnItemsSourceChanged(DependencyPropertyChangedEventArgs e)
        {
            // Every mode other than None only adds columns for fields not yet shown and keeps all
            // existing ones. In DevExpress, RemoveOld drops the old columns first.
            if (AutoGenerateColumns != AutoGenerateColumnsMode.None) GenerateColumns();
            DataView?.Refresh();
            RaiseEvent(new ItemsSourceChangedEventArgs(ItemsSourceChangedEvent, e.OldValue, e.NewValue));
        }

        internal abstract void GenerateColumns();

        /// <summary>A generated column of a read-only field allows no editing.</summary>
        internal void Generate<T>(ColumnCollection<T> columns) where T : ColumnBase, new()
        {
            object row = Rows.FirstOrDefault();
            if (row == null) return;
            foreach (PropertyDescriptor field in TypeDescriptor.GetProperties(row))
                if (field.IsBrowsable && !columns.Any(c => c.FieldName == field.Name))
                    columns.Add(new T { FieldName = field.Name, AllowEditing = !field.IsReadOnly });
        }

        void OnSelectedItemChanged(DependencyPropertyChangedEventArgs e)
        {
            RaiseEvent(new SelectedItemChangedEventArgs(SelectedItemChangedEvent, e.OldValue, e.NewValue));
            DataView?.RaiseEvent(new FocusedRowChangedEventArgs(DataViewBase.FocusedRowChangedEvent, e.OldValue, e.NewValue));
            ShowSelection();
        }

        internal virtual void ShowSelection() { }
    }

    /// <summary>Rows are shown in a data grid: a column per visible GridColumn in VisibleIndex order, headed by its Header
    /// (else its FieldName), a check box for a bool field, else the text that CustomColumnDisplayText gives; read-only
    /// where the column or the view allows no editing. Only rows equal to each column's AutoFilterValue (criteria Equals;
    /// null: no filter) are shown. An edit raises the view's ShowingEditor first (Cancel stops it), and CellValueChanged
    /// once a changed value is in the row. A new ItemsSource focuses its first shown row.</summary>
    [ContentProperty("Columns")]
    public class GridControl : DataControlBase
    {
        public static readonly RoutedEvent CustomColumnDisplayTextEvent = GridEvents.Register<CustomColumnDisplayTextEventHandler>("CustomColumnDisplayText", typeof(GridControl));

        readonly DataGrid table = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, CanUserDeleteRows = false, SelectionMode = DataGridSelectionMode.Single };
        readonly Dictionary<DataGridColumn, GridColumn> shown = new Dictionary<DataGridColumn, GridColumn>();
        TableView view;
        bool syncing;
        object before;

        public GridControl()
        {
            Columns = new ColumnCollection<GridColumn>(this);
            AddVisualChild(table);
            table.SelectionChanged += (s, e) => { if (!syncing && table.SelectedItem != null) SelectedItem = table.SelectedItem; };
            table.BeginningEdit += (s, e) =>
            {
                var showing = new ShowingEditorEventArgs(DataViewBase.ShowingEditorEvent, e.Row.Item, shown[e.Column]);
                view.RaiseEvent(showing);
                e.Cancel = showing.Cancel;
                before = shown[e.Column].Value(e.Row.Item);
            };
            table.CellEditEnding += (s, e) =>
            {
                if (e.EditAction != DataGridEditAction.Commit) return;
                object row = e.Row.Item, old = before;
                var column = shown[e.Column];
                // the cell writes its value to the row after this event
                Dispatcher.InvokeAsync(() =>
                {
                    object value = column.Value(row);
                    if (!Equals(value, old)) view.RaiseEvent(new CellValueChangedEventArgs(DataViewBase.CellValueChangedEvent, row, column, value, old));
                });
            };
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => table;

        protected override Size MeasureOverride(Size constraint) { table.Measure(constraint); return table.DesiredSize; }

        protected override Size ArrangeOverride(Size arrangeBounds) { table.Arrange(new Rect(arrangeBounds)); return arrangeBounds; }

        internal override void OnItemsSourceChanged(DependencyPropertyChangedEventArgs e)
        {
            SelectedItem = null;
            base.OnItemsSourceChanged(e);
            SelectedItem = table.Items.Cast<object>().FirstOrDefault();
        }

        internal override void GenerateColumns() => Generate(Columns);

        /// <summary>A row in edit is first committed to its item.</summary>
        internal void ShowRows()
        {
            if (Updating) return;
            syncing = true;
            table.CommitEdit(DataGridEditingUnit.Row, true);
            table.Columns.Clear();
            shown.Clear();
            object first = Rows.FirstOrDefault();
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex)) table.Columns.Add(Show(column, first));
            // Only the Equals criterion filters here, so a column with any other
            // AutoFilterCriteria shows all rows. DevExpress filters by those criteria too.
            table.ItemsSource = Rows.Where(row => Columns.All(c => c.AutoFilterValue == null || c.AutoFilterCriteria != ClauseType.Equals || Equals(c.Value(row), c.AutoFilterValue))).ToList();
            syncing = false;
            ShowSelection();
        }

        DataGridColumn Show(GridColumn column, object first)
        {
            bool edit = column.AllowEditing && view.AllowEditing;
            var cells = column.IsCheck(first) ? new DataGridCheckBoxColumn() : (DataGridBoundColumn)new TextCells(this, column);
            cells.Binding = new Binding(column.FieldName) { Mode = edit ? BindingMode.TwoWay : BindingMode.OneWay, ConverterCulture = CultureInfo.CurrentCulture };
            cells.IsReadOnly = !edit;
            BindingOperations.SetBinding(cells, DataGridColumn.HeaderProperty, new Binding(nameof(ColumnBase.Header)) { Source = column, TargetNullValue = column.FieldName });
            shown[cells] = column;
            return cells;
        }

        internal string DisplayText(GridColumn column, object value)
        {
            var e = new CustomColumnDisplayTextEventArgs(CustomColumnDisplayTextEvent, column, value, Convert.ToString(value, CultureInfo.CurrentCulture));
            RaiseEvent(e);
            return e.DisplayText;
        }

        internal override void ShowSelection()
        {
            syncing = true;
            table.SelectedItem = table.Items.Contains(SelectedItem) ? SelectedItem : null;
            syncing = false;
        }

        public ColumnCollection<GridColumn> Columns { get; }

        public TableView View
        {
            get => view;
            set { view = value; if (value != null) value.DataControl = this; }
        }

        internal override DataViewBase DataView => view;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText
        {
            add => AddHandler(CustomColumnDisplayTextEvent, value);
            remove => RemoveHandler(CustomColumnDisplayTextEvent, value);
        }
    }

    /// <summary>Cells that show the grid's display text of their value and edit the value itself.</summary>
    class TextCells : DataGridTextColumn, IValueConverter
    {
        readonly GridControl grid;
        readonly GridColumn column;

        internal TextCells(GridControl grid, GridColumn column) { this.grid = grid; this.column = column; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var text = (TextBlock)base.GenerateElement(cell, dataItem);
            text.SetBinding(TextBlock.TextProperty, new Binding(column.FieldName) { Converter = this, Mode = BindingMode.OneWay });
            return text;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => grid.DisplayText(column, value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>Every node is shown expanded with a cell per visible column in VisibleIndex order, aligned over the nodes:
    /// a check box for a bool field (editable where the column and the view allow editing), else its text. When the
    /// selected row leaves the tree (outside a data update), the row now at its place is selected.</summary>
    [ContentProperty("Columns")]
    public class TreeListControl : DataControlBase
    {
        readonly TreeView tree = new TreeView();
        readonly List<TreeViewItem> shown = new List<TreeViewItem>();
        TreeListView view;
        bool syncing;

        public TreeListControl()
        {
            Columns = new ColumnCollection<TreeListColumn>(this);
            System.Windows.Controls.Grid.SetIsSharedSizeScope(tree, true);
            AddVisualChild(tree);
            tree.SelectedItemChanged += (s, e) => { if (!syncing && e.NewValue is TreeViewItem item) SelectedItem = item.Tag; };
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => tree;

        protected override Size MeasureOverride(Size constraint) { tree.Measure(constraint); return tree.DesiredSize; }

        protected override Size ArrangeOverride(Size arrangeBounds) { tree.Arrange(new Rect(arrangeBounds)); return arrangeBounds; }

        internal void ShowNodes()
        {
            if (Updating || view == null) return;
            int at = shown.FindIndex(i => i.Tag == SelectedItem);
            syncing = true;
            tree.Items.Clear();
            shown.Clear();
            foreach (var node in view.Nodes) tree.Items.Add(Show(node));
            syncing = false;
            if (SelectedItem != null && at >= 0 && shown.Count > 0 && !shown.Exists(i => i.Tag == SelectedItem))
                SelectedItem = shown[Math.Min(at, shown.Count - 1)].Tag;
            else
                ShowSelection();
        }

        TreeViewItem Show(TreeListNode node)
        {
            var item = new TreeViewItem { Tag = node.Content, IsExpanded = true };
            if (Columns.Count > 0) item.Header = Cells(node.Content);
            else item.Header = node.Content;
            shown.Add(item);
            foreach (var child in node.Nodes) item.Items.Add(Show(child));
            return item;
        }

        System.Windows.Controls.Grid Cells(object row)
        {
            var cells = new System.Windows.Controls.Grid();
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                bool edit = column.AllowEditing && view.AllowEditing;
                // Text cells are TextBlocks, so only bool fields can be edited in the tree, and no
                // ShowingEditor or CellValueChanged is raised for it. DevExpress opens editors in
                // text cells as well.
                var cell = column.IsCheck(row) ? new CheckBox { IsEnabled = edit } : (FrameworkElement)new TextBlock();
                cell.SetBinding(cell is CheckBox ? ToggleButton.IsCheckedProperty : TextBlock.TextProperty, new Binding(column.FieldName)
                    { Source = row, Mode = cell is CheckBox && edit ? BindingMode.TwoWay : BindingMode.OneWay, ConverterCulture = CultureInfo.CurrentCulture });
                cell.Margin = new Thickness(0, 0, 8, 0);
                System.Windows.Controls.Grid.SetColumn(cell, cells.ColumnDefinitions.Count);
                cells.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = "c" + cells.ColumnDefinitions.Count });
                cells.Children.Add(cell);
            }
            return cells;
        }

        internal override void ShowSelection()
        {
            syncing = true;
            var item = shown.Find(i => i.Tag == SelectedItem);
            if (item != null) item.IsSelected = true;
            else if (tree.SelectedItem is TreeViewItem old) old.IsSelected = false;
            syncing = false;
        }

        public ColumnCollection<TreeListColumn> Columns { get; }

        public TreeListView View
        {
            get => view;
            set { view = value; if (value != null) value.DataControl = this; }
        }

        internal override DataViewBase DataView => view;

        internal override void GenerateColumns() => Generate(Columns);
    }

    public class DataViewBase : FrameworkContentElement
    {
        public static readonly RoutedEvent FocusedRowChangedEvent = GridEvents.Register<FocusedRowChangedEventHandler>("FocusedRowChanged", typeof(DataViewBase));
        public static readonly RoutedEvent CellValueChangedEvent = GridEvents.Register<CellValueChangedEventHandler>("CellValueChanged", typeof(DataViewBase));
        public static readonly RoutedEvent ShowingEditorEvent = GridEvents.Register<ShowingEditorEventHandler>("ShowingEditor", typeof(DataViewBase));
        /// <summary>
        /// This stub never raises CustomRowAppearance or DropRecord. DevExpress raises them while
        /// styling rows and when a record is dropped.
        /// </summary>
        public static readonly RoutedEvent CustomRowAppearanceEvent = GridEvents.Register<CustomRowAppearanceEventHandler>("CustomRowAppearance", typeof(DataViewBase));
        public static readonly RoutedEvent DropRecordEvent = GridEvents.Register<DropRecordEventHandler>("DropRecord", typeof(DataViewBase));

        public DataControlBase DataControl { get; internal set; }

        public bool AllowEditing { get; set; } = true;
        /// <summary>
        /// AutoWidth, ShowGroupPanel, AllowDragDrop and NavigationStyle are only stored here, and
        /// nothing reads them. As a result, no group panel, drag and drop, column fitting or cell
        /// navigation follows from them as it does in DevExpress.
        /// </summary>
        public bool AutoWidth { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool AllowDragDrop { get; set; }
        public GridViewNavigationStyle NavigationStyle { get; set; }

        /// <summary>Selects the last row.</summary>
        public void MoveLastRow()
        {
            // This takes the last item of ItemsSource even when the auto filter hides it.
            // DevExpress moves to the last visible row.
            var rows = DataControl.Rows;
            if (rows.Count > 0) DataControl.SelectedItem = rows[rows.Count - 1];
        }

        internal virtual void Refresh() { }

        public event FocusedRowChangedEventHandler FocusedRowChanged { add => AddHandler(FocusedRowChangedEvent, value); remove => RemoveHandler(FocusedRowChangedEvent, value); }
        public event CellValueChangedEventHandler CellValueChanged { add => AddHandler(CellValueChangedEvent, value); remove => RemoveHandler(CellValueChangedEvent, value); }
        public event ShowingEditorEventHandler ShowingEditor { add => AddHandler(ShowingEditorEvent, value); remove => RemoveHandler(ShowingEditorEvent, value); }
        public event CustomRowAppearanceEventHandler CustomRowAppearance { add => AddHandler(CustomRowAppearanceEvent, value); remove => RemoveHandler(CustomRowAppearanceEvent, value); }
        public event DropRecordEventHandler DropRecord { add => AddHandler(DropRecordEvent, value); remove => RemoveHandler(DropRecordEvent, value); }
    }

    public class TableView : DataViewBase
    {
        internal override void Refresh() => (DataControl as GridControl)?.ShowRows();
    }

    public interface IChildNodesSelector
    {
        IEnumerable SelectChildren(object item);
    }

    /// <summary>Nodes are built from the rows; a node's children come from ChildNodesSelector, else from the property
    /// named by ChildNodesPath (an item without it has none).</summary>
    public class TreeListView : DataViewBase
    {
        List<TreeListNode> nodes;
        readonly List<INotifyCollectionChanged> watched = new List<INotifyCollectionChanged>();

        public string ChildNodesPath { get; set; }

        public IChildNodesSelector ChildNodesSelector { get; set; }

        public List<TreeListNode> Nodes => nodes ?? (nodes = Build(Watch(DataControl?.ItemsSource)));

        public void ExpandAllNodes() => Expand(Nodes);

        /// <summary>Built anew on the next use; a change of any shown collection refreshes.</summary>
        internal override void Refresh()
        {
            foreach (var collection in watched) collection.CollectionChanged -= Changed;
            watched.Clear();
            nodes = null;
            (DataControl as TreeListControl)?.ShowNodes();
        }

        void Changed(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        IEnumerable Watch(object items)
        {
            if (items is INotifyCollectionChanged collection)
            {
                collection.CollectionChanged += Changed;
                watched.Add(collection);
            }
            return items as IEnumerable ?? new object[0];
        }

        List<TreeListNode> Build(IEnumerable items)
        {
            var list = new List<TreeListNode>();
            foreach (var item in items)
            {
                var children = ChildNodesSelector?.SelectChildren(item)
                    ?? (ChildNodesPath == null ? null : item?.GetType().GetProperty(ChildNodesPath)?.GetValue(item) as IEnumerable);
                list.Add(new TreeListNode(item, Build(Watch(children))));
            }
            return list;
        }

        static void Expand(List<TreeListNode> list)
        {
            foreach (var node in list)
            {
                node.IsExpanded = true;
                Expand(node.Nodes);
            }
        }
    }

    public class TreeListNode
    {
        public TreeListNode(object content, List<TreeListNode> nodes) { Content = content; Nodes = nodes; }

        public object Content { get; }

        public List<TreeListNode> Nodes { get; }

        /// <summary>
        /// This is only stored, because the stub's tree never shows a node image. DevExpress can
        /// draw it beside the node.
        /// </summary>
        public ImageSource Image { get; set; }

        public bool IsExpanded { get; set; }
    }
}
