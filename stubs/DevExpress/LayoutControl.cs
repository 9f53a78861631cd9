// Stand-in for the DevExpress layout control (outside code that can't be had): layout groups are stack panels
// that are the logical parents of their children; a layout item holds one control under its label.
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

    /// <summary>The label is shown as the header above the control.</summary>
    public class LayoutItem : HeaderedContentControl
    {
        public object Label { get => Header; set => Header = value; }
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }
}
