namespace FenveZa.AlneVia.IOControl
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// Monitoring panel of digital and analog I/O on the drive.
    /// </summary>
    public partial class CTIODisplayControl : UserControl, AlneViaInterop.ICTSoftView, AlneViaInterop.ICTSoftParameterChangeNotifications
    {
        #region Enums
        /// <summary>
        /// Type of extraction required.
        /// </summary>
        private enum DataExtractionMode
        {
            /// <summary>
            /// No data extraction.
            /// </summary>
            None,

            /// <summary>
            /// Data containing switch parameters.
            /// </summary>
            SwitchParam,

            /// <summary>
            /// Data containing Mode parameters.
            /// </summary>
            ModeParam,

            /// <summary>
            /// Data containing Invert parameters.
            /// </summary>
            InvertParam,

            /// <summary>
            /// Data containing pre process parameters.
            /// </summary>
            PreProcess
        }
        #endregion

        #region Fields

        /// <summary>
        /// Drive I/O string parameters which creates   collection of terminals.
        /// </summary>
        private static string mDriveIOParameters = string.Empty;

        /// <summary>
        /// Drive I/O switch string parameters which is required to create switch for I/O.
        /// </summary>
        private static string mDriveIOSwitchParameters = string.Empty;

        /// <summary>
        /// Drive IO Mode string parameters which gives mode(Hardware,Software,OR) for corresponding Input.
        /// </summary>
        private static string mDriveIOModeParameters = string.Empty;

        /// <summary>
        /// Drive IO preprocess string parameter. predefined type like polarity.
        /// </summary>
        private static string mDriveIOPreProcessParameter = string.Empty;

        /// <summary>
        /// Drive IO invert string parameter which invert digital input.
        /// </summary>
        private static string mDriveIOInvertParameter = string.Empty;

        /// <summary>
        /// The drive being monitored.
        /// </summary>
        private AlneViaInterop.ICTSoftDrive mDrive;

        /// <summary>
        /// The hosting application.
        /// </summary>
        private AlneViaInterop.ICTSoftApplication mApp;

        /// <summary>
        /// collection of terminals.
        /// </summary>
        private List<Terminal> mTerminal = new List<Terminal>();

        /// <summary>
        /// Font size of control.
        /// </summary>
        private readonly int mDetailedItemFontSize = 15;
        #endregion

        #region Constructor 
        /// <summary>
        /// Initializes a new instance of the <see cref="CTIODisplayControl"/> class.
        /// </summary>
        public CTIODisplayControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// When control goes into onlinestate.
        /// </summary>
        public void GoOnline()
        {
            // The tab control and the offline label swap places, so only one of them is shown at a
            // time.
            this.Controls.Add(this.ctGradientTabControl1);
            this.Controls.Remove(this.labelOffline);
            // Displays are refreshed only after the tab control is back on the form.
            this.UpdateAllControls();
        }

        /// <summary>
        /// When control goes into offline state.
        /// </summary>
        public void GoOffline()
        {
            // The tab control is removed rather than hidden, and GoOnline adds it back.
            this.Controls.Remove(this.ctGradientTabControl1);
            this.Controls.Add(this.labelOffline);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Sets the drive IO parameters.
        /// </summary>
        /// <value>The drive IO parameters.</value>
        public static string DriveIOTerminalParameters
        {
            set
            {
                // These fields are static, so the value is shared by every instance of this
                // control.
                mDriveIOParameters = value;
            }
        }

        /// <summary>
        /// Sets the drive IO switch parameters for perticular IO.
        /// </summary>
        /// <value>The drive IO switch parameters.</value>
        public static string DriveIOSwitchParameters
        {
            set
            {
                // The value is a space-separated "routing:value" list read by GetStringData with
                // SwitchParam.
                mDriveIOSwitchParameters = value;
            }
        }

        /// <summary>
        /// Sets the drive IO mode parameters.
        /// </summary>
        /// <value>The drive IO mode parameters.</value>
        public static string DriveIOModeParameters
        {
            set
            {
                // The value uses the same "routing:value" list format, read with ModeParam.
                mDriveIOModeParameters = value;
            }
        }

        /// <summary>
        /// Sets the drive IO Pre-Process parameters.
        /// </summary>
        /// <value>The drive IO Pre-Process parameters.</value>
        public static string DriveIOPreProcessParameter
        {
            set
            {
                // The value uses the same "routing:value" list format, read with PreProcess.
                mDriveIOPreProcessParameter = value;
            }
        }

        /// <summary>
        /// Sets the drive IO invert parameters.
        /// </summary>
        /// <value>The drive IO invert parameters.</value>
        public static string DriveIOInvertParameter
        {
            set
            {
                // The value uses the same "routing:value" list format, read with InvertParam.
                mDriveIOInvertParameter = value;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Adds the I/o parameters to loop to monitor the value in realtime.
        /// </summary>
        private void AddIOParametersToLoop()
        {
            // Every parameter registered here can later arrive in OnParameterChange.
            foreach (Terminal terminal in this.mTerminal)
            {
                // Each terminal's own routing parameter is always looped, so OnParameterChange
                // sees re-routing. The linked parameters are added only when both menu and
                // parameter are non-zero. Option 0 is used throughout.
                this.mDrive.AddParameterToLoop(0, terminal.Menu, terminal.Parameter);

                if (terminal.mInOutParam.Menu != 0 && terminal.mInOutParam.Parameter != 0)
                {
                    this.mDrive.AddParameterToLoop(0, terminal.mInOutParam.Menu, terminal.mInOutParam.Parameter);
                }

                if (terminal.mIOModeParam.Menu != 0 && terminal.mIOModeParam.Parameter != 0)
                {
                    this.mDrive.AddParameterToLoop(0, terminal.mIOModeParam.Menu, terminal.mIOModeParam.Parameter);
                }

                if (terminal.mIOModeParam.Menu != 0 && terminal.mIOModeParam.Parameter != 0)
                {
                    this.mDrive.AddParameterToLoop(0, terminal.mIOModeParam.Menu, terminal.mIOModeParam.Parameter);
                }

                if (terminal.mDestinationParam.Menu != 0 && terminal.mDestinationParam.Parameter != 0)
                {
                    this.mDrive.AddParameterToLoop(0, terminal.mDestinationParam.Menu, terminal.mDestinationParam.Parameter);
                }

                if (terminal.mPreProcess.Menu != 0 && terminal.mPreProcess.Parameter != 0)
                {
                    this.mDrive.AddParameterToLoop(0, terminal.mPreProcess.Menu, terminal.mPreProcess.Parameter);
                }

                if (terminal.mInvertParam.Menu != 0 && terminal.mInvertParam.Parameter != 0)
                {
                    this.mDrive.AddParameterToLoop(0, terminal.mInvertParam.Menu, terminal.mInvertParam.Parameter);
                }
            }
        }

        /// <summary>
        /// Gets the string data.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="param">The param.</param>
        /// <param name="extraction">The extraction.</param>
        /// <returns>Extracted data of type decimal.</returns>
        private static decimal GetStringData(int menu, int param, DataExtractionMode extraction)
        {
            string[] strSplit = null;

            string[] navSplit;
            decimal routing, linkedParameter;
            int extractParam = 0, extractMenu = 0;

            switch (extraction)
            {
                case DataExtractionMode.SwitchParam:
                    // Each table is a space-separated list of "routing:value" pairs, where routing
                    // is menu * 100 + parameter. For example, "805:812" maps menu 8 parameter 5 to
                    // 812, which is menu 8 parameter 12.
                    strSplit = mDriveIOSwitchParameters.Split(' ');
                    break;
                case DataExtractionMode.ModeParam:
                    strSplit = mDriveIOModeParameters.Split(' ');
                    break;
                case DataExtractionMode.InvertParam:
                    strSplit = mDriveIOInvertParameter.Split(' ');
                    break;
                case DataExtractionMode.PreProcess:
                    strSplit = mDriveIOPreProcessParameter.Split(' ');
                    break;
                default:
                    break;
            }

            // Every token must be "routing:value" with both parts numeric, because
            // Convert.ToDecimal throws otherwise. The first token whose routing matches wins. A
            // return of 0 tells callers the terminal has no such parameter.
            foreach (string s in strSplit)
            {
                navSplit = s.Split(':');
                linkedParameter = Convert.ToDecimal(navSplit[1]);
                routing = Convert.ToDecimal(navSplit[0]);

                extractParam = (int)decimal.Remainder(routing, 100);
                // The cast truncates, so 805 / 100 = 8.05 gives menu 8 and the remainder gives
                // parameter 5.
                extractMenu = (int)decimal.Divide(routing, 100);

                if (menu == extractMenu && param == extractParam)
                {
                    return linkedParameter;
                }
            }

            return 0;
        }

        /// <summary>
        /// Gets the terminals collection and pre poulate corresponding properties.
        /// </summary>
        /// <param name="IOString">The iO string.</param>
        /// <returns> Collection of Digital Inputs.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Need to modularsise this function.")]
        private List<Terminal> GetTerminalsCollection(string IOString)
        {
            // Split data containing : character.
            string[] strSplit = IOString.Split(':');
            string[] navSplit;

            // List of Terminals to couput in the method.
            List<Terminal> terminalList = new List<Terminal>();

            TerminalType type = TerminalType.None;

            // strings to bring the required data form original splitted data.
            decimal invertRouting, preProcessRouting, switchRouting, modeRouting, ioBlockRouting;

            switchRouting = 0;
            modeRouting = 0;

            foreach (string s in strSplit)
            {
                // Split data containing ,(comma) character.
                navSplit = s.Split(',');
                // Each entry is "routing,T " where routing is menu * 100 + parameter and T is the
                // type letter. The type case labels include the trailing space, so the entry must
                // keep it to be recognised.
                ioBlockRouting = Convert.ToDecimal(navSplit[0]);
                int menu = (int)decimal.Divide(ioBlockRouting, 100);
                int param = (int)decimal.Remainder(ioBlockRouting, 100);

                //// Update Type.
                switch (navSplit[1])
                {
                    case "A ":
                        type = TerminalType.Analog;
                        break;
                    case "D ":
                        type = TerminalType.Digital;
                        break;
                    case "R ":
                        type = TerminalType.Relay;
                        break;
                    case "B ":
                        type = TerminalType.Button;
                        break;
                    default:
                        break;
                }

                Terminal terminal = new Terminal(menu, param, type);
                terminal.Drive = this.mDrive;

                // Reading parameter in which IO destination is stored, 
                ////to save time which is required to get corresponding parameter value.
                AlneViaInterop.ParameterData Data = new AlneViaInterop.ParameterData(menu, param);
                this.mDrive.ReadParameter(ref Data);

                // The routing parameter holds its destination as menu.parameter, so 8.05 becomes
                // 805 here. The scaling is done in decimal so the truncating split below stays
                // exact.
                ioBlockRouting = Convert.ToDecimal(Data.Value) * 100;

                int extractedMenu = (int)decimal.Divide(ioBlockRouting, 100);
                int extractedParam = (int)decimal.Remainder(ioBlockRouting, 100);

                terminal.mDestinationParam.Menu = extractedMenu;
                terminal.mDestinationParam.Parameter = extractedParam;

                //// Update Description of IO terminal parameter.
                AlneViaInterop.ParameterInfo pInfo = new AlneViaInterop.ParameterInfo(Data.Menu, Data.Parameter);
                this.mDrive.GetParameterInfo(ref pInfo);
                terminal.Description = pInfo.Caption;

                ////update typr if output.
                if (terminal.Description.Contains(Properties.Resources.outputString))
                {
                    terminal.mInOutParam.InputType = TerminalInputType.Output;
                }

                //// Destination parameter
                //// whether switch parameter is available for current IO.if not configured then assign default
                ////values Menu and Param as 0.
                if (terminal.mDestinationParam.Menu != 0 && terminal.mDestinationParam.Parameter != 0)
                {
                    pInfo =
                    new AlneViaInterop.ParameterInfo(terminal.mDestinationParam.Menu, terminal.mDestinationParam.Parameter);
                    this.mDrive.GetParameterInfo(ref pInfo);

                    terminal.mDestinationParam.Description = pInfo.Caption;
                    int errorCode = 0;
                    AlneViaInterop.ParamResult result = AlneViaInterop.ParamResult.CO_RESULT_V_FAIL_NOT_CONFIG;
                    // The value is kept only when the read returns CO_OK. Otherwise the
                    // destination value is left as it was.
                    int destinationValue = this.mDrive.ReadParameter(0, terminal.mDestinationParam.Menu, terminal.mDestinationParam.Parameter, out errorCode, out result);

                    if (result == AlneViaInterop.ParamResult.CO_OK)
                    {
                        terminal.mDestinationParam.Value = destinationValue;
                    }

                   // A destination whose range is exactly 0 to 1 is treated as a bit parameter.
                   // Any other range is treated as a value parameter.
                   if (pInfo.MinValue == 0 && pInfo.MaxValue == 1)
                   {
                        terminal.mDestinationParam.BitParam = true;
                   }
                   else
                   {
                        terminal.mDestinationParam.BitParam = false;
                   }
                }
                else
                {
                    terminal.mDestinationParam.Description = Properties.Resources.Unconfigured;
                }

                //// Switch Param.
                switchRouting = GetStringData(menu, param, DataExtractionMode.SwitchParam);

                // A result of 0 from GetStringData means no switch parameter is listed for this
                // terminal.
                if (switchRouting != 0)
                {
                    extractedParam = (int)decimal.Remainder(switchRouting, 100);
                    extractedMenu = (int)decimal.Divide(switchRouting, 100);

                    // This replaces the whole switch struct, so the Output type set from the
                    // caption above survives only when no switch parameter is listed for this
                    // terminal. The value read from the drive decides the type instead.
                    terminal.mInOutParam = new Terminal.IOSwitchParam(extractedMenu, extractedParam);
                    Data = new AlneViaInterop.ParameterData(extractedMenu, extractedParam);
                    this.mDrive.ReadParameter(ref Data);
                    // The raw value is cast to TerminalInputType, so drive values must match its
                    // numbering.
                    terminal.mInOutParam.InputType = (TerminalInputType)(int)Data.Value;
                }

                //// Mode Param.
                modeRouting = GetStringData(menu, param, DataExtractionMode.ModeParam);

                if (modeRouting != 0)
                {
                    extractedParam = (int)decimal.Remainder(modeRouting, 100);
                    extractedMenu = (int)decimal.Divide(modeRouting, 100);

                    terminal.mIOModeParam = new Terminal.IOModeParam(extractedMenu, extractedParam);
                    Data = new AlneViaInterop.ParameterData(extractedMenu, extractedParam);
                    // The raw value is cast to TerminalMode, so drive values must match its
                    // numbering.
                    this.mDrive.ReadParameter(ref Data);
                    terminal.mIOModeParam.Mode = (TerminalMode)(int)Data.Value;
                }
                else
                {
                    // Without a listed mode parameter, the terminal is shown with no mode.
                    terminal.mIOModeParam.Mode = TerminalMode.None;
                }

                //// Pre-Process
                preProcessRouting = GetStringData(menu, param, DataExtractionMode.PreProcess);

                if (preProcessRouting != 0)
                {
                    extractedParam = (int)decimal.Remainder(preProcessRouting, 100);
                    extractedMenu = (int)decimal.Divide(preProcessRouting, 100);
                    Data = new AlneViaInterop.ParameterData(extractedMenu, extractedParam);
                    this.mDrive.ReadParameter(ref Data);
                    // The pre-process value is stored as read, without conversion.
                    terminal.mPreProcess = new Terminal.PreProcessParam(extractedMenu, extractedParam, Data.Value);
                }

                //// Invert Param.
                invertRouting = GetStringData(menu, param, DataExtractionMode.InvertParam);

                if (invertRouting != 0)
                {
                    extractedParam = (int)decimal.Remainder(invertRouting, 100);
                    extractedMenu = (int)decimal.Divide(invertRouting, 100);

                    Data = new AlneViaInterop.ParameterData(extractedMenu, extractedParam);
                    this.mDrive.ReadParameter(ref Data);
                    // Any non-zero drive value counts as inverted.
                    terminal.mInvertParam = new Terminal.DigitalInvertParam(extractedMenu, extractedParam, Convert.ToBoolean(Data.Value));
                }

                // Allocating the constructed terminal to the collection responsible for 
                // terminal arrangement in the designer.
                terminalList.Add(terminal);
            }
            return terminalList;
        }

        /// <summary>
        /// Updates all controls.
        /// </summary>
        private void UpdateAllControls()
        {
            // Each display is updated and then repainted. Terminals are taken in list order.
            foreach (Terminal t in this.mTerminal)
            {
                t.Display.UpdateControl();
                t.Display.Refresh();
            }
        }

        /// <summary>
        /// Displaies the lab.
        /// </summary>
        /// <param name="type">type of control i.e terminal.</param>
        /// <returns>new label class.</returns>
        private Label DisplayLab(TerminalType type)
        {
            //// Diplay Label For heading of terminal type.
            Label lab = new Label();
            lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // A new bold font is created for each heading label.
            lab.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DialogFont.Name, this.mDetailedItemFontSize, System.Drawing.FontStyle.Bold);

            // This throwaway terminal is created only to read the width of a terminal display, so
            // the heading matches the terminal tiles.
            Terminal ter = new Terminal(1, 1, TerminalType.None);
            lab.Size = new System.Drawing.Size(ter.Display.Size.Width, 30);

            switch (type)
            {
                case TerminalType.Analog:
                    // The resource key is the enum name, for example "Analog".
                    lab.Text = Properties.Resources.ResourceManager.GetString(type.ToString());
                    break;
                case TerminalType.Digital:
                    lab.Text = Properties.Resources.ResourceManager.GetString(type.ToString());
                    break;
                case TerminalType.Relay:
                // Relay and Button fall through to the same combined heading.
                case TerminalType.Button:
                    // The resource keys are the enum names, so renaming a TerminalType member
                    // breaks these lookups.
                    lab.Text = Properties.Resources.ResourceManager.GetString(TerminalType.Button.ToString()) + " && " +
                        Properties.Resources.ResourceManager.GetString(TerminalType.Relay.ToString());
                    break;
                default:
                    break;
            }

            return lab;
        }
        #endregion

        #region ICTSoftView Members
        /// <summary>
        /// Form close event.
        /// </summary>
        public event System.EventHandler CloseView;

        /// <summary>
        /// Initializes the specified app.
        /// </summary>
        /// <param name="App">The app.</param>
        /// <param name="Drive">The drive.</param>
        /// <param name="Online">if set to <c>true</c> [online].</param>
        public void Initialise(AlneViaInterop.ICTSoftApplication App, AlneViaInterop.ICTSoftDrive Drive, bool Online)
        {
            this.mDrive = Drive;
            this.mApp = App;

            //// Create collection of terminals.
            this.mTerminal = this.GetTerminalsCollection(mDriveIOParameters);
            // Terminals must exist before their parameters can be registered in the loop.
            this.AddIOParametersToLoop();

            // Display order is digital, then analog, then buttons and relays together. Within each
            // group, terminals keep the order of the parameter string.
            this.DetailedFlowLayout.Controls.Add(this.DisplayLab(TerminalType.Digital));

            //// Add Digital Input into Flowlayout for details view.
            foreach (Terminal t in this.mTerminal)
            {
                if (t.mType == TerminalType.Digital)
                {
                    this.DetailedFlowLayout.Controls.Add(t.Display);
                }
            }

            this.DetailedFlowLayout.Controls.Add(this.DisplayLab(TerminalType.Analog));

            //// Add Analog input into flowlayout details view.
            foreach (Terminal t in this.mTerminal)
            {
                if (t.mType == TerminalType.Analog)
                {
                    this.DetailedFlowLayout.Controls.Add(t.Display);
                }
            }

            // One heading covers both buttons and relays. DisplayLab gives Relay and Button the
            // same text.
            this.DetailedFlowLayout.Controls.Add(this.DisplayLab(TerminalType.Button));

            //// Add Button and relay in flowlayout in details view.
            foreach (Terminal t in this.mTerminal)
            {
                if (t.mType == TerminalType.Button || t.mType == TerminalType.Relay)
                {
                    this.DetailedFlowLayout.Controls.Add(t.Display);
                }
            }

            this.UpdateAllControls();
        }

        /// <summary>
        /// When drive properties changed.
        /// </summary>
        public void OnDrivePropertiesChanged()
        {
        }

        /// <summary>
        /// When drive state changed.
        /// </summary>
        /// <param name="Online">if set to <c>true</c> [online].</param>
        public void OnlineStateChange(bool Online)
        {
            // Displays are refreshed whether the drive went online or offline.
            this.UpdateAllControls();
        }

        /// <summary>
        /// Gets the title.
        /// Title of form or workspace.
        /// </summary>
        public string Title
        {
            get { return Properties.Resources.Title; }
        }

        #endregion

        #region ICTSoftParameterChangeNotifications Members
        /// <summary>
        /// Raised when a parameter changes in any option.
        /// </summary>
        /// <param name="Option">The option.</param>
        /// <param name="Menu">The menu.</param>
        /// <param name="Parameter">The parameter.</param>
        /// <param name="Value">The value.</param>
        /// <param name="Status">The status.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Need to modularsise this function.")]
        public void OnParameterChange(int Option, int Menu, int Parameter, double Value, AlneViaInterop.ParamStatus Status)
        {
            for (int i = 0; i < this.mTerminal.Count; i++)
            {
                Terminal tempTerminal = this.mTerminal[i];
                // Only the first matching branch is handled for each terminal, and the terminal's
                // own routing parameter is checked before its linked parameters.
                if (tempTerminal.Menu == Menu && tempTerminal.Parameter == Parameter)
                {
                    //// Menu and Param of terminal parameter
                    this.mDrive.DeleteParameterFromLoop(0, tempTerminal.mDestinationParam.Menu, tempTerminal.mDestinationParam.Parameter);
                    // The double is converted to decimal before scaling so that a value such as
                    // 8.05 gives exactly 805 (menu 8, parameter 5). Scaling in double arithmetic
                    // can land just below 805 and truncate to 804.
                    decimal decConvert = (decimal)Value;
                    decConvert = decConvert * 100;

                    int extractedParam = (int)decimal.Remainder(decConvert, 100);
                    int extractedMenu = (int)decimal.Divide(decConvert, 100);

                    tempTerminal.mDestinationParam.Menu = extractedMenu;
                    tempTerminal.mDestinationParam.Parameter = extractedParam;
                    tempTerminal.mDestinationParam.Value = 0;

                    // As at startup, a routing of 0 leaves the destination unconfigured: it is not
                    // read, described or looped.
                    if (extractedMenu != 0 && extractedParam != 0)
                    {
                        //// Value of  terminal parameter.
                        AlneViaInterop.ParameterData Data = new AlneViaInterop.ParameterData(extractedMenu, extractedParam);
                        this.mDrive.ReadParameter(ref Data);
                        tempTerminal.mDestinationParam.Value = Data.Value;

                        //// Description of TerminalParameter.
                        AlneViaInterop.ParameterInfo pInfo = new AlneViaInterop.ParameterInfo(extractedMenu, extractedParam);
                        this.mDrive.GetParameterInfo(ref pInfo);
                        tempTerminal.mDestinationParam.Description = pInfo.Caption;

                        if (pInfo.MinValue == 0 && pInfo.MaxValue == 1)
                        {
                            tempTerminal.mDestinationParam.BitParam = true;
                        }
                        else
                        {
                            tempTerminal.mDestinationParam.BitParam = false;
                        }

                        this.mDrive.AddParameterToLoop(0, extractedMenu, extractedParam);
                    }
                    else
                    {
                        tempTerminal.mDestinationParam.Description = Properties.Resources.Unconfigured;
                        tempTerminal.mDestinationParam.BitParam = false;
                    }

                    //// Update display.
                    tempTerminal.Display.UpdateControl();
                }
                else if (tempTerminal.mInOutParam.Menu == Menu && tempTerminal.mInOutParam.Parameter == Parameter)
                {
                    //// i/p or o/p of terminal.
                    tempTerminal.mInOutParam.InputType = (TerminalInputType)(int)Value;
                    tempTerminal.Display.UpdateControl();
                }
                else if (tempTerminal.mIOModeParam.Menu == Menu && tempTerminal.mIOModeParam.Parameter == Parameter)
                {
                    //// For Mode.
                    tempTerminal.mIOModeParam.Mode = (TerminalMode)(int)Value;
                    tempTerminal.Display.UpdateControl();
                }
                else if (tempTerminal.mDestinationParam.Menu == Menu && tempTerminal.mDestinationParam.Parameter == Parameter)
                {
                    //// Destination Param.
                    tempTerminal.mDestinationParam.Value = Value;
                    tempTerminal.Display.UpdateControl();
                }
                else if (tempTerminal.mInvertParam.Menu == Menu && tempTerminal.mInvertParam.Parameter == Parameter)
                {
                    //// Invert Param.
                    tempTerminal.mInvertParam.Inverted = Value != 0;
                    tempTerminal.Display.UpdateControl();
                }
                else if (tempTerminal.mPreProcess.Menu == Menu && tempTerminal.mPreProcess.Parameter == Parameter)
                {
                    tempTerminal.mPreProcess.Value = Value;
                    tempTerminal.Display.UpdateControl();
                }

                // The working copy is written back to its slot whichever branch ran.
                this.mTerminal[i] = tempTerminal;
            }
        }

        /// <summary>
        /// Refreshes the view after a parameter list refresh.
        /// </summary>
        public void OnRefreshParameters()
        {
            // After a parameter list refresh, every display redraws from the values held on its
            // terminal.
            this.UpdateAllControls();
        }
        #endregion
    }
}
