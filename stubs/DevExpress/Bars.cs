// Stand-in for DevExpress bars (outside code that can't be had): bar items as plain content controls, a click
// raises ItemClick, check items keep IsChecked and raise CheckedChanged; tool bars and menus are items controls.
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Xpf.Core;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]

namespace DevExpress.Xpf.Bars
{
    /// <summary>
    /// Carries only Item; the DevExpress arguments also give the Link through which the item was
    /// clicked.
    /// </summary>
    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : ContentControl
    {
        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register(nameof(Glyph), typeof(ImageSource), typeof(BarItem));
        public static readonly DependencyProperty LargeGlyphProperty =
            DependencyProperty.Register(nameof(LargeGlyph), typeof(ImageSource), typeof(BarItem));

        public ImageSource Glyph { get => (ImageSource)GetValue(GlyphProperty); set => SetValue(GlyphProperty, value); }

        public ImageSource LargeGlyph { get => (ImageSource)GetValue(LargeGlyphProperty); set => SetValue(LargeGlyphProperty, value); }

        /// <summary>The item's tooltip.</summary>
        public object Hint { get => ToolTip; set => ToolTip = value; }

        /// <summary>
        /// This stub starts with an empty SuperTip and never shows it, while DevExpress shows an
        /// item's SuperTip as its tooltip.
        /// </summary>
        public SuperTip SuperTip { get; set; } = new SuperTip();

        /// <summary>Shows or hides the item (Visible or Collapsed).</summary>
        public new bool IsVisible
        {
            get => Visibility == Visibility.Visible;
            set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => OnClick();

        protected virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (IsEnabled) OnClick();
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarStaticItem : BarItem
    {
    }

    /// <summary>A click toggles IsChecked; in a group (GroupIndex above 0) a click checks the item and the other items
    /// of that group in the same window are unchecked, except items whose IsChecked is data-bound: their binding sets
    /// them.</summary>
    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(nameof(IsChecked), typeof(bool?), typeof(BarCheckItem),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((BarCheckItem)d).OnIsCheckedChanged()));

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

        public int GroupIndex { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick()
        {
            IsChecked = GroupIndex > 0 || IsChecked != true;
            base.OnClick();
        }

        void OnIsCheckedChanged()
        {
            if (IsChecked == true && GroupIndex > 0)
            {
                DependencyObject root = this;
                while (LogicalTreeHelper.GetParent(root) is DependencyObject parent) root = parent;
                var group = new List<BarCheckItem>();
                Collect(root, group);
                foreach (var item in group)
                    if (item != this && item.GroupIndex == GroupIndex && !BindingOperations.IsDataBound(item, IsCheckedProperty)) item.IsChecked = false;
            }
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
        }

        static void Collect(DependencyObject node, List<BarCheckItem> items)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(node))
            {
                if (child is BarCheckItem item) items.Add(item);
                if (child is DependencyObject d) Collect(d, items);
            }
        }
    }

    /// <summary>A click raises ItemClick and opens the PopupControl (a PopupMenu) below the item.</summary>
    public class BarSplitButtonItem : BarItem
    {
        readonly Popup popup;

        public BarSplitButtonItem()
        {
            popup = DropDown.Create(this);
            AddLogicalChild(popup);
        }

        public object PopupControl
        {
            get => popup.Child;
            set => popup.Child = (UIElement)value;
        }

        protected override IEnumerator LogicalChildren => DropDown.With(base.LogicalChildren, popup);

        /// <summary>
        /// Here every click raises ItemClick and opens the popup. In DevExpress, a click on the
        /// button part raises ItemClick alone and the arrow opens the popup, unless ActAsDropDown
        /// is set.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            popup.IsOpen = true;
        }
    }

    /// <summary>A sub menu: a click opens its Items in a drop-down.</summary>
    [ContentProperty("Items")]
    public class BarSubItem : BarItem
    {
        readonly Popup popup;
        readonly PopupMenu menu = new PopupMenu();

        public BarSubItem()
        {
            popup = DropDown.Create(this);
            popup.Child = menu;
            AddLogicalChild(popup);
        }

        public ItemCollection Items => menu.Items;

        protected override IEnumerator LogicalChildren => DropDown.With(base.LogicalChildren, popup);

        protected override void OnClick()
        {
            base.OnClick();
            popup.IsOpen = true;
        }
    }

    public class PopupMenu : ItemsControl
    {
    }

    public class ToolBarControl : ItemsControl
    {
    }

    public class BarManager : Decorator
    {
    }
}
