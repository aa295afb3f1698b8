/*
 * Shows one terminal's live state as a row of controls built around a Terminal object. The
 * constructor only picks the terminal image, so UpdateControl must be called to fill in names,
 * values, the LED or numeric box, the raw-value box, the input/output image, tooltips and the
 * logic diagram button, all read from the terminal's parameter objects. Clicking the diagram
 * button asks the terminal's drive to open the block diagram for the destination menu.
 */
using System;
using System.Windows.Forms;
using FenveZa.AlneVia.IOControl.Properties;

namespace FenveZa.AlneVia.IOControl
{
    public partial class CTIODetailedItem : UserControl
    {
        private Terminal mTerminal;

        public CTIODetailedItem(Terminal term)
        {
            mTerminal = term;
            // InitializeComponent must run before pictureBoxTermBut and labelTerminalText are
            // touched, since those fields are null until then.
            InitializeComponent();

            if (term.mType == TerminalType.Button)
            {
                pictureBoxTermBut.Image = Resources.buttonImage;
                labelTerminalText.Visible = false;
            }
        }

        public void UpdateControl()
        {
            labelTerminalName.Text = mTerminal.Description.Replace(Resources.CompareSource, "").Replace(Resources.CompareDestination, "").TrimEnd('/');
            // The whole control, children included, is disabled when destination menu and
            // parameter are both 0, and enabled otherwise.
            DisableControl((mTerminal.mDestinationParam.Menu == 0) && (mTerminal.mDestinationParam.Parameter == 0));
            if (mTerminal.mIOModeParam.Mode != TerminalMode.None)
                labelTerminalName.Text = labelTerminalName.Text + Resources.Mode + Resources.ResourceManager.GetString(mTerminal.mIOModeParam.Mode.ToString());
            labelOutDescription.Text = mTerminal.mDestinationParam.Description;
            labelValue.Text = mTerminal.mDestinationParam.Value.ToString();
            if (mTerminal.mDestinationParam.BitParam)
            {
                labelValue.Visible = false;
                // Any nonzero value lights the LED: value 5 gives state 1, value 0 gives state 0.
                axLed1.CtlState = (short)(mTerminal.mDestinationParam.Value == 0 ? 0 : 1);
                axLed1.Visible = true;
                labelInverted.Visible = mTerminal.mInvertParam.Inverted;
                textboxRawValue.Visible = false;
            }
            else
            {
                labelInverted.Visible = false;
                // The raw box appears only when menu and parameter are both nonzero; menu 3,
                // parameter 12 gives a tooltip ending in "3.12".
                if ((mTerminal.mPreProcess.Menu != 0) && (mTerminal.mPreProcess.Parameter != 0))
                {
                    textboxRawValue.Visible = true;
                    textboxRawValue.Text = mTerminal.mPreProcess.Value.ToString();
                    toolTipParamDetails.SetToolTip(textboxRawValue, Resources.RawData + mTerminal.mPreProcess.Menu + "." + mTerminal.mPreProcess.Parameter);
                }
                else
                {
                    textboxRawValue.Visible = false;
                }
                labelValue.Visible = true;
                axLed1.Visible = false;
            }
            if (mTerminal.mInOutParam.InputType == TerminalInputType.Input)
            {
                pictureBoxInOut.Image = Resources.inputImage;
                // If either number is 0, the tooltip is left as it was.
                if ((mTerminal.mInOutParam.Menu != 0) && (mTerminal.mInOutParam.Parameter != 0))
                {
                    toolTipParamDetails.SetToolTip(pictureBoxInOut, Resources.InputSwitch + mTerminal.mInOutParam.Menu + "." + mTerminal.mInOutParam.Parameter);
                }
            }
            else
            {
                pictureBoxInOut.Image = Resources.outputImage;
                toolTipParamDetails.SetToolTip(pictureBoxInOut, null);
            }
            // Takes the first space-separated word, so "T1 Digital In" gives "T1"; a description
            // with no space is used whole.
            this.labelTerminalText.Text = this.mTerminal.Description.Split(' ')[0];
            int destinationMenu = this.mTerminal.mDestinationParam.Menu;
            // Menus 10, 11, 18, 19 and 20 get no logic diagram button. Every other
            // menu, including 0, shows it.
            if (destinationMenu == 10 || destinationMenu == 11 || destinationMenu == 18 || destinationMenu == 19 || destinationMenu == 20)
            {
                this.buttonLogicDiagram.Visible = false;
            }
            else
            {
                this.buttonLogicDiagram.Visible = true;
            }
        }

        private void DisableControl(bool disable)
        {
            this.Enabled = !disable;
        }

        private void buttonLogicDiagram_Click(object sender, EventArgs e)
        {
            mTerminal.Drive.OpenBlockDiagram(mTerminal.mDestinationParam.Menu);
        }
    }
}
