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
    public class IndexTests
    {
        private static string Text(string name) => Ui.Run(() => Ui.Control<Control>(name).Text);

        private static long Count(string table, long groupID)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Ui.Folder, "LoggerData.db")))
            {
                connection.Open();
                SqliteCommand command = new SqliteCommand("SELECT COUNT(*) FROM " + table + " WHERE GroupID = @id", connection);
                command.Parameters.AddWithValue("@id", groupID);
                return (long)command.ExecuteScalar();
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
            Assert.Equal("25", Text("uiTextBox17"));
            Assert.Equal("10", Text("uiTextBox23"));
            Assert.True(Ui.Run(() => Ui.Control<RadioButton>("uiRadioButton13").Checked));

            Assert.Equal("3H 15M ", Text("uiMarkLabel19"));
            Assert.Equal("2026-12-01 08:00:00", Text("uiMarkLabel20"));
            Assert.Equal("2026-12-01 11:15:00", Text("uiMarkLabel21"));
            Assert.Equal("26.4°C", Text("uiMarkLabel22"));
            Assert.Equal("1.6°C", Text("uiMarkLabel23"));
            Assert.Equal("72.5%", Text("uiMarkLabel3"));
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
            Assert.Equal(12030004265007L, groupID);
            Assert.Equal(1, Count("RecordGroup", groupID));
            Assert.Equal(3, Count("AlarmConfig", groupID));
            Assert.Equal(1, Count("RecordSaveModel", groupID));
        }

        [Fact]
        public void ALoggerOfAnotherTypeIsRefusedAndNotRead()
        {
            Ui.Unplug();
            int logLength = Text("uiRichTextBox2").Length;
            Ui.Plug(Ui.Sample("DeviceType=Other TH"), false);
            Assert.Contains("does not match", Ui.Answer());
            System.Threading.Thread.Sleep(1500);
            Assert.False(Ui.DialogOpen());
            Assert.DoesNotContain("AAE1", Text("uiRichTextBox2").Substring(logLength));
            Assert.Equal("N/A", Text("uiLabel60"));
            Assert.Empty(FMain.newRecordList);
        }

        [Fact]
        public void ALockedLoggerDownloadsOnlyWithItsPassword()
        {
            Ui.Plug(Ui.Sample("SoftPassword=1234"), false);
            Assert.Equal("Enter the logger password", Ui.Answer(""));
            Ui.WaitFor(() => Ui.Tips().Contains("Please enter the password."), "the empty-password tip");
            Ui.Answer("9999");
            Ui.WaitFor(() => Ui.Tips().Contains("Wrong password."), "the wrong-password tip");
            Assert.Empty(FMain.newRecordList);
            Assert.False((bool)Ui.Run(() => Ui.Get(Ui.Page, "newRecordIsSave")));
            Ui.Answer("1234");
            Ui.WaitFor(() => (bool)Ui.Get(Ui.Page, "newRecordIsSave"), "the trip to be downloaded");
            Assert.Equal(40, FMain.newRecordList.Count);
            Assert.Equal("1234", Text("uiTextBox7"));
        }

        [Fact]
        public void UnpluggingClearsThePageAndPluggingInReadsAgain()
        {
            Ui.Plug(Ui.Sample());
            Ui.Unplug();
            Assert.Equal("N/A", Text("uiLabel6"));
            Assert.Equal("", Text("uiTextBox11"));
            Assert.Equal("", Text("uiMarkLabel22"));
            Assert.Empty(FMain.newRecordList);
            Ui.Plug(Ui.Sample("WorkDays=30"));
            Assert.Equal("120300042A", Text("uiLabel6"));
            Assert.Equal("30", Text("uiTextBox11"));
        }
    }
}
