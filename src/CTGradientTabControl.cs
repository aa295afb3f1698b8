/*
 * Gives every tab page a diagonal gradient between two colors, drawn into bitmaps. Construction,
 * each paint, each resize and setting either color all call one routine that rebuilds every page's
 * image from the two color fields.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenveZa.AlneVia.IOControl
{
    public partial class CTGradientTabControl : TabControl
    {
        /// <summary>
        /// Holds the default Color until PageStartColor is set; mEndColor works the same way with
        /// PageEndColor.
        /// </summary>
        private Color mStartColor ;
        private Color mEndColor ;


        public CTGradientTabControl()
        {
           
            InitializeComponent();
           
            RepaintControls();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {

            RepaintControls();
        }

       

        /// <summary>
        /// Paints a gradient into a fresh bitmap for each page and sets it as that page's stretched
        /// background, so no drawing happens on the pages themselves. The bitmap it replaces is disposed.
        /// </summary>
        private void RepaintControls()
        {


            foreach (TabPage page in TabPages)
            {
                // Bitmap rejects a zero or negative size, so pages that have not been laid out yet
                // are skipped.
                if (page.Width <= 0 || page.Height <= 0)
                    continue;

                // The gradient runs from the top-left to the bottom-right corner; on a 200 by 100
                // page it ends at point (200, 100).
                LinearGradientBrush gb = new LinearGradientBrush(new Point(0, 0), new Point(page.Width, page.Height), PageStartColor, PageEndColor);

                Bitmap canvas = new Bitmap(page.Width, page.Height);

                Graphics g = Graphics.FromImage(canvas);

                g.FillRectangle(gb, new Rectangle(0, 0, page.Width, page.Height));

                g.Dispose();
                gb.Dispose();

                // The old image is disposed only after the page has switched to the new one.
                Image oldCanvas = page.BackgroundImage;
                page.BackgroundImage = canvas;
                if (oldCanvas != null)
                    oldCanvas.Dispose();

                page.BackgroundImageLayout = ImageLayout.Stretch;

            }
        }

        /// <summary>
        /// Does not call the base method, so no background is painted here.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        private void GradientTabControl_Resize(object sender, EventArgs e)
        {
            RepaintControls();
        }

        public Color PageStartColor
        {
            set
            {
                // Stored before the redraw so the redraw reads the new color.
                mStartColor = value;
                RepaintControls();
            }
            get
            {
                return mStartColor;
            }
        }

        public Color PageEndColor
        {
            set
            {
                mEndColor = value;
                RepaintControls();
            }
            get
            {
                return mEndColor;
            }
        }
    }
}
