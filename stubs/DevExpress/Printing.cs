// Stand-in for the DevExpress document preview (outside code that can't be had): it keeps the document source and
// zoom mode it is given and shows nothing; no preview is rendered.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.DocumentViewer;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/printing", "DevExpress.Xpf.Printing")]

namespace DevExpress.Xpf.DocumentViewer
{
    public enum ZoomMode { Custom, ActualSize, FitToWidth, FitToVisible, PageLevel }
}

namespace DevExpress.Xpf.Printing
{
    public class DocumentPreviewControl : Control
    {
        public static readonly DependencyProperty DocumentSourceProperty =
            DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(DocumentPreviewControl));

        public object DocumentSource { get => GetValue(DocumentSourceProperty); set => SetValue(DocumentSourceProperty, value); }

        public ZoomMode ZoomMode { get; set; }
    }
}
