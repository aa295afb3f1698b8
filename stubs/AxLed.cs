// Stand-in for the ActiveX LED control (AxLEDLib.AxLed). There is no COM here, so this is a plain
// Windows Forms control that draws a round LED, lit while CtlState is non-zero.
namespace AxLEDLib
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A round LED.
    /// </summary>
    public class AxLed : Control, ISupportInitialize
    {
        /// <summary>
        /// The state of the LED, 0 for off.
        /// </summary>
        private short mCtlState;

        /// <summary>
        /// Gets or sets the state of the LED: 0 is off, any other value lights it.
        /// </summary>
        public short CtlState
        {
            get { return this.mCtlState; }
            set
            {
                this.mCtlState = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the saved state of the ActiveX control, which this LED keeps but does not use.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Begins the initialisation.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Ends the initialisation.
        /// </summary>
        public void EndInit()
        {
        }

        /// <summary>
        /// Draws the LED.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = System.Math.Min(this.Width, this.Height) - 1;
            using (Brush brush = new SolidBrush(this.mCtlState != 0 ? Color.Lime : Color.DarkGreen))
            {
                e.Graphics.FillEllipse(brush, 0, 0, size, size);
            }

            e.Graphics.DrawEllipse(Pens.Black, 0, 0, size, size);
        }
    }
}
