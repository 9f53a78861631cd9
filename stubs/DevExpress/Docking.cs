// Stand-in for DevExpress docking (outside code that can't be had): panels and groups as plain content controls
// laid out side by side or one under another; the dock controller moves a panel into a group. No floating windows.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Layout.Core;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]

namespace DevExpress.Xpf.Layout.Core
{
    public enum DockType { None, Left, Top, Right, Bottom, Fill }
}

namespace DevExpress.Xpf.Docking
{
    public enum DockItemState { Docked, Floating, AutoHidden, Closed }

    [ContentProperty("LayoutRoot")]
    public class DockLayoutManager : ContentControl
    {
        public DockLayoutManager() { DockController = new DockController(); }

        public LayoutGroup LayoutRoot { get => Content as LayoutGroup; set => Content = value; }

        public DockController DockController { get; }
    }

    public class DockController
    {
        /// <summary>Moves item into the group target: first for Left and Top, last otherwise. The item is docked and open.</summary>
        public bool Dock(BaseLayoutItem item, BaseLayoutItem target, DockType type)
        {
            if (!(target is LayoutGroup group) || item == target) return false;
            (LogicalTreeHelper.GetParent(item) as Panel)?.Children.Remove(item);
            if (type == DockType.Left || type == DockType.Top) group.Items.Insert(0, item);
            else group.Items.Add(item);
            item.DockItemState = DockItemState.Docked;
            item.Closed = false;
            return true;
        }
    }

    public class BaseLayoutItem : ContentControl
    {
        public object Caption { get; set; }

        public DockItemState DockItemState { get; set; }

        /// <summary>A closed item is collapsed.</summary>
        public bool Closed
        {
            get => DockItemState == DockItemState.Closed;
            set
            {
                DockItemState = value ? DockItemState.Closed : DockItemState.Docked;
                Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }

    public class LayoutPanel : BaseLayoutItem
    {
    }

    public class DocumentPanel : LayoutPanel
    {
    }

    /// <summary>Items side by side (Horizontal) or one under another (Vertical); the last one fills the rest.</summary>
    [ContentProperty("Items")]
    public class LayoutGroup : BaseLayoutItem
    {
        readonly GroupPanel panel = new GroupPanel();

        public LayoutGroup() { Content = panel; }

        public Orientation Orientation
        {
            get => panel.Orientation;
            set
            {
                panel.Orientation = value;
                foreach (UIElement item in panel.Children) panel.Place(item);
            }
        }

        public UIElementCollection Items => panel.Children;

        class GroupPanel : DockPanel
        {
            public Orientation Orientation { get; set; } = Orientation.Horizontal;

            public void Place(UIElement item) => SetDock(item, Orientation == Orientation.Horizontal ? System.Windows.Controls.Dock.Left : System.Windows.Controls.Dock.Top);

            protected override void OnVisualChildrenChanged(DependencyObject added, DependencyObject removed)
            {
                base.OnVisualChildrenChanged(added, removed);
                if (added is UIElement item) Place(item);
            }
        }
    }

    public class TabbedGroup : LayoutGroup
    {
    }

    public class DocumentGroup : LayoutGroup
    {
    }
}
