// Stand-in for the host application's interop assembly (AlneViaInterop), which is not to be had
// here. It holds only the types and members that the I/O view calls.
namespace AlneViaInterop
{
    using System;

    /// <summary>
    /// Result of a parameter read.
    /// </summary>
    public enum ParamResult
    {
        /// <summary>
        /// The read succeeded.
        /// </summary>
        CO_OK,

        /// <summary>
        /// The drive does not hold the parameter.
        /// </summary>
        CO_RESULT_V_FAIL_NOT_CONFIG
    }

    /// <summary>
    /// Status of a changed parameter.
    /// </summary>
    public enum ParamStatus
    {
    }

    /// <summary>
    /// The hosting application.
    /// </summary>
    public interface ICTSoftApplication
    {
    }

    /// <summary>
    /// A view that the host application shows.
    /// </summary>
    public interface ICTSoftView
    {
        /// <summary>
        /// Raised when the view asks to be closed.
        /// </summary>
        event EventHandler CloseView;

        /// <summary>
        /// Gets the title of the view.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Hands the view its application and drive.
        /// </summary>
        void Initialise(ICTSoftApplication App, ICTSoftDrive Drive, bool Online);

        /// <summary>
        /// Called when the drive's properties change.
        /// </summary>
        void OnDrivePropertiesChanged();

        /// <summary>
        /// Called when the drive goes online or offline.
        /// </summary>
        void OnlineStateChange(bool Online);
    }

    /// <summary>
    /// Receives the changes of the parameters in the drive's loop.
    /// </summary>
    public interface ICTSoftParameterChangeNotifications
    {
        /// <summary>
        /// Called when a looped parameter changes.
        /// </summary>
        void OnParameterChange(int Option, int Menu, int Parameter, double Value, ParamStatus Status);

        /// <summary>
        /// Called after the parameter list is refreshed.
        /// </summary>
        void OnRefreshParameters();
    }

    /// <summary>
    /// A drive that the host is connected to.
    /// </summary>
    public interface ICTSoftDrive
    {
        /// <summary>
        /// Puts a parameter in the loop, whose changes are reported.
        /// </summary>
        void AddParameterToLoop(int Option, int Menu, int Parameter);

        /// <summary>
        /// Takes a parameter out of the loop.
        /// </summary>
        void DeleteParameterFromLoop(int Option, int Menu, int Parameter);

        /// <summary>
        /// Fills the value of a parameter.
        /// </summary>
        void ReadParameter(ref ParameterData Data);

        /// <summary>
        /// Reads the value of a parameter as a whole number.
        /// </summary>
        int ReadParameter(int Option, int Menu, int Parameter, out int ErrorCode, out ParamResult Result);

        /// <summary>
        /// Fills the caption and range of a parameter.
        /// </summary>
        void GetParameterInfo(ref ParameterInfo Info);

        /// <summary>
        /// Opens the block diagram of a menu.
        /// </summary>
        void OpenBlockDiagram(int Menu);
    }

    /// <summary>
    /// The value of a parameter.
    /// </summary>
    public struct ParameterData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterData"/> struct.
        /// </summary>
        public ParameterData(int menu, int parameter)
        {
            this.Menu = menu;
            this.Parameter = parameter;
            this.Value = 0;
        }

        /// <summary>
        /// Gets or sets the menu.
        /// </summary>
        public int Menu { get; set; }

        /// <summary>
        /// Gets or sets the parameter.
        /// </summary>
        public int Parameter { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }
    }

    /// <summary>
    /// The caption and range of a parameter.
    /// </summary>
    public struct ParameterInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterInfo"/> struct.
        /// </summary>
        public ParameterInfo(int menu, int parameter)
        {
            this.Menu = menu;
            this.Parameter = parameter;
            this.Caption = string.Empty;
            this.MinValue = 0;
            this.MaxValue = 0;
        }

        /// <summary>
        /// Gets or sets the menu.
        /// </summary>
        public int Menu { get; set; }

        /// <summary>
        /// Gets or sets the parameter.
        /// </summary>
        public int Parameter { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the lowest value.
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// Gets or sets the highest value.
        /// </summary>
        public double MaxValue { get; set; }
    }
}
