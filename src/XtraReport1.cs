/*
 * Turns WPF canvas drawings into GDI+ images for a DevExpress report whose bands and labels are
 * built in InitializeComponent. Each picture box in the group header sub-bands has a BeforePrint
 * handler. At print time the handler renders its matching canvas through GetBitmap, stretches it
 * to a fixed width and sets a height that keeps the image's aspect ratio. The canvases are read
 * from Global.mw only when a band is printed, so they must already hold their final drawing before
 * printing or export starts.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace IsoDesign
{
    public partial class XtraReport1 : DevExpress.XtraReports.UI.XtraReport
    {
        public MainWindow MainWindow { get; set; }
        public XtraReport1()
        {
            // Creates every band and control from the resource file and hooks the BeforePrint
            // handlers of the picture boxes below.
            InitializeComponent();
        } // ctor


        #region methods

        /// <summary>
        /// Renders a canvas at its declared Width and Height at 96 DPI, encodes it as PNG in memory
        /// and copies it into a new Bitmap. Any exception gives null, for example a canvas with
        /// zero width or height, which RenderTargetBitmap rejects.
        /// </summary>
        private System.Drawing.Image GetBitmap(Canvas surface)
        {
            try
            {
                // The layout transform is taken off so the canvas renders at its unscaled size and
                // origin; it is put back once the bitmap has been copied.
                Transform transform = surface.LayoutTransform;
                surface.LayoutTransform = null;

                System.Windows.Size size = new System.Windows.Size(surface.Width, surface.Height);
                // Measure and Arrange at the declared size place the children before Render, so
                // the bitmap follows the canvas size rather than its on-screen layout.
                surface.Measure(size);
                surface.Arrange(new System.Windows.Rect(size));

                // Width and height are truncated to whole pixels, and at 96 DPI one WPF unit is
                // one pixel, so a 640.7 x 480 canvas gives a 640 x 480 bitmap.
                RenderTargetBitmap renderBitmap = new RenderTargetBitmap((int)size.Width, (int)size.Height, 96d, 96d, PixelFormats.Pbgra32);
                renderBitmap.Render(surface);

                System.Drawing.Image image = null;
                using (var outStream = new System.IO.MemoryStream())
                {
                    BitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(renderBitmap));
                    encoder.Save(outStream);
                    // An image from FromStream needs its stream for its whole life, so it is
                    // cloned into a Bitmap before the using blocks dispose the stream.
                    using (var streamImage = System.Drawing.Image.FromStream(outStream, true))
                        image = new System.Drawing.Bitmap(streamImage);
                }

                surface.LayoutTransform = transform;
                return image;

            }
            catch (Exception)
            {
                return null;
            }
        }






        #endregion methods

        #region Events Grafiken beim ausdruck aktualisieren
        /// <summary>
        /// Draws the system canvas into its picture box and resizes subBandSystem to fit it. The
        /// handlers below repeat these steps for their own canvases but leave their band height
        /// alone.
        /// </summary>
        private void SystemGrafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.SystemPrint);

                xr.Sizing = ImageSizeMode.StretchImage;
                // The width is fixed and the height follows the image's aspect ratio: an 800 x 400
                // bitmap gives 1592 * 400 / 800 = 796.
                xr.Width = 1592;
                // When GetBitmap returned null, this read throws. The catch then leaves the box
                // with its new width, its old height and no image, and the band height stays
                // unchanged.
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;

                // Band an die Höhe der Picturebox anpassen
                subBandSystem.HeightF = xr.HeightF + 100f;
                image = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps for the uz_g_Print canvas.
        /// </summary>
        private void uz_g_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.uz_g_Print);

                xr.Sizing = ImageSizeMode.StretchImage;
                xr.Width = 1592;
                // A null image throws here, as in SystemGrafik_BeforePrint, and the empty catch
                // keeps printing going.
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;
                image = null;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps for the uz_q_Print canvas.
        /// </summary>
        private void uz_q_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.uz_q_Print);

                xr.Sizing = ImageSizeMode.StretchImage;
                xr.Width = 1592;
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;
                image = null;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps for the uz_gzg_Print canvas.
        /// </summary>
        private void uz_gzg_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.uz_gzg_Print);

                xr.Sizing = ImageSizeMode.StretchImage;
                xr.Width = 1592;
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;
                image = null;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps for the vz_g_Print canvas.
        /// </summary>
        private void vz_g_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.vz_g_Print);

                xr.Sizing = ImageSizeMode.StretchImage;
                xr.Width = 1592;
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;
                image = null;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps for the vz_q_Print canvas.
        /// </summary>
        private void vz_q_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.vz_q_Print);

                xr.Sizing = ImageSizeMode.StretchImage;
                xr.Width = 1592;
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;
                image = null;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps for the vz_gzt_Print canvas.
        /// </summary>
        private void vz_gzt_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                var xr = sender as XRPictureBox;
                System.Drawing.Image image = GetBitmap(Global.mw.vz_gzt_Print);

                xr.Sizing = ImageSizeMode.StretchImage;
                xr.Width = 1592;
                xr.HeightF = image.Height * xr.WidthF / image.Width;
                xr.ImageAlignment = ImageAlignment.MiddleCenter;
                xr.Image = image;
                image = null;

            }
            catch (Exception)
            {
            }
        }

        private void m_g_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            // This handler and the two below have no try/catch, so they return early when no
            // image was rendered.
            var xr = sender as XRPictureBox;
            System.Drawing.Image image = GetBitmap(Global.mw.m_g_Print);
            // Returning before any property is set leaves the picture box exactly as the designer
            // laid it out.
            if (image == null) return;

            xr.Sizing = ImageSizeMode.StretchImage;
            xr.Width = 1592;
            // The same aspect-ratio rule as above: the fixed width is scaled by image height over
            // image width.
            xr.HeightF = image.Height * xr.WidthF / image.Width;
            xr.ImageAlignment = ImageAlignment.MiddleCenter;
            xr.Image = image;
            image = null;
        }

        private void m_q_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            var xr = sender as XRPictureBox;
            System.Drawing.Image image = GetBitmap(Global.mw.m_q_Print);
            // As in m_g_Grafik_BeforePrint, a null image leaves the designer layout untouched.
            if (image == null) return;

            xr.Sizing = ImageSizeMode.StretchImage;
            xr.Width = 1592;
            xr.HeightF = image.Height * xr.WidthF / image.Width;
            xr.ImageAlignment = ImageAlignment.MiddleCenter;
            xr.Image = image;
            image = null;
        }

        private void m_gzg_Grafik_BeforePrint(object sender, PrintEventArgs e)
        {
            var xr = sender as XRPictureBox;
            System.Drawing.Image image = GetBitmap(Global.mw.m_gzt_Print);
            // As in m_g_Grafik_BeforePrint, a null image leaves the designer layout untouched.
            if (image == null) return;

            xr.Sizing = ImageSizeMode.StretchImage;
            xr.Width = 1592;
            xr.HeightF = image.Height * xr.WidthF / image.Width;
            xr.ImageAlignment = ImageAlignment.MiddleCenter;
            xr.Image = image;
            image = null;
        }
        #endregion Events Grafiken beim Ausdruck aktualisieren
    }
}
