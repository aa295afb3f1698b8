namespace FenveZa.AlneVia.IOControl.Example
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Stubs;

    /// <summary>
    /// Does the host application's part: shows the view on a drive stand-in and reads commands.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Starts the example with the drive file named on the command line.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            CTIODisplayControl view = new CTIODisplayControl();
            DriveStandIn drive = Load(args[0], view);
            Form form = CreateWindow(view, drive);
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string command = line.Trim();
                    form.Invoke((Action)(() => Run(command, view, drive)));
                }
            });
            reader.IsBackground = true;
            form.Shown += (sender, e) => reader.Start();
            Application.Run(form);
        }

        /// <summary>
        /// Puts the view in a window titled with its title, initialises it on the drive and brings it online.
        /// </summary>
        public static Form CreateWindow(CTIODisplayControl view, DriveStandIn drive)
        {
            Form form = new Form();
            form.Text = view.Title;
            form.ClientSize = view.Size;
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            view.Initialise(new ApplicationStandIn(), drive, true);
            view.GoOnline();
            return form;
        }

        /// <summary>
        /// Sets the view's tables from the file's "DriveIO...=" lines and makes a drive of its parameter lines.
        /// </summary>
        public static DriveStandIn Load(string path, CTIODisplayControl view)
        {
            string[] lines = File.ReadAllLines(path);
            foreach (string line in lines)
            {
                int equals = line.IndexOf('=');
                if (line.StartsWith("DriveIO") && equals > 0)
                {
                    typeof(CTIODisplayControl).GetProperty(line.Substring(0, equals)).SetValue(null, line.Substring(equals + 1));
                }
            }

            return new DriveStandIn(lines, view);
        }

        /// <summary>
        /// Runs one command: "M.PP=V", "offline", "online" or "refresh".
        /// </summary>
        public static void Run(string command, CTIODisplayControl view, DriveStandIn drive)
        {
            switch (command)
            {
                case "offline":
                    view.OnlineStateChange(false);
                    view.GoOffline();
                    break;
                case "online":
                    view.OnlineStateChange(true);
                    view.GoOnline();
                    break;
                case "refresh":
                    view.OnRefreshParameters();
                    break;
                default:
                    string[] parts = command.Split('=');
                    double value;
                    if (parts.Length == 2 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        drive.WriteParameter(parts[0], value);
                    }
                    else
                    {
                        Console.WriteLine("Commands: M.PP=V, offline, online, refresh");
                    }

                    break;
            }
        }
    }
}
