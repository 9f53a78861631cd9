using System;
using DevExpress.Xpf.Bars;

namespace IsoDesign
{
    public partial class UserOptions
    {
        const int maxRecentFiles = 5;

        /// <summary>
        /// Puts file at the top of RecentFiles (once, at most maxRecentFiles entries) and shows the
        /// list in the items of toolBarRecent, which are Previous1..Previous5 in this order (their
        /// handlers open RecentFiles[0..4]). An empty file only refreshes the items.
        /// </summary>
        public void UpdateFile(string file, BarSubItem toolBarRecent, MainWindow mw)
        {
            if (!string.IsNullOrEmpty(file)) {
                RecentFiles.RemoveAll(f => string.Equals(f, file, StringComparison.OrdinalIgnoreCase));
                RecentFiles.Insert(0, file);
                if (RecentFiles.Count > maxRecentFiles)
                    RecentFiles.RemoveRange(maxRecentFiles, RecentFiles.Count - maxRecentFiles);
            }
            for (int i = 0; i < toolBarRecent.Items.Count; i++) {
                if (!(toolBarRecent.Items[i] is BarItem item)) continue;
                item.IsVisible = i < RecentFiles.Count;
                item.Content = i < RecentFiles.Count ? RecentFiles[i] : "";
            }
        }
    }
}
