using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlneViaInterop;

namespace FenveZa.AlneVia.IOControl
{
    /// <summary>
    /// An enum to determine the setup of the terminal, defines wether it is a input or output
    /// </summary>
    public enum TerminalInputType
    {
        /// <summary>
        /// terminal is used as a input
        /// </summary>
        Input,

        /// <summary>
        /// terminal is used as output
        /// </summary>
        Output
    }

    /// <summary>
    /// Enum of analog terminal types
    /// </summary>
    public enum TerminalMode
    {
        /// <summary>
        /// None for a Digital type
        /// </summary>
        None = -1,
        /// <summary>
        /// 0-20mA
        /// </summary>
        M020 = 0,
        /// <summary>
        /// 20-0mA
        /// </summary>
        M200 = 1,
        /// <summary>
        /// 4-20mA with trip condition &lt; 4mA
        /// </summary>
        M420tr = 2,
        /// <summary>
        /// 20-4mA with trip condition &lt; 4mA
        /// </summary>
        M204tr = 3,
        /// <summary>
        /// 4-20mA
        /// </summary>
        M420 = 4,
        /// <summary>
        /// 20-4mA
        /// </summary>
        M204 = 5,
        /// <summary>
        /// Voltage 0-10V
        /// </summary>
        MVolt = 6,
        /// <summary>
        /// PT100 sensor only
        /// </summary>
        Mthsc = 7,
        /// <summary>
        /// PT100 sensor with display
        /// </summary>
        Mth = 8,
        /// <summary>
        /// PT100 sensor, speed proportional to temperature rising
        /// </summary>
        Mthdisp = 9,
    }

    /// <summary>
    /// Enum of the different types of terminals
    /// </summary>
    public enum TerminalType
    {
        /// <summary>
        /// Terminal type is not set yet
        /// </summary>
        None,
        /// <summary>
        /// Digital terminal
        /// </summary>
        Digital,
        /// <summary>
        /// Analog terminal
        /// </summary>
        Analog,
        /// <summary>
        /// Relay terminal
        /// </summary>
        Relay,
        /// <summary>
        /// Button terminal
        /// </summary>
        Button
    }

    /// <summary>
    /// Terminal class with all detailed terminal information
    /// </summary>
    public class Terminal
    {
        /// <summary>
        /// Menu of the terminal
        /// </summary>
        private int mMenu;

        /// <summary>
        /// Parameter of the terminal
        /// </summary>
        private int mParameter;

        /// <summary>
        /// Description of the terminal
        /// </summary>
        private string mDescription;

        /// <summary>
        /// Drive reference
        /// </summary>
        public AlneViaInterop.ICTSoftDrive Drive;

        /// <summary>
        /// Type of terminal
        /// </summary>
        public TerminalType mType;

        /// <summary>
        /// Destination parameter
        /// </summary>
        public DestinationParam mDestinationParam;

        /// <summary>
        /// Input/Output switch parameter
        /// </summary>
        public IOSwitchParam mInOutParam;

        /// <summary>
        /// Mode parameter
        /// </summary>
        public IOModeParam mIOModeParam;

        /// <summary>
        /// Digital invert parameter
        /// </summary>
        public DigitalInvertParam mInvertParam;

        /// <summary>
        /// Analog preprocerss parameter
        /// </summary>
        public PreProcessParam mPreProcess;

        /// <summary>
        /// Display parameter
        /// </summary>
        private CTIODetailedItem mDisplay;

        /// <summary>
        /// Terminal class for AlneVia IO Actions
        /// </summary>
        /// <param name="menu">Menu of the terminal</param>
        /// <param name="param">Parameter of the menu</param>
        /// <param name="type">Type of terminal</param>
        public Terminal(int menu, int param, TerminalType type)
        {
            mMenu = menu;
            mParameter = param;
            mDescription = "";
            mType = type;
            // The parameter structs are created with their default constructors, which zero every
            // field and never run the two-argument constructors. So the destination Value starts
            // at 0, not -1, and its Description starts as null, not "".
            mDestinationParam = new DestinationParam();
            // A zeroed IOModeParam holds Mode 0, which is M020, not TerminalMode.None (-1). A
            // digital terminal set up here reports a 0-20mA mode until Mode is set explicitly.
            mIOModeParam = new IOModeParam();
            // A zeroed DigitalInvertParam is not inverted and points at menu 0, parameter 0.
            mInvertParam = new DigitalInvertParam();
            mPreProcess = new PreProcessParam();
            // A zeroed IOSwitchParam reads as TerminalInputType.Input, because Input is the enum's
            // zero value.
            mInOutParam = new IOSwitchParam();

            // The display item is built last and is given this terminal. Every field is already
            // assigned by the time the terminal is handed over.
            mDisplay = new CTIODetailedItem(this);
        }

        /// <summary>
        /// Menu of the terminal
        /// </summary>
        public int Menu
        {
            // The menu and parameter can be changed after construction. The destination, mode,
            // invert and preprocess entries are not updated with them.
            get { return mMenu; }
            set { mMenu = value; }
        }

        /// <summary>
        /// Parameter of the terminal in the menu
        /// </summary>
        public int Parameter
        {
            get { return mParameter; }
            set { mParameter = value; }
        }

        /// <summary>
        /// Description of the terminal
        /// </summary>
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>
        /// Display of the terminal
        /// </summary>
        public CTIODetailedItem Display
        {
            // Replacing the display does not rebind it. An item assigned here may refer to a
            // different terminal than the one the constructor created.
            get { return mDisplay; }
            set { mDisplay = value; }
        }

        /// <summary>
        /// Structure to describe the destination parameter of the terminal
        /// </summary>
        public struct DestinationParam
        {
            /// <summary>
            /// Destination of the parameter
            /// </summary>
            private int mDestMenu;
            private int mDestParameter;

            private string mDescription;
            private double mValue;

            private bool mBitParam;

            /// <summary>
            /// Generates a Destination Parameter starting from the two input parameters
            /// </summary>
            /// <param name="menu">Destination menu of the </param>
            /// <param name="para">Destination parameter</param>
            public DestinationParam(int menu, int para)
            {
                // A struct constructor must assign every field before it returns. Removing any of
                // these assignments stops the constructor compiling.
                mDestMenu = menu;
                mDestParameter = para;
                // -1 is the starting value when this constructor runs. The default constructor
                // leaves 0 instead, so code that tests for -1 only sees it on instances built
                // here.
                mValue = -1;
                // Set to "" here. A default-constructed DestinationParam leaves this null, so
                // callers reading Description must cope with both.
                mDescription = "";
                mBitParam = false;
            }

            /// <summary>
            /// Destination menu of the parameter
            /// </summary>
            public int Menu
            {
                // DestinationParam is a value type. Changes made through the Terminal's public
                // field stick, but changes made to a copy in a local variable or a collection
                // element do not reach the terminal.
                get { return mDestMenu; }
                set { mDestMenu = value; }
            }

            /// <summary>
            /// Destination parameter of the menu
            /// </summary>
            public int Parameter
            {
                get { return mDestParameter; }
                set { mDestParameter = value; }
            }

            /// <summary>
            /// Value of the IO Event, only used for preprocess events
            /// </summary>
            public double Value
            {
                get { return mValue; }
                set { mValue = value; }
            }

            /// <summary>
            /// Description of the destination parameter
            /// </summary>
            public string Description
            {
                get { return mDescription; }
                set { mDescription = value; }
            }

            /// <summary>
            /// Defines wether we have a bit parameter to specify
            /// e.g. Encoder IOSW_BIT_PARAM
            /// </summary>
            public bool BitParam
            {
                // This only records the flag. Nothing in this struct acts on it.
                get { return mBitParam; }
                set { mBitParam = value; } 
            }
        }

        /// <summary>
        /// Structure to describe the input/output switch parameter
        /// </summary>
        public struct IOSwitchParam
        {
            /// <summary>
            /// Menu and parameter of the input/output switch
            /// </summary>
            private int mSwitchMenu;
            private int mSwitchParameter;

            /// <summary>
            /// Defines which input type to use for the terminal
            /// </summary>
            private TerminalInputType mInput;

            /// <summary>
            /// Generates a Input/Output switch from the two input parameters
            /// </summary>
            /// <param name="menu">Input/Output switch menu of the </param>
            /// <param name="para">Input/Output switch parameter</param>
            public IOSwitchParam(int menu, int para)
            {
                // Every field must be assigned here, as in any struct constructor.
                mSwitchMenu = menu;
                mSwitchParameter = para;
                // The direction always starts as Input, whatever menu and parameter are passed.
                mInput = TerminalInputType.Input;
            }

            /// <summary>
            /// Menu of the input/output switch
            /// </summary>
            public int Menu
            {
                get { return mSwitchMenu; }
                set { mSwitchMenu = value; }
            }

            /// <summary>
            /// Parameter of the input/output switch
            /// </summary>
            public int Parameter
            {
                get { return mSwitchParameter; }
                set { mSwitchParameter = value; }
            }

            /// <summary>
            /// Type of input used by the terminal, input or output
            /// </summary>
            public TerminalInputType InputType
            {
                // The values map onto the enum as Input = 0 and Output = 1.
                get { return mInput; }
                set { mInput = value; }
            }
        }

        /// <summary>
        /// Structure of Mode parameter
        /// </summary>
        public struct IOModeParam
        {
            /// <summary>
            /// Menu and parameter of the mode
            /// </summary>
            private int mMenu;
            private int mParameter;

            /// <summary>
            /// Analog mode of the terminal
            /// </summary>
            private TerminalMode mMode;

            /// <summary>
            /// Generates a Mode parameter from the two input parameters
            /// </summary>
            /// <param name="menu">Mode menu of the </param>
            /// <param name="para">Mode parameter</param>
            public IOModeParam(int menu, int para)
            {
                // Every field must be assigned here, as in any struct constructor.
                mMenu = menu;
                mParameter = para;
                // Only this constructor sets None. The default value of the struct is M020,
                // because that member is 0.
                mMode = TerminalMode.None;
            }

            /// <summary>
            /// Mode of the terminal, mode is only valid for analog terminals
            /// </summary>
            public TerminalMode Mode
            {
                // The values follow the TerminalMode numbering, from None = -1 up to Mthdisp = 9.
                // Nothing here rejects other integers cast to the enum.
                get { return mMode; }
                set { mMode = value; }
            }

            /// <summary>
            /// Menu of the mode
            /// </summary>
            public int Menu
            {
                get { return mMenu; }
                set { mMenu = value; }
            }

            /// <summary>
            /// Parameter of the mode
            /// </summary>
            public int Parameter
            {
                get { return mParameter; }
                set { mParameter = value; }
            }
        }

        /// <summary>
        /// Structure for digital invert parameter
        /// </summary>
        public struct DigitalInvertParam
        {
            /// <summary>
            /// Menu and parameter of the invert switch
            /// </summary>
            private int mMenu;
            private int mParameter;

            /// <summary>
            /// Defines wether this terminal is inverted or not
            /// </summary>
            private bool mInverted;

            /// <summary>
            /// Generates a invert parameter from the input parameters
            /// </summary>
            /// <param name="menu">Invert menu of the </param>
            /// <param name="para">Invert parameter</param>
            /// <param name="invert">True/False for inverted</param>
            public DigitalInvertParam(int menu, int para, bool invert)
            {
                // Unlike the other parameter constructors, the initial state is taken from the
                // caller rather than fixed.
                mMenu = menu;
                mParameter = para;
                mInverted = invert;
            }

            /// <summary>
            /// Menu of the invert switch
            /// </summary>
            public int Menu
            {
                get { return mMenu; }
                set { mMenu = value; }
            }

            /// <summary>
            /// Parameter of the invert switch
            /// </summary>
            public int Parameter
            {
                get { return mParameter; }
                set { mParameter = value; }
            }

            /// <summary>
            /// Defines wether this terminal is inverted or not
            /// </summary>
            public bool Inverted
            {
                // This is a stored flag only. Nothing in this struct applies it to a signal.
                get { return mInverted; }
                set { mInverted = value; }
            }
        }

        /// <summary>
        /// Structure for analog preprocess events
        /// </summary>
        public struct PreProcessParam
        {
            /// <summary>
            /// Menu and parameter of the preprocess switch
            /// </summary>
            private int mMenu;
            private int mParameter;

            /// <summary>
            /// Value of the analog preprocess
            /// </summary>
            private double mValue;

            /// <summary>
            /// Generates a Preprocess from the input parameters
            /// </summary>
            /// <param name="menu">preprocess menu of the </param>
            /// <param name="para">preprocess parameter</param>
            /// <param name="val">Value of the preprocess</param>
            public PreProcessParam(int menu, int para, double val)
            {
                // Every field must be assigned here, as in any struct constructor.
                mMenu = menu;
                mParameter = para;
                mValue = val;
            }

            /// <summary>
            /// Menu of preprocess switch
            /// </summary>
            public int Menu
            {
                get { return mMenu; }
                set { mMenu = value; }
            }

            /// <summary>
            /// Parameter of the preprocess 
            /// </summary>
            public int Parameter
            {
                get { return mParameter; }
                set { mParameter = value; }
            }

            /// <summary>
            /// Value of the analog preprocess
            /// </summary>
            public double Value
            {
                // The preprocess value is held separately from DestinationParam.Value, and nothing
                // here keeps the two in step.
                get { return mValue; }
                set { mValue = value; }
            }
        }
    }
}
