// Stand-in for the DevExpress ribbon (outside code that can't be had): a plain window, the ribbon as a tab control
// with one tab per page, page groups as group boxes holding their bar items, a status bar as a dock panel.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/ribbon", "DevExpress.Xpf.Ribbon")]

namespace DevExpress.Xpf.Ribbon
{
    public class DXRibbonWindow : Window
    {
    }

    /// <summary>The pages of all categories become the tabs of this tab control, in order.</summary>
    [ContentProperty("Categories")]
    public class RibbonControl : TabControl
    {
        public RibbonControl()
        {
            Categories.CollectionChanged += (s, e) =>
            {
                foreach (RibbonDefaultPageCategory category in e.NewItems ?? new RibbonDefaultPageCategory[0])
                {
                    foreach (var page in category.Pages) Items.Add(page);
                    category.Pages.CollectionChanged += PagesChanged;
                }
            };
        }

        public ObservableCollection<RibbonDefaultPageCategory> Categories { get; } = new ObservableCollection<RibbonDefaultPageCategory>();

        void PagesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (RibbonPage page in e.OldItems ?? new RibbonPage[0]) Items.Remove(page);
            foreach (RibbonPage page in e.NewItems ?? new RibbonPage[0]) Items.Add(page);
        }
    }

    [ContentProperty("Pages")]
    public class RibbonDefaultPageCategory : FrameworkContentElement
    {
        public ObservableCollection<RibbonPage> Pages { get; } = new ObservableCollection<RibbonPage>();
    }

    [ContentProperty("Groups")]
    public class RibbonPage : TabItem
    {
        readonly StackPanel groups = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonPage() { Content = groups; }

        public object Caption { get => Header; set => Header = value; }

        public UIElementCollection Groups => groups.Children;
    }

    [ContentProperty("Items")]
    public class RibbonPageGroup : GroupBox
    {
        readonly WrapPanel items = new WrapPanel();

        public RibbonPageGroup() { Content = items; }

        public object Caption { get => Header; set => Header = value; }

        public UIElementCollection Items => items.Children;
    }

    /// <summary>LeftItems dock on the left, RightItems on the right.</summary>
    [ContentProperty("LeftItems")]
    public class RibbonStatusBarControl : DockPanel
    {
        readonly StackPanel left = new StackPanel { Orientation = Orientation.Horizontal };
        readonly StackPanel right = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonStatusBarControl()
        {
            SetDock(right, Dock.Right);
            Children.Add(right);
            Children.Add(left);
        }

        public UIElementCollection LeftItems => left.Children;

        public UIElementCollection RightItems => right.Children;
    }
}
