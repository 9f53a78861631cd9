// Stand-in for DevExpress core controls (outside code that can't be had): tab control, split button, super tips,
// themed message box, bool negation converter. Plain WPF controls underneath; nothing is themed or drawn beyond what WPF draws.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/mvvm", "DevExpress.Mvvm.UI")]

namespace DevExpress.Mvvm.UI
{
    /// <summary>Negates a bool both ways.</summary>
    public class BooleanNegationConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => !(value is bool b && b);

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => !(value is bool b && b);
    }
}

namespace DevExpress.Xpf.Core
{
    public class DXTabControl : TabControl
    {
        /// <summary>Shows a hidden tab; with select true the tab also becomes the selected one.</summary>
        public void ShowTabItem(DXTabItem item, bool select)
        {
            item.Visibility = Visibility.Visible;
            if (select) SelectedItem = item;
        }

        /// <summary>Hides a tab; with selectNext true a hidden selected tab hands the selection to the first visible one.</summary>
        public void HideTabItem(DXTabItem item, bool selectNext)
        {
            item.Visibility = Visibility.Collapsed;
            if (selectNext && item.IsSelected)
                SelectedItem = Items.OfType<UIElement>().FirstOrDefault(i => i.Visibility == Visibility.Visible);
        }

        public void SelectTabItem(DXTabItem item) => SelectedItem = item;
    }

    public class DXTabItem : TabItem
    {
    }

    /// <summary>A button that opens its PopupContent in a drop-down when clicked.</summary>
    public class SplitButton : Button
    {
        readonly Popup popup;

        public SplitButton()
        {
            popup = DropDown.Create(this);
            AddLogicalChild(popup);
        }

        public ImageSource Glyph { get; set; }

        public object PopupContent
        {
            get => popup.Child;
            set => popup.Child = (UIElement)value;
        }

        protected override IEnumerator LogicalChildren => DropDown.With(base.LogicalChildren, popup);

        protected override void OnClick()
        {
            base.OnClick();
            popup.IsOpen = true;
        }
    }

    /// <summary>Drop-down popup; its owner keeps it as a logical child, so bindings and check groups reach its items.</summary>
    internal static class DropDown
    {
        internal static Popup Create(FrameworkElement owner) => new Popup { PlacementTarget = owner, StaysOpen = false };

        internal static IEnumerator With(IEnumerator first, object extra)
        {
            var list = new ArrayList();
            while (first != null && first.MoveNext()) list.Add(first.Current);
            list.Add(extra);
            return list.GetEnumerator();
        }
    }

    [ContentProperty("Items")]
    public class SuperTip
    {
        public Collection<SuperTipItemBase> Items { get; } = new Collection<SuperTipItemBase>();
    }

    public class SuperTipItemBase
    {
        public object Content { get; set; }
    }

    public class SuperTipItem : SuperTipItemBase
    {
    }

    public class SuperTipHeaderItem : SuperTipItemBase
    {
    }

    /// <summary>Message box with the caption first, as the code calls it; shown through the WPF message box.</summary>
    public static class ThemedMessageBox
    {
        public static MessageBoxResult Show(string text) => MessageBox.Show(text);

        public static MessageBoxResult Show(string caption, string text, MessageBoxButton button, MessageBoxImage icon) =>
            MessageBox.Show(text, caption, button, icon);
    }

    public static class LayoutTreeExtensions
    {
        /// <summary>The element's logical parent, else its visual parent.</summary>
        public static DependencyObject GetParent(this DependencyObject element) =>
            LogicalTreeHelper.GetParent(element) ?? (element is Visual ? VisualTreeHelper.GetParent(element) : null);
    }
}
