// Stand-in for DevExpress reports (outside code that can't be had): a report is a tree of bands and controls that
// keeps what is set, finds controls by name and raises BeforePrint when the document is created. Nothing is laid
// out, drawn, printed or previewed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    [Flags]
    public enum HorizontalAnchorStyles { None = 0, Left = 1, Right = 2, Both = 3 }

    [Flags]
    public enum VerticalAnchorStyles { None = 0, Top = 1, Bottom = 2, Both = 3 }

    public enum PageBreak { None, BeforeBand, BeforeBandExceptFirstEntry, AfterBand, AfterBandExceptLastEntry }

    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public class XRControl : IDisposable
    {
        XRControlCollection controls;
        Font font;

        public void Dispose() => Dispose(true);

        /// <summary>
        /// Disposing does nothing in this stub, unlike DevExpress, where disposing a control also
        /// releases the resources it holds.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public float Dpi { get; set; }
        /// <summary>The font set on this control, else its parent's.</summary>
        public Font Font { get => font ?? Parent?.Font; set => font = value; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public bool Visible { get; set; } = true;
        public bool KeepTogether { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool WordWrap { get; set; } = true;
        public HorizontalAnchorStyles AnchorHorizontal { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }

        public float LeftF { get; set; }
        public float TopF { get; set; }
        public virtual float WidthF { get; set; }
        public virtual float HeightF { get; set; }
        public float BottomF => TopF + HeightF;
        public float RightF => LeftF + WidthF;
        public int Width { get => (int)Math.Round(WidthF); set => WidthF = value; }
        public int Height { get => (int)Math.Round(HeightF); set => HeightF = value; }

        public PointF LocationF { get => new PointF(LeftF, TopF); set { LeftF = value.X; TopF = value.Y; } }
        public PointFloat LocationFloat { get => new PointFloat(LeftF, TopF); set { LeftF = value.X; TopF = value.Y; } }
        public SizeF SizeF { get => new SizeF(WidthF, HeightF); set { WidthF = value.Width; HeightF = value.Height; } }

        /// <summary>The control whose Controls hold this one, or null.</summary>
        public XRControl Parent { get; internal set; }

        /// <summary>Drops the font set on this control, as when it was created.</summary>
        public void ResetFont() => Font = null;

        public XRControlCollection Controls => controls ?? (controls = new XRControlCollection(this));

        public event PrintEventHandler BeforePrint;

        /// <summary>The controls searched by FindControl and visited by CreateDocument.</summary>
        protected virtual IEnumerable<XRControl> Children => controls ?? Enumerable.Empty<XRControl>();

        /// <summary>The first control below this one with the given name, searching depth first; null if there is none.</summary>
        public XRControl FindControl(string name, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (var child in Children)
            {
                if (string.Equals(child.Name, name, comparison)) return child;
                var found = child.FindControl(name, ignoreCase);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Raises BeforePrint on this visible control and, unless cancelled, on its children.</summary>
        internal virtual void RaiseBeforePrint()
        {
            if (!Visible) return;
            var e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            if (e.Cancel) return;
            foreach (var child in Children.ToList()) child.RaiseBeforePrint();
        }
    }

    /// <summary>Keeps order; adding a control that has a parent moves it here.</summary>
    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;

        public XRControlCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(XRControl[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            if (item.Parent != null)
            {
                var old = item.Parent.Controls;
                int i = old.IndexOf(item);
                if (old == this && i < index) index--;
                old.RemoveAt(i);
            }
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, XRControl item)
        {
            RemoveAt(index);
            Insert(Math.Min(index, Count), item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Parent = null;
            base.ClearItems();
        }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
        public bool AutoWidth { get; set; }
        public float Angle { get; set; }
        public StringTrimming TextTrimming { get; set; }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1;
    }

    public class XRPanel : XRControl
    {
    }

    public class XRPageInfo : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }

    /// <summary>Holds the report shown in its place; creating the document also goes through that report.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override void RaiseBeforePrint()
        {
            base.RaiseBeforePrint();
            if (Visible) ReportSource?.RaiseBeforePrint();
        }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new OwnedCollection<XRTableRow>(this); }

        public OwnedCollection<XRTableRow> Rows { get; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override IEnumerable<XRControl> Children => Rows;
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new OwnedCollection<XRTableCell>(this); }

        public OwnedCollection<XRTableCell> Cells { get; }

        protected override IEnumerable<XRControl> Children => Cells;
    }

    /// <summary>The rows of a table and the cells of a row: each item gets the owner as its parent.</summary>
    public class OwnedCollection<T> : Collection<T> where T : XRControl
    {
        readonly XRControl owner;

        internal OwnedCollection(XRControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class XRTableCell : XRControl
    {
    }

    public class Band : XRControl
    {
        public Band() { SubBands = new SubBandCollection(this); }

        public SubBandCollection SubBands { get; }

        public PageBreak PageBreak { get; set; }

        public bool Expanded { get; set; } = true;

        protected override IEnumerable<XRControl> Children => Controls.Concat(SubBands);
    }

    public class SubBandCollection : Collection<SubBand>
    {
        readonly Band owner;

        internal SubBandCollection(Band owner) { this.owner = owner; }

        public void AddRange(SubBand[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, SubBand item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class SubBand : Band { }
    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class GroupHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }

    public class BandCollection : Collection<Band>
    {
        readonly XtraReport owner;

        internal BandCollection(XtraReport owner) { this.owner = owner; }

        protected override void InsertItem(int index, Band item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        public void AddRange(Band[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    /// <summary>A report: its bands, page settings and printing system. CreateDocument raises BeforePrint through the
    /// bands and subreports; no pages are produced and no preview is shown.</summary>
    public class XtraReport : XRControl, ISupportInitialize
    {
        PrintingSystemBase printingSystem;

        public XtraReport() { Bands = new BandCollection(this); }

        public BandCollection Bands { get; }

        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        public int PageWidth { get; set; } = 850;

        public int PageHeight { get; set; } = 1100;

        public PaperKind PaperKind { get; set; }

        public ReportUnit ReportUnit { get; set; }

        public float SnapGridSize { get; set; }

        public string Version { get; set; }

        public bool ShowPreviewMarginLines { get; set; } = true;

        public PrintingSystemBase PrintingSystem => printingSystem ?? (printingSystem = new PrintingSystemBase());

        protected override IEnumerable<XRControl> Children => Bands;

        /// <summary>
        /// Creating the document here only raises BeforePrint down the tree of bands, controls and
        /// subreports, unlike DevExpress, which also lays out and generates the document's pages. A
        /// handler that sets Cancel stops the visit below that control.
        /// </summary>
        public void CreateDocument() => RaiseBeforePrint();

        /// <summary>
        /// No preview window opens in this stub, unlike DevExpress, which shows a modal print
        /// preview dialog. Here only CreateDocument runs, so its BeforePrint handlers still fire.
        /// </summary>
        public void ShowPreviewDialog() => CreateDocument();

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
