/*
 * Tests run the I/O view as the example program starts it and check what its tiles show. Each test
 * either loads the sample drive file through Program.Load, which also sets the view's static
 * routing tables, or sets those tables itself and builds a DriveStandIn from a few lines. It then
 * opens a shown form with Program.CreateWindow. Changes reach the view through
 * DriveStandIn.WriteParameter, which notifies it only for looped parameters. Assertions then read
 * child controls by name, and private fields by reflection.
 */
namespace FenveZa.AlneVia.IOControl.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using FenveZa.AlneVia.IOControl.Example;
    using Stubs;
    using Xunit;

    /// <summary>
    /// The view as the example starts it: on the sample drive file, or on a few lines of drive.
    /// </summary>
    public sealed class ViewTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh view; it is also
        /// the drive's change receiver.
        /// </summary>
        private readonly CTIODisplayControl view = new CTIODisplayControl();
        private DriveStandIn drive;
        private Form form;

        /// <summary>
        /// Every test calls StartSample or Start, so form is set here; disposing the form also
        /// disposes the view it holds.
        /// </summary>
        public void Dispose()
        {
            this.form.Dispose();
        }

        [Fact]
        public void TitleIsTheResourceString()
        {
            this.StartSample();
            // CreateWindow copies view.Title into the form's text.
            Assert.Equal("Digital I/O", this.form.Text);
        }

        [Fact]
        public void ShowsEachTerminalUnderItsHeading()
        {
            this.StartSample();
            // Lists the layout's children in order, taking each tile's terminal label and each
            // heading's own text; "&&" is how a label's text escapes a literal ampersand.
            string[] shown = this.Find<FlowLayoutPanel>("DetailedFlowLayout").Controls.Cast<Control>()
                .Select(c => c is CTIODetailedItem ? Child<Label>(c, "labelTerminalText").Text : c.Text).ToArray();
            Assert.Equal(new[] { "Digital Inputs", "T24", "T25", "T26", "T27", "Analog Inputs", "T5", "T7", "Buttons and Relays && Relays", "T41", "Button" }, shown);

            CTIODetailedItem digital = this.Tile("T24");
            Assert.Equal("T24 Digital I/O 1 ", Child<Label>(digital, "labelTerminalName").Text);
            Assert.Equal("Run Forward", Child<Label>(digital, "labelOutDescription").Text);
            Assert.Equal(1, Child<AxLEDLib.AxLed>(digital, "axLed1").CtlState);
            Assert.True(Child<Label>(digital, "labelInverted").Visible);
            Assert.False(Child<TextBox>(digital, "labelValue").Visible);

            CTIODetailedItem analog = this.Tile("T5");
            Assert.Equal("T5 Analog Input 1 Mode:M420", Child<Label>(analog, "labelTerminalName").Text);
            Assert.Equal("250", Child<TextBox>(analog, "labelValue").Text);
            Assert.Equal("52.3", Child<TextBox>(analog, "textboxRawValue").Text);
            Assert.False(Child<AxLEDLib.AxLed>(analog, "axLed1").Visible);
            Assert.True(Child<Button>(analog, "buttonLogicDiagram").Visible);

            Assert.Equal(TerminalInputType.Output, TerminalOf(this.Tile("T41")).mInOutParam.InputType);
            Assert.Equal(TerminalInputType.Output, TerminalOf(this.Tile("T25")).mInOutParam.InputType);
            Assert.False(Child<Label>(this.Tile("Button"), "labelTerminalText").Visible);
        }

        [Fact]
        public void LoopedChangesReachTheTiles()
        {
            this.StartSample();
            // Assert.Subset passes when the second set lies within the first, so each listed id
            // must be looped; ToHashSet drops the repeats that Loop keeps for each add.
            Assert.Subset(this.drive.Loop.ToHashSet(), new[] { "8.21", "8.31", "8.11", "6.30", "7.10", "7.06", "7.01", "1.36" }.ToHashSet());

            // The LED can only follow 6.31 if 6.31 is looped, because WriteParameter notifies
            // nothing else.
            this.drive.WriteParameter("6.31", 1);
            Assert.Equal(1, Child<AxLEDLib.AxLed>(this.Tile("T27"), "axLed1").CtlState);

            // Value 1.21 names menu 1, parameter 21: the loop must swap 6.31 for 1.21, and the
            // tile takes that parameter's caption and value.
            this.drive.WriteParameter("8.24", 1.21);
            CTIODetailedItem rerouted = this.Tile("T27");
            Assert.DoesNotContain("6.31", this.drive.Loop);
            Assert.Contains("1.21", this.drive.Loop);
            Assert.Equal("Preset Reference 1", Child<Label>(rerouted, "labelOutDescription").Text);
            Assert.Equal("120", Child<TextBox>(rerouted, "labelValue").Text);
            Assert.False(Child<AxLEDLib.AxLed>(rerouted, "axLed1").Visible);

            // A destination of 0 means unrouted: the tile shows "Unconfigured", and no "0.00"
            // entry is looped.
            this.drive.WriteParameter("8.24", 0);
            Assert.Equal("Unconfigured", Child<Label>(rerouted, "labelOutDescription").Text);
            Assert.DoesNotContain("0.00", this.drive.Loop);
        }

        [Fact]
        public void OtherLoopedParametersChangeTheirPartOfTheTile()
        {
            this.StartSample();
            // Each write targets a looped parameter: 8.32 sets T25's direction, 8.11 sets T24's
            // inversion, 7.06 sets T5's mode and 7.01 sets T5's raw value.
            this.drive.WriteParameter("8.32", 0);
            this.drive.WriteParameter("8.11", 0);
            this.drive.WriteParameter("7.06", 6);
            this.drive.WriteParameter("7.01", 77);

            Assert.Equal(TerminalInputType.Input, TerminalOf(this.Tile("T25")).mInOutParam.InputType);
            // The tooltip component is a private field, so it is read by reflection.
            ToolTip tips = (ToolTip)typeof(CTIODetailedItem).GetField("toolTipParamDetails", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Tile("T25"));
            PictureBox inOut = Child<PictureBox>(this.Tile("T25"), "pictureBoxInOut");
            Assert.Equal("Input Switch:8.32", tips.GetToolTip(inOut));
            // With 8.32 at 1 the tooltip text on the direction picture is cleared.
            this.drive.WriteParameter("8.32", 1);
            Assert.Equal(string.Empty, tips.GetToolTip(inOut));
            Assert.False(Child<Label>(this.Tile("T24"), "labelInverted").Visible);
            Assert.Equal("T5 Analog Input 1 Mode:MVolt", Child<Label>(this.Tile("T5"), "labelTerminalName").Text);
            Assert.Equal("77", Child<TextBox>(this.Tile("T5"), "textboxRawValue").Text);
        }

        [Fact]
        public void OfflineShowsTheLabelAndOnlineTheTabsRedrawn()
        {
            this.StartSample();
            Control tabs = this.Find<Control>("ctGradientTabControl1");
            TextBox value = Child<TextBox>(this.Tile("T7"), "labelValue");
            // Going offline must take the tab control out of the view and show the offline label
            // in its place.
            this.view.GoOffline();
            Label offline = this.Find<Label>("labelOffline");
            Assert.DoesNotContain(tabs, this.view.Controls.Cast<Control>());

            // Blanking the value first proves that GoOnline redraws it, not just re-adds the tabs.
            value.Text = string.Empty;
            this.view.GoOnline();
            Assert.Contains(tabs, this.view.Controls.Cast<Control>());
            Assert.DoesNotContain(offline, this.view.Controls.Cast<Control>());
            Assert.Equal("45", value.Text);
        }

        [Fact]
        public void RefreshRedrawsEveryTileFromItsValues()
        {
            this.StartSample();
            TextBox value = Child<TextBox>(this.Tile("T7"), "labelValue");
            Label name = Child<Label>(this.Tile("T24"), "labelTerminalName");
            // Blanks a value box and a name label so that the refresh must write both again.
            value.Text = name.Text = string.Empty;
            this.view.OnRefreshParameters();
            Assert.Equal("45", value.Text);
            Assert.Equal("T24 Digital I/O 1 ", name.Text);
        }

        [Fact]
        public void LogicDiagramButtonOpensTheDestinationMenu()
        {
            this.StartSample();
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                Child<Button>(this.Tile("T7"), "buttonLogicDiagram").PerformClick();
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal("Block diagram of menu 4", printed.ToString().Trim());
        }

        [Fact]
        public void PagesAreFilledWithTheGradientOnColourChangeAndResize()
        {
            this.StartSample();
            CTGradientTabControl tabs = this.Find<CTGradientTabControl>("ctGradientTabControl1");
            TabPage page = tabs.TabPages[0];
            // Setting both colours must repaint the page background as a gradient bitmap.
            tabs.PageStartColor = Color.Red;
            tabs.PageEndColor = Color.Blue;
            Bitmap gradient = (Bitmap)page.BackgroundImage;
            Assert.Equal(Color.Red.ToArgb(), gradient.GetPixel(0, 0).ToArgb());
            // The far corner only needs to be nearly blue, because the gradient need not reach the
            // end colour exactly at the last pixel.
            Assert.True(gradient.GetPixel(page.Width - 1, page.Height - 1).B > 240);

            Size before = gradient.Size;
            // The view fills the form, so enlarging the form enlarges the page and must produce a
            // new bitmap of the page's size.
            this.form.ClientSize = new Size(this.form.ClientSize.Width + 100, this.form.ClientSize.Height + 50);
            Assert.Equal(page.Size, page.BackgroundImage.Size);
            Assert.NotEqual(before, page.BackgroundImage.Size);
            // Size throws ArgumentException on a disposed GDI+ bitmap, so this checks that the old
            // bitmap was disposed.
            Assert.Throws<ArgumentException>(() => gradient.Size);
        }

        [Fact]
        public void RoutingRulesOfTheTables()
        {
            // 1005 is menu 10, parameter 5; a table's first entry for a terminal wins; 0 is unrouted.
            CTIODisplayControl.DriveIOTerminalParameters = "1005,D :1006,D :1007,A ";
            // Terminal 1005 lists switches 1010 and then 1011, so only 10.10 must be looped; the
            // 9999 entries match no terminal, so they apply to none.
            CTIODisplayControl.DriveIOSwitchParameters = "1005:1010 1005:1011";
            CTIODisplayControl.DriveIOModeParameters = "1007:1012";
            CTIODisplayControl.DriveIOPreProcessParameter = "9999:1013";
            CTIODisplayControl.DriveIOInvertParameter = "9999:1014";
            // Lines follow "menu.parameter value min max caption": D1 routes to 2.01 (value 1), D2
            // routes to 0, and A3 routes to 3.03, which the drive does not hold.
            this.Start(
                "10.05 2.01 0 21.51 D1 first",
                "10.06 0 0 21.51 D2 second",
                "10.07 3.03 0 21.51 A3 third",
                "10.10 1 0 1 switch",
                "10.11 0 0 1 other switch",
                "10.12 0 0 9 mode",
                "2.01 1 0 2 wide");

            Assert.Contains("10.10", this.drive.Loop);
            Assert.DoesNotContain("10.11", this.drive.Loop);
            // Switch 10.10 holds 1, which makes D1 an output showing 2.01's value 1.
            Assert.Equal(TerminalInputType.Output, TerminalOf(this.Tile("D1")).mInOutParam.InputType);
            Assert.Equal("1", Child<TextBox>(this.Tile("D1"), "labelValue").Text);
            Assert.Equal("D1 first", Child<Label>(this.Tile("D1"), "labelTerminalName").Text);
            Assert.False(Child<TextBox>(this.Tile("D1"), "textboxRawValue").Visible);

            // D2's destination is 0, so its tile is unconfigured and disabled.
            Assert.Equal("Unconfigured", Child<Label>(this.Tile("D2"), "labelOutDescription").Text);
            Assert.False(this.Tile("D2").Enabled);

            // The drive doesn't hold 3.03: the destination keeps its value.
            Assert.Equal("0", Child<TextBox>(this.Tile("A3"), "labelValue").Text);
            // Mode 10.12 holds 0, shown as M20 right after the caption.
            Assert.Equal("A3 thirdMode:M20", Child<Label>(this.Tile("A3"), "labelTerminalName").Text);
        }

        [Fact]
        public void LogicDiagramButtonIsHiddenForItsMenus()
        {
            CTIODisplayControl.DriveIOTerminalParameters = "101,D ";
            // A chained assignment gives both tables the same entry, which names no terminal of
            // this drive.
            CTIODisplayControl.DriveIOSwitchParameters = CTIODisplayControl.DriveIOModeParameters = "9999:1";
            CTIODisplayControl.DriveIOPreProcessParameter = CTIODisplayControl.DriveIOInvertParameter = "9999:1";
            this.Start("1.01 9.01 0 21.51 D1 terminal");
            Button button = Child<Button>(this.Tile("D1"), "buttonLogicDiagram");
            // Each write moves D1's destination to parameter 1 of the next menu, with 1.01 looped
            // so the tile sees it; the button must be hidden only for menus 10, 11, 18, 19 and 20.
            foreach (int menu in new[] { 9, 10, 11, 12, 17, 18, 19, 20, 21 })
            {
                this.drive.WriteParameter("1.01", menu + 0.01);
                Assert.Equal(!new[] { 10, 11, 18, 19, 20 }.Contains(menu), button.Visible);
            }
        }

        /// <summary>
        /// Looks only at direct children; the string indexer gives null when no child has that
        /// name, so a renamed control fails at its first use.
        /// </summary>
        private static T Child<T>(Control tile, string name)
            where T : Control
        {
            return (T)tile.Controls[name];
        }

        private static Terminal TerminalOf(CTIODetailedItem tile)
        {
            // The tile's terminal is private, so it is read by reflection.
            return (Terminal)typeof(CTIODetailedItem).GetField("mTerminal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tile);
        }

        private void StartSample()
        {
            // drive.txt is read from the test binaries' folder; Load sets the static tables before
            // the view is initialised.
            this.drive = Program.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drive.txt"), this.view);
            this.Open();
        }

        private void Start(params string[] driveLines)
        {
            // Skips Load, so the view keeps the tables the test has just set.
            this.drive = new DriveStandIn(driveLines, this.view);
            this.Open();
        }

        private void Open()
        {
            // CreateWindow initialises the view and brings it online; Show then creates the
            // handles, so layout and painting happen.
            this.form = Program.CreateWindow(this.view, this.drive);
            this.form.Show();
        }

        private T Find<T>(string name)
            where T : Control
        {
            // Searches all descendants; Single fails when no control, or more than one, has the
            // name.
            return (T)this.view.Controls.Find(name, true).Single();
        }

        private CTIODetailedItem Tile(string terminalText)
        {
            // Tiles are told apart by their terminal text, which must be unique within the layout.
            return this.Find<FlowLayoutPanel>("DetailedFlowLayout").Controls.OfType<CTIODetailedItem>()
                .Single(tile => Child<Label>(tile, "labelTerminalText").Text == terminalText);
        }
    }
}
