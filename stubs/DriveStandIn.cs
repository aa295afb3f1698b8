// Stand-in for the drive that the host application is connected to, and for the host application
// itself. The drive is a parameter store read from lines of text; the real drive and its block
// diagram window are not rebuilt.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using AlneViaInterop;

    /// <summary>
    /// Stand-in for the hosting application.
    /// </summary>
    public class ApplicationStandIn : ICTSoftApplication
    {
    }

    /// <summary>
    /// Stand-in for a drive: holds parameters, keeps the loop and reports changes of looped parameters.
    /// </summary>
    public class DriveStandIn : ICTSoftDrive
    {
        /// <summary>
        /// Caption and range of each parameter, by menu and parameter.
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, ParameterInfo> mInfo = new Dictionary<Tuple<int, int>, ParameterInfo>();

        /// <summary>
        /// Value of each parameter, by menu and parameter.
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, double> mValues = new Dictionary<Tuple<int, int>, double>();

        /// <summary>
        /// Parameters in the loop, once for each time they were added.
        /// </summary>
        private readonly List<Tuple<int, int>> mLoop = new List<Tuple<int, int>>();

        /// <summary>
        /// Receives the changes of looped parameters.
        /// </summary>
        private readonly ICTSoftParameterChangeNotifications mNotifications;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriveStandIn"/> class.
        /// </summary>
        /// <param name="lines">Lines "menu.parameter value min max caption"; lines that don't start with a digit are passed over.</param>
        /// <param name="notifications">Receives the changes of looped parameters.</param>
        public DriveStandIn(IEnumerable<string> lines, ICTSoftParameterChangeNotifications notifications)
        {
            this.mNotifications = notifications;
            foreach (string line in lines)
            {
                if (line.Length == 0 || !char.IsDigit(line[0]))
                {
                    continue;
                }

                string[] fields = line.Split(new[] { ' ' }, 5);
                Tuple<int, int> key = ParseId(fields[0]);
                ParameterInfo info = new ParameterInfo(key.Item1, key.Item2);
                info.MinValue = double.Parse(fields[2], CultureInfo.InvariantCulture);
                info.MaxValue = double.Parse(fields[3], CultureInfo.InvariantCulture);
                info.Caption = fields.Length > 4 ? fields[4] : string.Empty;
                this.mInfo[key] = info;
                this.mValues[key] = double.Parse(fields[1], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the parameters in the loop as "menu.parameter", once for each time they were added.
        /// </summary>
        public IEnumerable<string> Loop
        {
            get { return this.mLoop.ConvertAll(key => key.Item1 + "." + key.Item2.ToString("00")); }
        }

        /// <summary>
        /// Writes a parameter and reports it when it is in the loop.
        /// </summary>
        /// <param name="id">The parameter as "menu.parameter".</param>
        /// <param name="value">The new value.</param>
        public void WriteParameter(string id, double value)
        {
            Tuple<int, int> key = ParseId(id);
            this.mValues[key] = value;
            if (this.mLoop.Contains(key))
            {
                this.mNotifications.OnParameterChange(0, key.Item1, key.Item2, value, default(ParamStatus));
            }
        }

        /// <inheritdoc/>
        public void AddParameterToLoop(int Option, int Menu, int Parameter)
        {
            this.mLoop.Add(Tuple.Create(Menu, Parameter));
        }

        /// <inheritdoc/>
        public void DeleteParameterFromLoop(int Option, int Menu, int Parameter)
        {
            this.mLoop.Remove(Tuple.Create(Menu, Parameter));
        }

        /// <inheritdoc/>
        public void ReadParameter(ref ParameterData Data)
        {
            double value;
            if (this.mValues.TryGetValue(Tuple.Create(Data.Menu, Data.Parameter), out value))
            {
                Data.Value = value;
            }
        }

        /// <summary>
        /// Reads a parameter as a whole number; one that the drive doesn't hold gives -1 and a failing result.
        /// </summary>
        public int ReadParameter(int Option, int Menu, int Parameter, out int ErrorCode, out ParamResult Result)
        {
            double value;
            Result = this.mValues.TryGetValue(Tuple.Create(Menu, Parameter), out value) ? ParamResult.CO_OK : ParamResult.CO_RESULT_V_FAIL_NOT_CONFIG;
            ErrorCode = (int)Result;
            return Result == ParamResult.CO_OK ? (int)value : -1;
        }

        /// <inheritdoc/>
        public void GetParameterInfo(ref ParameterInfo Info)
        {
            ParameterInfo held;
            if (this.mInfo.TryGetValue(Tuple.Create(Info.Menu, Info.Parameter), out held))
            {
                Info = held;
            }
        }

        /// <summary>
        /// Names the menu whose block diagram the host would open.
        /// </summary>
        public void OpenBlockDiagram(int Menu)
        {
            Console.WriteLine("Block diagram of menu " + Menu);
        }

        /// <summary>
        /// Parses "menu.parameter", such as "8.05".
        /// </summary>
        private static Tuple<int, int> ParseId(string id)
        {
            string[] parts = id.Split('.');
            return Tuple.Create(int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }
}
