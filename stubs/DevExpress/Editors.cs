// Stand-in for DevExpress editors (outside code that can't be had): a text box, check box, combo box and list box
// that keep EditValue and raise EditValueChanged / SelectedIndexChanged when their value changes. Masks are kept as
// values and used only as the display format; input is not restricted by them.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]

namespace DevExpress.Xpf.Editors
{
    public enum MaskType { None, Simple, Regular, RegEx, Numeric, DateTime }

    public class EditValueChangedEventArgs : RoutedEventArgs
    {
        public EditValueChangedEventArgs(RoutedEvent routedEvent, object oldValue, object newValue) : base(routedEvent)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }

        protected override void InvokeEventHandler(Delegate handler, object target) =>
            ((EditValueChangedEventHandler)handler)(target, this);
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public class OpenPopupEventArgs : RoutedEventArgs
    {
        public OpenPopupEventArgs(RoutedEvent routedEvent) : base(routedEvent) { }
    }

    public delegate void OpenPopupEventHandler(object sender, OpenPopupEventArgs e);

    static class Edits
    {
        internal static readonly RoutedEvent EditValueChanged = EventManager.RegisterRoutedEvent(
            "EditValueChanged", RoutingStrategy.Direct, typeof(EditValueChangedEventHandler), typeof(Edits));

        internal static readonly RoutedEvent SelectedIndexChanged = EventManager.RegisterRoutedEvent(
            "SelectedIndexChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(Edits));
    }

    /// <summary>A text box whose EditValue is committed from edited text on Enter and on leaving the box: a number when
    /// the mask type is numeric or the value was a number, else the text. Setting EditValue shows it formatted.</summary>
    public class TextEditBase : TextBox
    {
        public static readonly RoutedEvent EditValueChangedEvent = Edits.EditValueChanged.AddOwner(typeof(TextEditBase));

        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(TextEditBase),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((TextEditBase)d).OnEditValueChanged(e)));
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(nameof(Mask), typeof(string), typeof(TextEditBase),
            new PropertyMetadata((d, e) => ((TextEditBase)d).Reshow()));
        public static readonly DependencyProperty MaskTypeProperty = DependencyProperty.Register(nameof(MaskType), typeof(MaskType), typeof(TextEditBase));
        public static readonly DependencyProperty MaskUseAsDisplayFormatProperty = DependencyProperty.Register(nameof(MaskUseAsDisplayFormat), typeof(bool), typeof(TextEditBase),
            new PropertyMetadata((d, e) => ((TextEditBase)d).Reshow()));
        public static readonly DependencyProperty DisplayFormatStringProperty = DependencyProperty.Register(nameof(DisplayFormatString), typeof(string), typeof(TextEditBase),
            new PropertyMetadata((d, e) => ((TextEditBase)d).Reshow()));

        string shown;

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }

        public string Mask { get => (string)GetValue(MaskProperty); set => SetValue(MaskProperty, value); }

        public MaskType MaskType { get => (MaskType)GetValue(MaskTypeProperty); set => SetValue(MaskTypeProperty, value); }

        public bool MaskUseAsDisplayFormat { get => (bool)GetValue(MaskUseAsDisplayFormatProperty); set => SetValue(MaskUseAsDisplayFormatProperty, value); }

        public string DisplayFormatString { get => (string)GetValue(DisplayFormatStringProperty); set => SetValue(DisplayFormatStringProperty, value); }

        public string DisplayText => Text;

        public event EditValueChangedEventHandler EditValueChanged
        {
            add => AddHandler(EditValueChangedEvent, value);
            remove => RemoveHandler(EditValueChangedEvent, value);
        }

        void OnEditValueChanged(DependencyPropertyChangedEventArgs e)
        {
            ShowValue();
            RaiseEvent(new EditValueChangedEventArgs(EditValueChangedEvent, e.OldValue, e.NewValue));
        }

        void Reshow()
        {
            if (EditValue != null) ShowValue();
        }

        void ShowValue()
        {
            object value = EditValue;
            // Only a Numeric mask serves as the display format here. DevExpress uses a DateTime
            // mask that way too when MaskUseAsDisplayFormat is set.
            string format = MaskType == MaskType.Numeric && MaskUseAsDisplayFormat ? Mask : DisplayFormatString;
            if (value is IFormattable f && !string.IsNullOrEmpty(format))
                Text = format.Contains("{") ? string.Format(format, value) : f.ToString(format, CultureInfo.CurrentCulture);
            else
                Text = Convert.ToString(value, CultureInfo.CurrentCulture);
            shown = Text;
        }

        void Commit()
        {
            if (Text == shown) return;
            object value = Text;
            if ((MaskType == MaskType.Numeric || EditValue is double || EditValue is int || EditValue is decimal)
                && double.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out double number))
                value = number;
            if (!Equals(value, EditValue) && !(EditValue == null && Text.Length == 0)) EditValue = value;
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            Commit();
            base.OnLostKeyboardFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return) Commit();
            base.OnKeyDown(e);
        }
    }

    public class TextEdit : TextEditBase
    {
    }

    /// <summary>A check box that raises EditValueChanged with the old and new IsChecked.</summary>
    public class CheckEdit : CheckBox
    {
        public static readonly RoutedEvent EditValueChangedEvent = Edits.EditValueChanged.AddOwner(typeof(CheckEdit));

        /// <summary>
        /// This stub has no EditValue property, so the event carries the old and new IsChecked
        /// values. The DevExpress CheckEdit also keeps its state in EditValue.
        /// </summary>
        static CheckEdit()
        {
            IsCheckedProperty.OverrideMetadata(typeof(CheckEdit), new FrameworkPropertyMetadata((d, e) =>
                ((CheckEdit)d).RaiseEvent(new EditValueChangedEventArgs(EditValueChangedEvent, e.OldValue, e.NewValue))));
        }

        public event EditValueChangedEventHandler EditValueChanged
        {
            add => AddHandler(EditValueChangedEvent, value);
            remove => RemoveHandler(EditValueChangedEvent, value);
        }
    }

    /// <summary>A combo box whose EditValue is the selected item (an item's content for ComboBoxEditItem); setting EditValue
    /// selects the matching item, if there is one.</summary>
    public class LookUpEditBase : ComboBox
    {
        public static readonly RoutedEvent EditValueChangedEvent = Edits.EditValueChanged.AddOwner(typeof(LookUpEditBase));
        public static readonly RoutedEvent SelectedIndexChangedEvent = Edits.SelectedIndexChanged.AddOwner(typeof(LookUpEditBase));
        public static readonly RoutedEvent PopupOpeningEvent = EventManager.RegisterRoutedEvent(
            "PopupOpening", RoutingStrategy.Direct, typeof(OpenPopupEventHandler), typeof(LookUpEditBase));

        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(LookUpEditBase),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((LookUpEditBase)d).OnEditValueChanged(e)));

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }

        /// <summary>
        /// This maps to ComboBox.IsEditable, which starts false. In the DevExpress ComboBoxEdit,
        /// IsTextEditable starts true.
        /// </summary>
        public bool IsTextEditable { get => IsEditable; set => IsEditable = value; }

        public bool IsPopupOpen { get => IsDropDownOpen; set => IsDropDownOpen = value; }

        public event EditValueChangedEventHandler EditValueChanged
        {
            add => AddHandler(EditValueChangedEvent, value);
            remove => RemoveHandler(EditValueChangedEvent, value);
        }

        public event RoutedEventHandler SelectedIndexChanged
        {
            add => AddHandler(SelectedIndexChangedEvent, value);
            remove => RemoveHandler(SelectedIndexChangedEvent, value);
        }

        public event OpenPopupEventHandler PopupOpening
        {
            add => AddHandler(PopupOpeningEvent, value);
            remove => RemoveHandler(PopupOpeningEvent, value);
        }

        /// <summary>
        /// There is no ValueMember or DisplayMember here: the edit value is the item itself, or a
        /// ComboBoxEditItem's content. DevExpress can take the value from the member that
        /// ValueMember names.
        /// </summary>
        static object ValueOf(object item) => item is ComboBoxEditItem i ? i.Content : item;

        void OnEditValueChanged(DependencyPropertyChangedEventArgs e)
        {
            if (!Equals(ValueOf(SelectedItem), e.NewValue))
                for (int i = 0; i < Items.Count; i++)
                    if (Equals(ValueOf(Items[i]), e.NewValue))
                    {
                        SelectedIndex = i;
                        break;
                    }
            RaiseEvent(new EditValueChangedEventArgs(EditValueChangedEvent, e.OldValue, e.NewValue));
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            EditValue = ValueOf(SelectedItem);
            RaiseEvent(new RoutedEventArgs(SelectedIndexChangedEvent, this));
        }

        /// <summary>An item replaced in place (a caption translated) stays selected, so a bound index never passes -1.</summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace && SelectedIndex >= 0 && SelectedIndex == e.NewStartingIndex)
                SetCurrentValue(SelectedItemProperty, Items[SelectedIndex]);
            else
                base.OnItemsChanged(e);
        }

        /// <summary>
        /// WPF raises DropDownOpened once the drop-down is already open, so PopupOpening comes
        /// after opening here and nothing can stop it. DevExpress raises it before the popup opens.
        /// </summary>
        protected override void OnDropDownOpened(EventArgs e)
        {
            RaiseEvent(new OpenPopupEventArgs(PopupOpeningEvent));
            base.OnDropDownOpened(e);
        }
    }

    public class ComboBoxEdit : LookUpEditBase
    {
    }

    public class ComboBoxEditItem : ComboBoxItem
    {
    }

    /// <summary>A list box that raises SelectedIndexChanged; a checked radio button item becomes the selected item
    /// and the selected radio button item is checked.</summary>
    public class ListBoxEdit : ListBox
    {
        /// <summary>
        /// This stub keeps no EditValue; the selection is only SelectedIndex and SelectedItem. The
        /// DevExpress ListBoxEdit also exposes the selection as EditValue.
        /// </summary>
        public static readonly RoutedEvent SelectedIndexChangedEvent = Edits.SelectedIndexChanged.AddOwner(typeof(ListBoxEdit));

        public ListBoxEdit()
        {
            AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler((s, e) =>
            {
                int i = Items.IndexOf(e.OriginalSource);
                if (i >= 0) SelectedIndex = i;
            }));
        }

        public event RoutedEventHandler SelectedIndexChanged
        {
            add => AddHandler(SelectedIndexChangedEvent, value);
            remove => RemoveHandler(SelectedIndexChangedEvent, value);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is RadioButton radio) radio.IsChecked = true;
            RaiseEvent(new RoutedEventArgs(SelectedIndexChangedEvent, this));
        }
    }

    public class ListBoxRadioButton : RadioButton
    {
    }
}
