// Stand-in for the DevExpress layout control (outside code that can't be had): layout groups are stack panels
// that are the logical parents of their children; a layout item holds one control beside a label kept as a value.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]

namespace DevExpress.Xpf.LayoutControl
{
    public enum LayoutGroupView { Group, GroupBox, Tabs }

    public class LayoutGroup : StackPanel
    {
        public object Header { get; set; }

        public LayoutGroupView View { get; set; }

        public Thickness Padding { get; set; }
    }

    public class LayoutControl : LayoutGroup
    {
    }

    public class LayoutItem : ContentControl
    {
        public object Label { get; set; }
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }
}
