// The log viewer, About and the driver's error texts, through RadFormMain's own
// handlers and buttons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Userinterface;
using Xunit;
using static Userinterface.RadFormMain;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, so these tests take
    /// turns with the other driver tests on the shared UI thread and driver.
    /// </summary>
    [Collection("IxroTra driver")]
    public class LogViewerAndHelpTests
    {
        /// <summary>
        /// Reads the form's private grid field by reflection; the grid itself may only be touched
        /// through MainWindow.On.
        /// </summary>
        static RadGridView Grid(MainWindow w) { return w.Field<RadGridView>("radGridViewMessageList"); }

        /// <summary>Type, line number and text of the rows the grid shows (after its filters).</summary>
        static List<Tuple<int, string, string>> Shown(MainWindow w)
        {
            // ChildRows holds only the rows that pass the grid's filters, while Rows holds every
            // row; the severity tests rely on that difference.
            RadGridView grid = Grid(w);
            // Cell 0 is the type number, cell 2 the line number and cell 4 the text; the query
            // runs on the UI thread because the grid belongs to it.
            return MainWindow.On(() => grid.ChildRows.Select(r => Tuple.Create(Convert.ToInt32(r.Cells[0].Value), Convert.ToString(r.Cells[2].Value), Convert.ToString(r.Cells[4].Value))).ToList());
        }

        /// <summary>
        /// Reads the filter word the message server holds for the driver; the tests check one bit
        /// of it per severity button.
        /// </summary>
        static int FilterWord(MainWindow w)
        {
            int word;
            w.Field<CLogViewerServer>("velriRoMessageServer").GetFilterWord(out word);
            return word;
        }

        [Fact]
        public void ProgramAndDriverLinesOfEverySeverityAppearWithIconNumberAndTimeUpToMaxLines()
        {
            using (MainWindow w = new MainWindow())
            {
                // Fetched once here and reused inside later UI-thread blocks.
                RadGridView grid = Grid(w);
                // A driver line "0;0;…" arrives through the sink; a refused call gives a driver error line "2;0;…".
                Assert.Contains(Shown(w), r => r.Item1 == (int)LOG_ENTRY_TYPES.information && r.Item3 == "Log viewer connected");
                // The call is refused (it returns false), and the grid's last shown row must then
                // be an error line.
                Assert.False(MainWindow.On(() => w.Driver.MoveChannel(424242, true, 434343)));
                Assert.Equal((int)LOG_ENTRY_TYPES.error, Shown(w).Last().Item1);
                // A ';' in the text of a driver line belongs to the text.
                w.Field<CLogViewerServer>("velriRoMessageServer").SendLogMessage("1;0;Queue load 80%; limit 90%");
                // Lines from the server reach the grid later, so the test polls; the whole text
                // after the second ';' survives, and the driver's leading code 1 shows as a
                // warning, so driver codes are mapped into the type column rather than copied.
                MainWindow.WaitFor(() => Shown(w).Last().Item3 == "Queue load 80%; limit 90%");
                Assert.Equal((int)LOG_ENTRY_TYPES.warning, Shown(w).Last().Item1);

                // Call finds Write2LogViewer by name and argument count and runs it on the UI
                // thread.
                w.Call("Write2LogViewer", LOG_ENTRY_TYPES.error, "program error");
                w.Call("Write2LogViewer", LOG_ENTRY_TYPES.debug1, "program debug");
                MainWindow.On(() =>
                {
                    // Takes the two newest rows from all rows, regardless of filters.
                    GridViewRowInfo[] last = grid.Rows.Skip(grid.Rows.Count - 2).ToArray();
                    // The type column holds 1 for an error and 5 for debug1.
                    Assert.Equal(new object[] { 1, "program error" }, new[] { last[0].Cells[0].Value, last[0].Cells[4].Value });
                    Assert.Equal(new object[] { 5, "program debug" }, new[] { last[1].Cells[0].Value, last[1].Cells[4].Value });
                    // Cell 1 carries the severity's icon as an image.
                    Assert.IsAssignableFrom<System.Drawing.Image>(last[0].Cells[1].Value);
                    // Line numbers are stored as strings and go up by one per line.
                    Assert.Equal(int.Parse((string)last[0].Cells[2].Value) + 1, int.Parse((string)last[1].Cells[2].Value));
                    // The time column starts with today's short date followed by a space.
                    Assert.StartsWith(DateTime.Now.ToShortDateString() + " ", (string)last[1].Cells[3].Value);
                });

                // The limit is set in the same UI call as the writes, so all twenty lines are
                // added under the new limit.
                MainWindow.On(() => { w.Form.AppConfig.Gp_View_Max_Lines = 5; for (int i = 0; i < 20; i++) w.Form.Write2LogViewer(LOG_ENTRY_TYPES.information, "line " + i); });
                Assert.Equal(Enumerable.Range(14, 6).Select(i => "line " + i), Shown(w).Select(r => r.Item3));
            }
        }

        [Fact]
        public void SeverityButtonsFilterTheGridSetTheDriversFilterWordAndCount()
        {
            using (MainWindow w = new MainWindow())
            {
                MainWindow.On(() =>
                {
                    w.Form.Write2LogViewer(LOG_ENTRY_TYPES.error, "e");
                    w.Form.Write2LogViewer(LOG_ENTRY_TYPES.warning, "w");
                    w.Form.Write2LogViewer(LOG_ENTRY_TYPES.information, "i");
                    w.Form.Write2LogViewer(LOG_ENTRY_TYPES.debug1, "d");
                });
                // Each tuple gives the button field, the type number it filters, its bit in the
                // driver's filter word, and the label after the count: Error 1 and bit 4, Warning
                // 2 and bit 2, Information 3 and bit 1, Debug1 5 and bit 16.
                foreach (var b in new[] { Tuple.Create("logViewerButtonError", 1, 4, "Errors"), Tuple.Create("logViewerButtonWarning", 2, 2, "Warnings"),
                                          Tuple.Create("logViewerButtonInformation", 3, 1, "Info Messages"), Tuple.Create("logViewerButtonDebug1", 5, 16, "Debug Messages") })
                {
                    RadToggleButton button = w.Field<RadToggleButton>(b.Item1);
                    // The count is taken before the click, while the button is still On and its
                    // rows are shown.
                    int count = Shown(w).Count(r => r.Item1 == b.Item2);
                    // The button's text is the count of its shown rows, a space, and the label,
                    // such as "1 Errors".
                    Assert.Equal(count + " " + b.Item4, MainWindow.On(() => button.Text));
                    // A click turns the button Off, hides its rows and clears its bit in the
                    // filter word.
                    MainWindow.On(() => button.PerformClick());
                    Assert.Equal(ToggleState.Off, MainWindow.On(() => button.ToggleState));
                    Assert.DoesNotContain(Shown(w), r => r.Item1 == b.Item2);
                    Assert.Equal(0, FilterWord(w) & b.Item3);
                    // A second click turns it back On, so each pass through the loop leaves every
                    // filter as it was for the next button.
                    MainWindow.On(() => button.PerformClick());
                    Assert.Equal(count, Shown(w).Count(r => r.Item1 == b.Item2));
                    Assert.Equal(b.Item3, FilterWord(w) & b.Item3);
                }

                // Without a message server (no driver connected) the buttons still filter the grid.
                System.Reflection.FieldInfo server = typeof(RadFormMain).GetField("velriRoMessageServer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Kept so it can be put back below; the form's later steps and Dispose then use
                // the connected server again.
                object connected = server.GetValue(w.Form);
                server.SetValue(w.Form, null);
                RadToggleButton errors = w.Field<RadToggleButton>("logViewerButtonError");
                // BeginInvoke rather than On, so a modal message box, if one appears, cannot block
                // the test thread; the wait ends on either outcome, and the next assertion
                // requires the error rows to be hidden.
                w.Form.BeginInvoke(new Action(errors.PerformClick));
                MainWindow.WaitFor(() => Application.OpenForms.OfType<Telerik.WinControls.RadMessageBoxForm>().Any(f => f.Visible) || !Shown(w).Any(r => r.Item1 == 1));
                Assert.DoesNotContain(Shown(w), r => r.Item1 == 1);
                MainWindow.On(() => errors.PerformClick());
                Assert.Contains(Shown(w), r => r.Item1 == 1);
                server.SetValue(w.Form, connected);

                // With Debug off the driver sends no debug line for a new channel; with it on it does.
                RadToggleButton debug = w.Field<RadToggleButton>("logViewerButtonDebug1");
                // Turns Debug Off first.
                MainWindow.On(() => debug.PerformClick());
                int rows = MainWindow.On(() => Grid(w).Rows.Count);
                Assert.True(MainWindow.On(() => w.Driver.AddChannel(CHFBChannel.CommWay_t.ePB_DP_State, CHFBObjectBase.Add_Positions.end, 0)));
                // Rows, not the filtered ChildRows, is compared, so this shows that no debug line
                // arrived at all, not merely that it was hidden.
                Assert.Equal(rows, MainWindow.On(() => Grid(w).Rows.Count));
                MainWindow.On(() => debug.PerformClick());
                Assert.True(MainWindow.On(() => w.Driver.AddChannel(CHFBChannel.CommWay_t.ePB_DP_State, CHFBObjectBase.Add_Positions.end, 0)));
                Assert.Contains(Shown(w), r => r.Item1 == (int)LOG_ENTRY_TYPES.debug1 && r.Item3.EndsWith(" added"));
            }
        }

        [Fact]
        public void PauseBuffersArrivingLinesDroppingTheOldestPlayShowsThemClearEmptiesGridAndCounters()
        {
            using (MainWindow w = new MainWindow())
            {
                RadToggleButton pause = w.Field<RadToggleButton>("logViewerButtonPausePlay");
                int rows = MainWindow.On(() => Grid(w).Rows.Count);
                // While paused the button reads "Display"; once playing again it reads "Pause".
                MainWindow.On(() => pause.PerformClick());
                Assert.Equal("Display", MainWindow.On(() => pause.Text));
                // 5002 lines are written while paused: the grid stays unchanged and the buffer
                // keeps 5000, so the two oldest, "paused 0" and "paused 1", are dropped.
                MainWindow.On(() => { for (int i = 0; i < 5002; i++) w.Form.Write2LogViewer(LOG_ENTRY_TYPES.warning, "paused " + i); });
                Assert.Equal(rows, MainWindow.On(() => Grid(w).Rows.Count));
                Assert.Equal(5000, MainWindow.On(() => w.Field<System.Collections.IList>("logPauseBuffer").Count));

                // Play moves the buffered lines into the grid in order and empties the buffer, so
                // the first new row is "paused 2" and the last is "paused 5001".
                MainWindow.On(() => pause.PerformClick());
                Assert.Equal("Pause", MainWindow.On(() => pause.Text));
                Assert.Equal(0, MainWindow.On(() => w.Field<System.Collections.IList>("logPauseBuffer").Count));
                string[] texts = w.LogTexts();
                Assert.Equal(rows + 5000, texts.Length);
                Assert.Equal(new[] { "paused 2", "paused 5001" }, new[] { texts[rows], texts.Last() });

                // Clear empties the grid and sets each severity counter back to 0.
                MainWindow.On(() => w.Field<RadButton>("logViewerButtonClear").PerformClick());
                Assert.Empty(w.LogTexts());
                Assert.Equal(new[] { "0 Errors", "0 Warnings", "0 Info Messages", "0 Debug Messages" },
                    new[] { "logViewerButtonError", "logViewerButtonWarning", "logViewerButtonInformation", "logViewerButtonDebug1" }.Select(b => MainWindow.On(() => w.Field<RadToggleButton>(b).Text)));
                w.Call("Write2LogViewer", LOG_ENTRY_TYPES.warning, "after clear");
                // After Clear the line numbers start again at "1"; type 2 is a warning.
                Assert.Equal(Tuple.Create(2, "1", "after clear"), Shown(w).Single());
            }
        }

        [Fact]
        public void InDebugModeLinesGoToTheLogFileUnderGpLogPath()
        {
            using (MainWindow w = new MainWindow())
            {
                // A fresh Guid keeps text left in the log file by earlier runs from matching.
                string text = "log file line " + Guid.NewGuid();
                // The log file is named from Gp_Logfile_Path, the prefix and today's date in
                // yyyy_MM_dd form.
                string file = Path.GetFullPath(w.Form.AppConfig.Gp_Logfile_Path + "HFBDIDW_" + DateTime.Now.ToString("yyyy_MM_dd") + ".log");
                // Written before debug mode is on, so this line must not reach the file.
                w.Call("Write2LogViewer", LOG_ENTRY_TYPES.warning, text + " off");
                MainWindow.On(() => w.Form.AppConfig.Gp_Debug_Mode = "TRUE");
                w.Call("Write2LogViewer", LOG_ENTRY_TYPES.warning, text);
                // The file is read as soon as the call returns, so the line must already be
                // written by then; a warning line appears as "W", two spaces, then the text.
                string log = File.ReadAllText(file);
                Assert.Contains("W  " + text, log);
                Assert.DoesNotContain(text + " off", log);
            }
        }

        [Fact]
        public void AboutShowsEmbeddedInTheBackstageHelpPageAndAsADialogFromTheRibbon()
        {
            using (MainWindow w = new MainWindow())
            {
                // The backstage Help button places the About form in the help split panel as a
                // child, not as a top-level window.
                MainWindow.On(() => w.Field<RadButton>("buttonHelpAbout").PerformClick());
                FormHelpAbout embedded = MainWindow.On(() => w.Field<SplitPanel>("splitPanelHelpRight").Controls.OfType<FormHelpAbout>().Single());
                Assert.False(MainWindow.On(() => embedded.TopLevel));

                // ShowDialog blocks until the dialog closes, so the click is posted with
                // BeginInvoke and the test polls for the modal form.
                w.Form.BeginInvoke(new Action(() => w.Field<Telerik.WinControls.RadItem>("ribbonBtnHelpAbout").PerformClick()));
                FormHelpAbout dialog = null;
                MainWindow.WaitFor(() => (dialog = Application.OpenForms.OfType<FormHelpAbout>().FirstOrDefault(f => f.Modal && f.Visible)) != null);
                Assert.Same(w.Form, MainWindow.On(() => dialog.Owner));
                MainWindow.On(() => dialog.Close());
                MainWindow.WaitFor(() => !dialog.Visible);
            }
        }

        [Fact]
        public void ADriverErrorCodeReadsItsTextFromTheMessageDllWithTheNameFilledIn()
        {
            using (MainWindow w = new MainWindow())
            {
                CHFBDrv drv = w.Driver;
                MainWindow.On(() =>
                {
                    // Two new channels, so the last two in ChannelList are known to be this test's
                    // own.
                    Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.ePB_DP_State, CHFBObjectBase.Add_Positions.end, 0));
                    Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.ePB_DP_State, CHFBObjectBase.Add_Positions.end, 0));
                });
                CHFBChannel first = drv.ChannelList[drv.ChannelList.Count - 2], second = drv.ChannelList.Last();
                // Validating the second channel's name set to the first's name fails and records
                // the error on the second channel.
                Assert.False(MainWindow.On(() => second.ValidatePropertyValue(false, () => second.Name, first.Name)));
                CHFBObjectBase.CHFBPropertyError error = second.PropertiesWithErrors[0];
                // The hex literal exceeds int.MaxValue, so it is cast with unchecked to compare it
                // with the signed error code.
                Assert.Equal(unchecked((int)0xC1030102), error.Error);
                // The error code becomes a sentence with the clashing name filled in.
                Assert.Equal("The name " + first.Name + " is already used by another object.", MainWindow.On(() => w.Form.GetVelriRoErrorMessage(error)));
            }
        }
    }
}
