/*
 * Drives the logger page of the shared main window. Each test writes a simulated logger state
 * through Ui.Plug and lets the page read it. It then checks control texts, the static trip data in
 * FMain and the rows saved in the SQLite database. Private members such as newRecordIsSave,
 * CheckData and GetOverrun are reached by reflection and run on the UI thread. Where a test
 * renames a table, replaces FMain.newRecordList or edits a control for a single check, it puts it
 * back, because the window and the database stay in use for the whole run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Models;
using Sunny.UI.Demo;
using Xunit;

namespace LoggerApp.Tests
{
    /// <summary>
    /// The logger page, driven through its own code with the simulated logger.
    /// </summary>
    [Collection("UI")]
    public class IndexTests
    {
        /// <summary>
        /// Looks the control up by its field name on the page and reads its Text on the UI thread.
        /// </summary>
        private static string Text(string name) => Ui.Run(() => Ui.Control<Control>(name).Text);

        private static SqliteConnection OpenDatabase()
        {
            // This is the same database file that Ui.Start deletes before the window opens, so
            // each run starts without it.
            SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Ui.Folder, "LoggerData.db"));
            connection.Open();
            return connection;
        }

        private static long Count(string table, long groupID)
        {
            using (SqliteConnection connection = OpenDatabase())
            {
                // A table name cannot be an SQL parameter, so the table is concatenated while the
                // group ID is bound; SQLite returns COUNT(*) as a 64-bit integer, hence the cast
                // to long.
                SqliteCommand command = new SqliteCommand("SELECT COUNT(*) FROM " + table + " WHERE GroupID = @id", connection);
                command.Parameters.AddWithValue("@id", groupID);
                return (long)command.ExecuteScalar();
            }
        }

        private static void RenameTable(string from, string to)
        {
            using (SqliteConnection connection = OpenDatabase())
            {
                // Renaming a table away makes the page's writes to it fail until it is renamed
                // back.
                new SqliteCommand("ALTER TABLE " + from + " RENAME TO " + to, connection).ExecuteNonQuery();
            }
        }

        [Fact]
        public void ReadingTheSampleLoggerFillsThePageAndSavesTheTrip()
        {
            Ui.Plug(Ui.Sample());
            Assert.Equal("Atlas Log-TH", Text("uiLabel60"));
            Assert.Equal("120300042A", Text("uiLabel6"));
            Assert.Equal("60", Text("uiTextBox11"));
            Assert.Equal("(UTC+08:00)", Text("uiComboBox2"));
            Assert.Equal("Sample trip", Text("uiRichTextBox1"));
            // H1: temperature over 25 for 10 minutes at once; H2: humidity over 70; L1: under 2.
            Assert.True(Ui.Run(() => Ui.Control<CheckBox>("uiCheckBox3").Checked && Ui.Control<CheckBox>("uiCheckBox2").Checked
                && Ui.Control<CheckBox>("uiCheckBox4").Checked && !Ui.Control<CheckBox>("uiCheckBox1").Checked));
            // The H1 limit of 25 and delay of 10 minutes come from the sample.
            Assert.Equal("25", Text("uiTextBox17"));
            Assert.Equal("10", Text("uiTextBox23"));
            Assert.True(Ui.Run(() => Ui.Control<RadioButton>("uiRadioButton13").Checked));

            // The trip runs from 08:00:00 to 11:15:00, shown with a trailing space after the
            // minutes.
            Assert.Equal("3H 15M ", Text("uiMarkLabel19"));
            Assert.Equal("2026-12-01 08:00:00", Text("uiMarkLabel20"));
            Assert.Equal("2026-12-01 11:15:00", Text("uiMarkLabel21"));
            Assert.Equal("26.4°C", Text("uiMarkLabel22"));
            Assert.Equal("1.6°C", Text("uiMarkLabel23"));
            Assert.Equal("72.5%", Text("uiMarkLabel3"));
            // At 5 minutes a reading from 08:00, the first high temperature at 08:45:00 is ID 9,
            // and the first high humidity at 09:35:00 is ID 19.
            Assert.Equal("2026-12-01 08:45:00", Text("uiMarkLabel26"));
            Assert.Equal("2026-12-01 09:35:00", Text("uiMarkLabel6"));
            Assert.Equal("0H 20M 0S", Text("uiLabel74"));
            Assert.Equal("1", Text("uiLabel75"));
            Assert.Equal("Alarm", Text("uiLabel76"));

            Assert.Equal(40, FMain.newRecordList.Count);
            Assert.Equal(2, FMain.newGroup.CollectionType);
            Assert.Equal(1, FMain.newGroup.SensorType);
            Assert.Equal(1, FMain.newGroup.IsAlarm);
            long groupID = FMain.newGroup.GroupID;
            // The sample gives this group ID, and the failed save below waits for the same ID
            // again.
            Assert.Equal(12030004265007L, groupID);
            // There is one group row, one alarm config for each of the three checked alarms H1, H2
            // and L1, and one saved-record row.
            Assert.Equal(1, Count("RecordGroup", groupID));
            Assert.Equal(3, Count("AlarmConfig", groupID));
            Assert.Equal(1, Count("RecordSaveModel", groupID));

            // A write that fails leaves the trip unsaved, so it cannot be exported.
            RenameTable("RecordSaveModel", "RecordSaveAside");
            try
            {
                // This does not wait for newRecordIsSave, which stays false when the write fails;
                // the group ID being set shows that the download ran.
                Ui.Plug(Ui.Sample(), false);
                Ui.WaitFor(() => FMain.newGroup.GroupID == groupID, "the trip to be downloaded");
                Assert.False((bool)Ui.Run(() => Ui.Get(Ui.Page, "newRecordIsSave")));
                Assert.False(Ui.Run(() => Ui.Control<Button>("uiButton2").Enabled));
            }
            finally
            {
                // Renamed back in finally, so the table exists for later tests even if an
                // assertion fails.
                RenameTable("RecordSaveAside", "RecordSaveModel");
            }
        }

        [Fact]
        public void ALoggerOfAnotherTypeIsRefusedAndNotRead()
        {
            // Unplugged first, so the log length below is measured before this logger talks to the
            // page.
            Ui.Unplug();
            // Only text logged after this point is searched below.
            int logLength = Text("uiRichTextBox2").Length;
            Ui.Plug(Ui.Sample("DeviceType=Other TH"), false);
            // The mismatch message comes as a modal dialog; Ui.Answer returns its text and presses
            // OK.
            Assert.Contains("does not match", Ui.Answer());
            // The pause gives the page time to open any further dialog or log more exchanges,
            // neither of which may happen.
            System.Threading.Thread.Sleep(1500);
            Assert.False(Ui.DialogOpen());
            // No AAE1 exchange appears in the log after the refusal, and the page keeps its
            // disconnected values.
            Assert.DoesNotContain("AAE1", Text("uiRichTextBox2").Substring(logLength));
            Assert.Equal("N/A", Text("uiLabel60"));
            Assert.Empty(FMain.newRecordList);
        }

        [Fact]
        public void ALockedLoggerDownloadsOnlyWithItsPassword()
        {
            Ui.Plug(Ui.Sample("SoftPassword=1234"), false);
            // The first prompt is answered with an empty box, which brings a tip instead of a
            // download, and the prompt is shown again for the next answer.
            Assert.Equal("Enter the logger password", Ui.Answer(""));
            Ui.WaitFor(() => Ui.Tips().Contains("Please enter the password."), "the empty-password tip");
            Ui.Answer("9999");
            Ui.WaitFor(() => Ui.Tips().Contains("Wrong password."), "the wrong-password tip");
            // After a wrong password, nothing has been read or saved.
            Assert.Empty(FMain.newRecordList);
            Assert.False((bool)Ui.Run(() => Ui.Get(Ui.Page, "newRecordIsSave")));
            Ui.Answer("1234");
            Ui.WaitFor(() => (bool)Ui.Get(Ui.Page, "newRecordIsSave"), "the trip to be downloaded");
            Assert.Equal(40, FMain.newRecordList.Count);
            // The accepted password is shown in the page's password box.
            Assert.Equal("1234", Text("uiTextBox7"));
        }

        [Fact]
        public void UnpluggingClearsThePageAndPluggingInReadsAgain()
        {
            Ui.Plug(Ui.Sample());
            Assert.True(Ui.Run(() => Ui.Control<Button>("uiButton2").Enabled));
            Ui.Unplug();
            // WaitFor is needed because the page reacts to the unplug on its own; the button is
            // read on the UI thread on each try.
            Ui.WaitFor(() => !Ui.Control<Button>("uiButton2").Enabled, "the export button to be disabled");
            Assert.Equal("N/A", Text("uiLabel6"));
            Assert.Equal("", Text("uiTextBox11"));
            Assert.Equal("", Text("uiMarkLabel22"));
            Assert.Empty(FMain.newRecordList);
            // Plugging in again with a different WorkDays shows that the page reads the new state
            // rather than keeping the old one.
            Ui.Plug(Ui.Sample("WorkDays=30"));
            Assert.Equal("120300042A", Text("uiLabel6"));
            Assert.Equal("30", Text("uiTextBox11"));
        }
        [Fact]
        public void SavingWritesTheFormToTheLoggerAndReadsItBack()
        {
            Ui.Plug(Ui.Sample());
            Ui.Run(() =>
            {
                Ui.Control<TextBox>("uiTextBox11").Text = "90";
                Ui.Control<ComboBox>("uiComboBox15").SelectedValue = 10;
                // L2: temperature under -5 for 1 h 30 min in all.
                Ui.Control<CheckBox>("uiCheckBox5").Checked = true;
                // Alarm type 32 is shown as Cumulative when the settings are read back below.
                Ui.Control<ComboBox>("uiComboBox8").SelectedValue = 32;
                Ui.Control<TextBox>("uiTextBox19").Text = "-5";
                Ui.Control<RadioButton>("uiRadioButton20").Checked = true;
                Ui.Control<TextBox>("uiTextBox28").Text = "1";
                Ui.Control<TextBox>("uiTextBox27").Text = "30";
                // The new logger password 12 must be given when the page reads the logger again.
                Ui.Control<TextBox>("uiTextBox7").Text = "12";
                Ui.Control<TextBox>("uiTextBox3").Text = "doc1";
                Ui.Control<RichTextBox>("uiRichTextBox1").Text = "New note";
            });
            // Begin, because the save first opens a modal confirmation.
            Ui.Begin(() => Ui.Control<Button>("uiButton1").PerformClick());
            Assert.Equal("Write these settings to the logger?", Ui.Answer());
            // The second dialog is the success message after writing.
            Assert.Equal("The settings were written to the logger.", Ui.Answer());
            string log = Text("uiRichTextBox2");
            // The three writes show in the log in the order AAD1, AAD2, AAD3; since the first is
            // found, each later one must lie after it and so is found too.
            Assert.True(log.IndexOf("AAD1") >= 0 && log.IndexOf("AAD1") < log.IndexOf("AAD2") && log.IndexOf("AAD2") < log.IndexOf("AAD3"));
            // ReadState reads back, for each key of the sample, the value the page wrote into the
            // logger file.
            Dictionary<string, string> state = Ui.ReadState();
            Assert.Equal("90", state["WorkDays"]);
            Assert.Equal("10", state["Interval"]);
            Assert.Equal("12", state["SoftPassword"]);
            Assert.Equal("doc1", state["DocPassword"]);
            Assert.Equal("New note", state["TripNote"]);

            // The page reads the logger again, now behind its new password.
            Assert.Equal("Enter the logger password", Ui.Answer("12"));
            // Waits until the trip read with the new password is saved before checking the
            // controls.
            Ui.WaitFor(() => (bool)Ui.Get(Ui.Page, "newRecordIsSave"), "the trip to be downloaded");
            Assert.Equal("90", Text("uiTextBox11"));
            Assert.Equal("10", Text("uiComboBox15"));
            Assert.True(Ui.Run(() => Ui.Control<CheckBox>("uiCheckBox5").Checked && Ui.Control<RadioButton>("uiRadioButton20").Checked));
            Assert.Equal("-5", Text("uiTextBox19"));
            Assert.Equal("Cumulative", Text("uiComboBox8"));
            Assert.Equal("1", Text("uiTextBox28"));
            Assert.Equal("30", Text("uiTextBox27"));
            Assert.Equal("doc1", Text("uiTextBox3"));
            Assert.Equal("New note", Text("uiRichTextBox1"));
        }

        [Fact]
        public void SavingSendsNothingWhenCancelledRefusedOrWithoutALogger()
        {
            Ui.Plug(Ui.Sample());
            Ui.Begin(() => Ui.Control<Button>("uiButton1").PerformClick());
            // Cancelling the confirmation must send nothing.
            Ui.Answer(ok: false);
            // An empty work days field fails validation before any confirmation.
            Ui.Run(() => Ui.Control<TextBox>("uiTextBox11").Text = "");
            Ui.Begin(() => Ui.Control<Button>("uiButton1").PerformClick());
            Assert.Equal("Work days must be a whole number from 1 to 400.", Ui.Answer());
            // The pause leaves time for any write to reach the log; no AAD1 comes from either
            // attempt, and the logger still holds the sample's 60 days.
            System.Threading.Thread.Sleep(500);
            Assert.DoesNotContain("AAD1", Text("uiRichTextBox2"));
            Assert.Equal("60", Ui.ReadState()["WorkDays"]);

            Ui.Unplug();
            Ui.Begin(() => Ui.Control<Button>("uiButton1").PerformClick());
            // Without a logger, the save stops with a message.
            Assert.Equal("The logger is not connected.", Ui.Answer());
        }

        [Fact]
        public void CheckDataRefusesWhatTheWritersCannotEncode()
        {
            Ui.Plug(Ui.Sample());
            // Each check keeps the control's value, makes one change, calls the page's CheckData
            // on the UI thread and puts the value back. Each case then differs from the valid
            // sample form in that one control only, and CheckData returns "right" when the form
            // passes.
            Func<string, Action, string> check = (control, change) => Ui.Run(() =>
            {
                Control target = Ui.Control<Control>(control);
                object value = target is ComboBox box ? box.SelectedValue : target.Text;
                change();
                string result = (string)Ui.Call(Ui.Page, "CheckData");
                if (target is ComboBox combo)
                    combo.SelectedValue = value;
                else
                    target.Text = (string)value;
                return result;
            });
            // Clearing SelectedItem leaves the combo box with no choice, which CheckData reports.
            Action<string> clear = name => Ui.Control<ComboBox>(name).SelectedItem = null;
            Assert.Equal("right", check("uiTextBox11", () => { }));
            // 401 is one past the largest work days value.
            Assert.Equal("Work days must be a whole number from 1 to 400.", check("uiTextBox11", () => Ui.Control<TextBox>("uiTextBox11").Text = "401"));
            Assert.Equal("Choose the record interval.", check("uiComboBox15", () => clear("uiComboBox15")));
            Assert.Equal("Choose the time zone.", check("uiComboBox2", () => clear("uiComboBox2")));
            Assert.Equal("Choose the start mode.", check("uiComboBox10", () => clear("uiComboBox10")));
            Assert.Equal("Choose the time format.", check("uiComboBox1", () => clear("uiComboBox1")));
            Assert.Equal("Choose the report format.", check("uiComboBox3", () => clear("uiComboBox3")));
            // Choosing start mode 4 makes CheckData ask for a start time in that format.
            Assert.Equal("Enter the start time as yyyy-MM-dd HH:mm.", check("uiComboBox10", () => Ui.Control<ComboBox>("uiComboBox10").SelectedValue = 4));
            Assert.Equal("Choose the alarm type of each checked alarm.", check("uiComboBox6", () => clear("uiComboBox6")));
            // A temperature limit is also sent as one byte; a humidity limit only in tenths.
            Assert.Equal("Each alarm limit must be a whole number the logger can hold (temperature -255 to 255, humidity -3276 to 3276).",
                check("uiTextBox17", () => Ui.Control<TextBox>("uiTextBox17").Text = "256"));
            // 300 is accepted in uiTextBox8, while 256 was refused in uiTextBox17.
            Assert.Equal("right", check("uiTextBox8", () => Ui.Control<TextBox>("uiTextBox8").Text = "300"));
            Assert.Equal("Each alarm delay must be whole hours and minutes, at most 65535 minutes in all.",
                check("uiTextBox23", () => Ui.Control<TextBox>("uiTextBox23").Text = "1.5"));
            // Seven one-byte characters are one over the 6-byte limit.
            Assert.Equal("A password may be at most 6 bytes.", check("uiTextBox3", () => Ui.Control<TextBox>("uiTextBox3").Text = "1234567"));
            // 51 characters are one over the 50-byte limit.
            Assert.Equal("The trip description may be at most 50 bytes.", check("uiRichTextBox1", () => Ui.Control<RichTextBox>("uiRichTextBox1").Text = new string('x', 51)));
        }

        [Fact]
        public void OverrunCountsExcursionsAndFiresSingleOrCumulativeAlarms()
        {
            Ui.Plug(Ui.Sample());
            Ui.Run(() =>
            {
                // At 5 minutes a reading, 30 °C at IDs 9-12 and 20 and a pause at 25: two excursions over
                // 25 °C, 25 minutes in all, the longest 20.
                List<PackageRecordModel> saved = FMain.newRecordList;
                // IDs 0 to 29 hold 30 °C at 9-12 and 20, the pause value at 25, and 20 °C
                // elsewhere; the page's own readings are kept in saved.
                FMain.newRecordList = Enumerable.Range(0, 30).Select(n => new PackageRecordModel
                {
                    ID = n,
                    Temperature = (n >= 9 && n <= 12) || n == 20 ? 30f : n == 25 ? Export.pauseVal : 20f,
                    Humidity = 50f
                }).ToList();
                // Builds a temperature alarm config with its limit at 25 °C for a high alarm or 21
                // °C for a low one, and the given type and delay in minutes.
                Func<int, int, int, OverrunModel> overrun = (isHigh, type, delay) => (OverrunModel)Ui.Call(Ui.Page, "GetOverrun",
                    new AlarmConfig { IsHeighAlarm = isHigh, RecordType = 0, ThresholdValue = isHigh == 1 ? 25 : 21, AlarmType = type, AlarmDelay = delay });
                OverrunModel single = overrun(1, 16, 20);
                // The run 9-12 counts 4 readings of 5 minutes, or 20 minutes, and ID 20 adds 5
                // more: 25 minutes, kept as 1500 seconds, in two excursions.
                Assert.Equal(1500, single.Duration);
                Assert.Equal(2, single.Times);
                // Type 16 compares the longest excursion, 20 minutes, with the delay: 20 does not
                // exceed a delay of 20, but it exceeds 19.
                Assert.False(single.Warning);
                Assert.True(overrun(1, 16, 19).Warning);
                // Type 32 compares the total, 25 minutes, with the delay: it is over 24 but not
                // over 25.
                Assert.True(overrun(1, 32, 24).Warning);
                Assert.False(overrun(1, 32, 25).Warning);
                // Under 21 °C: four runs of 20 °C readings, split by the highs and the pause.
                OverrunModel low = overrun(0, 32, 0);
                Assert.Equal(4, low.Times);
                // The runs are IDs 0-8, 13-19, 21-24 and 26-29: 24 readings of 5 minutes, or 7200
                // seconds. The pause at 25 ends a run just as a high reading does.
                Assert.Equal(7200, low.Duration);
                // Puts the downloaded readings back for later tests.
                FMain.newRecordList = saved;
            });
        }

        [Fact]
        public void FlagsAndTypesComeFromTheLoggersFrames()
        {
            // Temperature only, an external sensor forced by capability 17, an inner probe.
            Ui.Plug(Ui.Sample("CollectionType=0", "ExternalSensorEnable=17", "SensorType=1"));
            Assert.Equal(0, FMain.newGroup.CollectionType);
            Assert.Equal(1, FMain.newGroup.SensorType);
            // With temperature only, the humidity maximum label stays empty.
            Assert.Equal("", Text("uiMarkLabel3"));
            Ui.Begin(() => Ui.Control<Button>("uiButton1").PerformClick());
            // The first answer confirms the write, and the second closes the success message.
            Ui.Answer();
            Ui.Answer();
            // The logger reported collection type 0, but the save writes 2.
            Assert.Equal("2", Ui.ReadState()["CollectionType"]);
        }

        [Fact]
        public void AStartTimeThatDoesNotParseIsWorkedBackInTensOfSeconds()
        {
            // 40 readings at 6 tens of seconds end now, in the logger's UTC+8.
            Ui.Plug(Ui.Sample("SecondEnable=1", "Interval=6", "StartTime=00-00-00 00:00:00"));
            // 40 readings at 6 tens of seconds span 2400 seconds, so the worked-back start lies
            // that far before the current time in UTC+8.
            DateTime expected = DateTime.UtcNow.AddHours(8).AddSeconds(-40 * 60);
            DateTime start = DateTime.ParseExact(Text("uiMarkLabel20"), "yyyy-MM-dd HH:mm:ss", null);
            // A minute either way allows for the time taken to plug in and download.
            Assert.InRange((start - expected).TotalSeconds, -60, 60);
        }

        [Fact]
        public void AHumidityEqualToItsLimitIsNotAnAlarm()
        {
            // ID 5 sits exactly on the 70 % limit; ID 19 is the first reading over it.
            Dictionary<string, string> state = Ui.Sample();
            // Readings are comma-separated temperature/humidity pairs, one per ID.
            List<string> readings = state["Readings"].Split(',').ToList();
            readings[5] = "23.0/70.0";
            state["Readings"] = string.Join(",", readings);
            Ui.Plug(state);
            // The first humidity alarm stays at ID 19, 95 minutes after 08:00, which is 09:35:00.
            Assert.Equal("2026-12-01 09:35:00", Text("uiMarkLabel6"));
            Assert.Equal(19, FMain.newGroup.HumiFirstOverLimit);
        }
    }
}
