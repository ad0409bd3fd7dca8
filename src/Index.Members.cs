/*
 * Runs a page that reads a USB HID logger and exports its trip. A timer finds the device by VID
 * and PID, opens it and sends the capability request that starts the read chain. The logger's
 * values end up in fields and models that BindCurrData copies into the form. The six alarm rows
 * are read and written through the AlarmRows tuple table, so row positions 0-5 stand for alarm
 * Index 1-6. CheckData must pass before form values are parsed into alarm slots, the trip-note
 * frame or AlarmConfig objects. GetOverrun judges alarms against FMain.newRecordList, and the
 * export button hands the sorted records and a drawn chart to the Export dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Common;
using HIDInterface;
using Models;
using Sunny.UI.Demo.App_Code;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        // The logger's USB IDs.
        private const ushort VID = 0x0483;
        private const ushort PID = 0x5750;

        /// <summary>
        /// Replaced on each reconnect; the timer closes the previous handle first and subscribes
        /// the new one to device_dataReceived.
        /// </summary>
        private HIDDevice device;
        private BaseEnableModel baseEnableModel = new BaseEnableModel();
        private BaseModel baseModel = new BaseModel();
        // The read requests, one per reply: E0 capability, E1 settings, E2 alarms and passwords,
        // E3 trip description; the download asks for every E4 package.
        private string[] commandArray = { "AAE0008AEE", "AAE1008BEE", "AAE2008CEE", "AAE3008DEE" };
        private string[] executeCommandArray = new string[5];
        /// <summary>
        /// Read requests share the AA | command | length | checksum | EE frame. Here E4 with length
        /// 00 gives checksum (0xAA + 0xE4 + 0x00) &amp; 0xFF = 0x8E, the same sum SaveTripDesData
        /// computes.
        /// </summary>
        private string downloadCommand = "AAE4008EEE";
        /// <summary>
        /// Stamped on every AlarmConfig that GetAWarningSet builds from the form.
        /// </summary>
        private long groupID;
        private string groupIDHead = "";
        private string groupIDTail = "";
        private int groupRecordCount;
        private double packageCount;
        // The record interval in seconds.
        private int secondInterval;
        private DateTime startDateTime = DateTime.Now;
        private List<AlarmConfig> WarningSetList = new List<AlarmConfig>();
        private PasswordModel SoftPasswordSet;
        private PasswordModel DocuPasswordSet;
        private string tripDescription = string.Empty;
        private List<int> dlSuccessPackageNoList = new List<int>();
        /// <summary>
        /// The export button is enabled only while this is true and the buttons are in state 1.
        /// </summary>
        private bool newRecordIsSave;
        // False until the read chain of the connected logger has started.
        private bool pageIsLoaded;
        /// <summary>
        /// CheckData parses the timed-start picker text, with ":00" appended, in this format.
        /// </summary>
        private string currDateFormat = FMain.standardDateTimeFormat;
        /// <summary>
        /// These copy Export's marker values, so GetOverrun skips the same readings that DrawChart
        /// leaves out.
        /// </summary>
        private float pauseVal = Export.pauseVal;
        private float wrongVal = Export.wrongVal;
        // No reading: the lowest signed 16-bit value in tenths, which no sensor gives.
        private float nullVal = -3276.8f;

        public Index()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The alarm rows, Index 1-6: H3, H2, H1, L1, L2, L3.
        /// </summary>
        private (UICheckBox Check, UIRadioButton Temp, UIRadioButton Humi, UITextBox Threshold, UIComboBox Type, UITextBox Hours, UITextBox Minutes)[] AlarmRows => new[]
        {
            (uiCheckBox1, uiRadioButton11, uiRadioButton12, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16),
            (uiCheckBox2, uiRadioButton14, uiRadioButton13, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21),
            (uiCheckBox3, uiRadioButton16, uiRadioButton15, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23),
            (uiCheckBox4, uiRadioButton18, uiRadioButton17, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25),
            (uiCheckBox5, uiRadioButton20, uiRadioButton19, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27),
            (uiCheckBox6, uiRadioButton22, uiRadioButton21, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29)
        };

        /// <summary>
        /// Each combo gets a Value/Text table before the timer starts, so BindCurrData can select
        /// items by the raw device value. For example, the seconds combo holds 0, 10, … 50 and the
        /// minutes combo holds 0-59.
        /// </summary>
        private void Index_Load(object sender, EventArgs e)
        {
            BindList(uiComboBox11, ListOf(Enumerable.Range(0, 24), v => v.ToString()));
            BindList(uiComboBox15, ListOf(Enumerable.Range(0, 60), v => v.ToString()));
            BindList(uiComboBox16, ListOf(Enumerable.Range(0, 6).Select(v => v * 10), v => v.ToString()));
            BindList(uiComboBox17, ListOf(Enumerable.Range(0, 24), v => v.ToString()));
            BindList(uiComboBox18, ListOf(Enumerable.Range(0, 60), v => v.ToString()));
            // Indexed by the device's start code. Only 1, 2 and 4 are offered, so the combo Value
            // equals StartUpType and the empty entries are never shown.
            string[] startModes = { "", "Button", "Software", "", "Timed Start" };
            BindList(uiComboBox10, ListOf(new[] { 1, 2, 4 }, v => startModes[v]));
            string[] timeFormats = { "MM/dd/yy", "dd/MM/yy", "yy/MM/dd" };
            BindList(uiComboBox1, ListOf(new[] { 0, 1, 2 }, v => timeFormats[v]));
            BindList(uiComboBox3, ListOf(new[] { 0, 1 }, v => v == 0 ? "PDF" : "CSV"));
            BindList(uiComboBox14, ListOf(new[] { 1, 2 }, v => v == 1 ? "Inner" : "External"));
            // Each type combo holds 16 and 32. GetOverrun treats 16 as a single-excursion alarm
            // and any other value as cumulative.
            foreach (var row in AlarmRows)
                BindList(row.Type, ListOf(new[] { 16, 32 }, v => v == 16 ? "Single" : "Cumulative"));
            BindList(uiComboBox2, ControlsHelper.GetAllTimeZone());
            SetAllButtonEnabled(1);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds an int Value column and a Text column, with one row per input value in input
        /// order; no values give an empty table.
        /// </summary>
        private static DataTable ListOf(IEnumerable<int> values, Func<int, string> text)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Value", typeof(int));
            table.Columns.Add("Text");
            foreach (int value in values)
                table.Rows.Add(value, text(value));
            return table;
        }

        /// <summary>
        /// The selection is cleared after binding, so the combo stays blank until BindCurrData sets
        /// SelectedValue. CheckData reports a null SelectedItem as missing input.
        /// </summary>
        private static void BindList(UIComboBox comboBox, DataTable table)
        {
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = table;
            comboBox.SelectedItem = null;
        }

        /// <summary>
        /// Opens the logger when it is plugged in, and starts the read chain whenever a connected
        /// logger has not been read: at first, after it comes back, after a save and after a
        /// refused password. Without a logger there is no trip to export.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // While no logger is flagged, saving stays enabled and the device list is searched on
            // every tick. If no matching VID/PID is found, the tick ends there.
            if (!FMain.deviceConnected)
            {
                SetAllButtonEnabled(1);
                if (!HIDDevice.getConnectedDevices().Any(d => d.VID == VID && d.PID == PID))
                    return;
                // Closes any earlier handle before opening the new one, so a reconnect does not
                // leave two handles open.
                device?.close();
                device = new HIDDevice(VID, PID);
                device.dataReceived += device_dataReceived;
                FMain.deviceConnected = true;
                // Clearing the flag lets the block below start the read chain on this same tick.
                pageIsLoaded = false;
            }
            if (!pageIsLoaded)
            {
                // The flag is set before the write, so later ticks do not resend the first request
                // while replies are pending.
                pageIsLoaded = true;
                SetAllButtonEnabled(0);
                // A fresh array drops whatever the previous read chain stored.
                executeCommandArray = new string[5];
                // Only the E0 capability request is sent from here.
                device.write(StringHelper.strToHexBytes(commandArray[0]));
            }
        }

        /// <summary>
        /// 0 disables the buttons while the logger is read; 1 enables saving, and the export once
        /// a trip has been downloaded and saved.
        /// </summary>
        private void SetAllButtonEnabled(int state)
        {
            uiButton1.Enabled = state == 1;
            uiButton2.Enabled = state == 1 && newRecordIsSave;
        }

        private void WriteLog(string message)
        {
            // Each line starts with the local time and is also passed to LoggerAdvance under the
            // "Frame" category.
            uiRichTextBox2.AppendText(DateTime.Now.ToString("HH:mm:ss ") + message + Environment.NewLine);
            LoggerAdvance.AddLog(message, "Frame");
        }

        private string GetTips(string key)
        {
            return LanguageHelper.GetTips(key);
        }

        /// <summary>
        /// Finds the time-zone row whose Value is the code as two uppercase hex digits (8 becomes
        /// "08"), the same form BindCurrData selects by. Returns 0 hours when no row matches.
        /// </summary>
        private float GetHoursByTimeZone(int timeZone)
        {
            DataRow row = ControlsHelper.GetAllTimeZone().Select("Value = '" + timeZone.ToString("X2") + "'").FirstOrDefault();
            return row == null ? 0f : (float)row["Hours"];
        }

        /// <summary>
        /// A password block: type (1 software, 2 document), length (FF: none), six bytes.
        /// </summary>
        private void GetPasswordByByte(byte[] block)
        {
            // A length of FF leaves the stored password of that type unchanged.
            if (block[1] == 0xFF)
                return;
            // The length byte says how many of the six value bytes hold text; they are decoded
            // with the system ANSI code page.
            PasswordModel password = new PasswordModel() { Type = block[0], Value = Encoding.Default.GetString(block, 2, block[1]) };
            // Blocks with any type other than 1 or 2 are ignored.
            if (block[0] == 1)
                SoftPasswordSet = password;
            else if (block[0] == 2)
                DocuPasswordSet = password;
        }

        /// <summary>
        /// Shows every value read from the logger.
        /// </summary>
        private void BindCurrData()
        {
            uiLabel60.Text = baseEnableModel.DeviceType;
            uiLabel6.Text = baseModel.DeviceNo;
            DateTime deviceTime;
            // Device time uses the standard format with a two-digit year. If parsing fails, the
            // picker keeps its previous text.
            if (DateTime.TryParseExact(baseModel.DeviceTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null, DateTimeStyles.None, out deviceTime))
                uiDatetimePicker1.Text = deviceTime.ToString("yyyy-MM-dd HH:mm");
            uiLabel61.Text = baseModel.DeviceState.ToString();
            uiLabel62.Text = baseModel.RecordCount.ToString();
            uiLabel63.Text = baseModel.StartTime;
            uiLabel64.Text = baseEnableModel.MaxCapacity.ToString();
            uiLabel65.Text = baseEnableModel.UseTimes.ToString();
            // Negative marks are left out before joining.
            uiLabel66.Text = string.Join(",", baseEnableModel.Mark.Where(m => m >= 0));
            uiBattery1.Power = baseModel.RemainingPower;
            uiLabel86.Text = baseModel.RemainingPower + "%";

            uiTextBox11.Text = baseModel.WorkDays.ToString();
            // With SecondEnable 0 the interval counts minutes, otherwise tens of seconds. For
            // example, Interval 9 with SecondEnable 1 gives 90 s, shown as 0 h, 1 min, 30 s.
            secondInterval = baseModel.Interval * (baseEnableModel.SecondEnable == 0 ? 60 : 10);
            uiComboBox11.SelectedValue = secondInterval / 3600;
            uiComboBox15.SelectedValue = secondInterval % 3600 / 60;
            uiComboBox16.SelectedValue = secondInterval % 60;
            // The start delay is in minutes: 75 is shown as 1 hour and 15 minutes.
            uiComboBox17.SelectedValue = baseModel.Delayed / 60;
            uiComboBox18.SelectedValue = baseModel.Delayed % 60;
            uiComboBox10.SelectedValue = baseModel.StartUpType;
            // Time-zone combo values are two-hex-digit strings, matching GetHoursByTimeZone.
            uiComboBox2.SelectedValue = baseModel.TimeZone.ToString("X2");
            uiComboBox1.SelectedValue = baseModel.TimeFormat;
            uiComboBox3.SelectedValue = baseModel.ReportFormat;
            uiComboBox14.SelectedValue = baseModel.SensorType;
            uiCheckBox7.Checked = baseModel.ShutdownType == 1;
            uiRadioButton7.Checked = baseModel.TemperatureUnit == 0;
            uiRadioButton8.Checked = baseModel.TemperatureUnit != 0;
            uiRadioButton9.Checked = baseModel.Language == 0;
            uiRadioButton10.Checked = baseModel.Language != 0;
            uiRadioButton6.Checked = baseModel.TempReport == 0;
            uiRadioButton5.Checked = baseModel.TempReport != 0;
            uiRadioButton1.Checked = baseModel.PauseFunction == 1;
            uiRadioButton2.Checked = baseModel.PauseFunction != 1;
            uiRadioButton3.Checked = baseModel.RepeatUse == 1;
            uiRadioButton4.Checked = baseModel.RepeatUse != 1;

            // The logger packs its alarms in the order SaveWarningData writes them: H1, H2, H3,
            // then L1, L2, L3.
            var rows = AlarmRows;
            // At most three alarms of each kind are used; IsHeighAlarm 1 marks an upper limit.
            var upper = WarningSetList.Where(w => w.IsHeighAlarm == 1).Take(3).ToList();
            var lower = WarningSetList.Where(w => w.IsHeighAlarm == 0).Take(3).ToList();
            // The first upper alarm (H1) goes to rows[2] and the third (H3) to rows[0]. Rows with
            // no matching alarm keep their previous check and values.
            for (int n = 0; n < upper.Count; n++)
                BindAlarmRow(rows[2 - n], upper[n]);
            // Lower alarms fill rows[3], rows[4] and rows[5] in order.
            for (int n = 0; n < lower.Count; n++)
                BindAlarmRow(rows[3 + n], lower[n]);

            // A password of a type that was never read shows as an empty box.
            uiTextBox7.Text = SoftPasswordSet == null ? "" : SoftPasswordSet.Value;
            uiTextBox3.Text = DocuPasswordSet == null ? "" : DocuPasswordSet.Value;
            uiRichTextBox1.Text = tripDescription;
        }

        /// <summary>
        /// RecordType 0 selects temperature, any other value humidity. The delay is in minutes: 130
        /// becomes 2 hours and 10 minutes.
        /// </summary>
        private void BindAlarmRow((UICheckBox Check, UIRadioButton Temp, UIRadioButton Humi, UITextBox Threshold, UIComboBox Type, UITextBox Hours, UITextBox Minutes) row, AlarmConfig alarm)
        {
            row.Check.Checked = true;
            row.Temp.Checked = alarm.RecordType == 0;
            row.Humi.Checked = alarm.RecordType != 0;
            row.Threshold.Text = alarm.ThresholdValue.ToString();
            row.Type.SelectedValue = alarm.AlarmType;
            row.Hours.Text = (alarm.AlarmDelay / 60).ToString();
            row.Minutes.Text = (alarm.AlarmDelay % 60).ToString();
        }

        private void SendDownloadCommand()
        {
            device.write(StringHelper.strToHexBytes(downloadCommand));
        }

        /// <summary>
        /// "right" when the form can be written to the logger, else the warning to show.
        /// </summary>
        private string CheckData()
        {
            // The checks run in a fixed order, and only the tip for the first failing one is
            // returned.
            int number;
            // Work days must be a whole number from 1 to 400.
            if (!int.TryParse(uiTextBox11.Text.Trim(), out number) || number < 1 || number > 400)
                return GetTips("msg60");
            // The seconds combo is required only when the logger supports second-based intervals.
            if (uiComboBox11.SelectedItem == null || uiComboBox15.SelectedItem == null || (baseEnableModel.SecondEnable != 0 && uiComboBox16.SelectedItem == null))
                return GetTips("msg61");
            if (uiComboBox2.SelectedItem == null)
                return GetTips("msg62");
            if (uiComboBox10.SelectedItem == null)
                return GetTips("msg63");
            if (uiComboBox1.SelectedItem == null)
                return GetTips("msg64");
            if (uiComboBox3.SelectedItem == null)
                return GetTips("msg65");
            DateTime startTime;
            // The start time is checked only for the timed start mode (value 4).
            if (uiComboBox10.SelectedValue.ToString() == "4" && !DateTime.TryParseExact(uiDatetimePicker2.Text + ":00", currDateFormat, null, DateTimeStyles.None, out startTime))
                return GetTips("msg66");
            // Unchecked alarm rows are not validated at all.
            foreach (var row in AlarmRows.Where(r => r.Check.Checked))
            {
                if (row.Type.SelectedItem == null)
                    return GetTips("msg67");
                // Temperature limits also go to the settings frame as one-byte magnitudes; every
                // limit goes to the alarm frame in tenths as a signed 16-bit value.
                if (!int.TryParse(row.Threshold.Text.Trim(), out number) || Math.Abs(number) > (row.Temp.Checked ? 255 : 3276))
                    return GetTips("msg68");
                int hours, minutes;
                // The total delay must fit the two-byte field: 1092 hours and 15 minutes is
                // exactly 65535 minutes.
                if (!int.TryParse(row.Hours.Text.Trim(), out hours) || !int.TryParse(row.Minutes.Text.Trim(), out minutes)
                    || hours < 0 || minutes < 0 || hours * 60 + minutes > 65535)
                    return GetTips("msg69");
            }
            // Each password must fit the six value bytes of a password block in the system ANSI
            // code page.
            if (Encoding.Default.GetByteCount(uiTextBox7.Text.Trim()) > 6 || Encoding.Default.GetByteCount(uiTextBox3.Text.Trim()) > 6)
                return GetTips("msg70");
            // The limit matches the 50-byte buffer in SaveTripDesData, so the note bytes fit when
            // copied.
            if (Encoding.Default.GetByteCount(uiRichTextBox1.Text.Trim()) > 50)
                return GetTips("msg71");
            return "right";
        }

        /// <summary>
        /// The checked alarm rows, Index 1-3 upper and 4-6 lower.
        /// </summary>
        private List<AlarmConfigBase> GetCurrWarningSet()
        {
            // Index is the row position plus one, so unchecked rows leave gaps: with only H1 and
            // L1 checked, the list holds Index 3 and 4.
            var rows = AlarmRows;
            List<AlarmConfigBase> alarms = new List<AlarmConfigBase>();
            for (int n = 0; n < rows.Length; n++)
            {
                if (rows[n].Check.Checked)
                    alarms.Add(GetAWarningSet(n + 1, rows[n].Temp, rows[n].Threshold, rows[n].Type, rows[n].Hours, rows[n].Minutes));
            }
            return alarms;
        }

        /// <summary>
        /// One alarm row as a 5-byte slot: type | flag, threshold × 10 as a big-endian int16,
        /// delay minutes big-endian.
        /// </summary>
        private byte[] GetAWarningSet(string alarmType, string threshold, int flag, string delayHours, string delayMinutes)
        {
            // The threshold is sent in tenths. For example, "-5" becomes -50, which is FF CE, and
            // a 90-minute delay becomes 00 5A. Byte 0 ORs the parsed type code with the flag bits.
            int value = int.Parse(threshold) * 10;
            int delay = int.Parse(delayHours) * 60 + int.Parse(delayMinutes);
            return new byte[] { (byte)(int.Parse(alarmType) | flag), (byte)(value >> 8), (byte)value, (byte)(delay >> 8), (byte)delay };
        }

        /// <summary>
        /// Rows 1-3 become upper alarms and 4-6 lower. RecordType is 0 for temperature and 1 for
        /// humidity, and the delay is stored in whole minutes.
        /// </summary>
        private AlarmConfig GetAWarningSet(int index, UIRadioButton temperature, UITextBox threshold, UIComboBox alarmType, UITextBox delayHours, UITextBox delayMinutes)
        {
            return new AlarmConfig()
            {
                GroupID = groupID,
                Index = index,
                IsHeighAlarm = index < 4 ? 1 : 0,
                RecordType = temperature.Checked ? 0 : 1,
                ThresholdValue = int.Parse(threshold.Text.Trim()),
                AlarmType = Convert.ToInt32(alarmType.SelectedValue),
                AlarmDelay = int.Parse(delayHours.Text.Trim()) * 60 + int.Parse(delayMinutes.Text.Trim())
            };
        }

        /// <summary>
        /// Time over the alarm's limit (each reading over it counts one interval), the number of
        /// excursions, and whether the alarm fires: a Single alarm (16) when one excursion lasts
        /// longer than the delay, a Cumulative one when all of them together do.
        /// </summary>
        private OverrunModel GetOverrun(AlarmConfig alarm)
        {
            OverrunModel overrun = new OverrunModel();
            int excursion = 0;
            int longest = 0;
            // Records are taken in ID order, so consecutive over-limit readings form one
            // excursion.
            foreach (PackageRecordModel record in FMain.newRecordList.OrderBy(r => r.ID))
            {
                float value = alarm.RecordType == 0 ? record.Temperature : record.Humidity;
                // Pause, error and empty readings end an excursion just as in-range readings do.
                bool over = value != pauseVal && value != wrongVal && value != nullVal
                    && (alarm.IsHeighAlarm == 1 ? value > alarm.ThresholdValue : value < alarm.ThresholdValue);
                if (!over)
                {
                    excursion = 0;
                    continue;
                }
                // The first over-limit reading of a run counts a new excursion. With 60 s
                // intervals and readings over, over, in range, over, Times is 2, Duration is 180
                // and the longest excursion is 120.
                if (excursion == 0)
                    overrun.Times++;
                excursion += secondInterval;
                overrun.Duration += secondInterval;
                longest = Math.Max(longest, excursion);
            }
            // AlarmDelay is in minutes and the comparison is strict. With a 2-minute delay, a
            // single alarm whose longest excursion is 120 s does not fire, while a cumulative
            // alarm with 180 s does.
            overrun.Warning = (alarm.AlarmType == 16 ? longest : overrun.Duration) > alarm.AlarmDelay * 60;
            return overrun;
        }

        private void SaveTripDesData()
        {
            // The frame is AA, D3, the data length, the 50 data bytes, a one-byte additive
            // checksum and EE, all as hex text.
            string head = "AA";
            string command = "D3";
            string length = "";
            string checkSum = "";
            string tail = "EE";
            string fullCommand = string.Empty;
            // The trip note in 50 bytes of the system ANSI code page, zero padded, as E3 reads it.
            byte[] data = new byte[50];
            byte[] noteBytes = Encoding.Default.GetBytes(uiRichTextBox1.Text.Trim());
            // The note fills the start of the buffer and the rest stays zero.
            Array.Copy(noteBytes, data, noteBytes.Length);
            // The length is always "32", which is 50 in hex.
            length = data.Length.ToString("X2");
            fullCommand = head + command + length;
            // The checksum adds the head, command, length and every data byte, and keeps the low
            // byte: a sum of 0x1234 gives "34".
            int sum = Convert.ToByte(head, 16) + Convert.ToByte(command, 16) + Convert.ToByte(length, 16);
            foreach (byte b in data)
            {
                sum += b;
                fullCommand += b.ToString("X2");
            }
            checkSum = (sum & 0xFF).ToString("X2");
            fullCommand = fullCommand + checkSum + tail;
            WriteLog("=>设备  " + fullCommand);
            device.write(StringHelper.strToHexBytes(fullCommand));
        }

        private void uiCheckBox8_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the frame log.
            uiRichTextBox2.Visible = uiCheckBox8.Checked;
        }

        /// <summary>
        /// Opens the export dialog on the downloaded trip.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            // Export reads these static fields, so they are set before the dialog opens.
            Export.group = FMain.newGroup;
            Export.alarmConfigList = FMain.alarmConfigList;
            // Each record's time is the group start plus ID × RecordInterval seconds: ID 3 at 60 s
            // is three minutes after the start.
            Export.recordList = FMain.newRecordList.OrderBy(r => r.ID).Select(r => new RecordModel4Export()
            {
                ID = r.ID.ToString(),
                TheTime = FMain.newGroup.StartTime.AddSeconds(r.ID * FMain.newGroup.RecordInterval),
                Temperature = r.Temperature,
                Humidity = r.Humidity
            }).ToList();
            // Humidity is drawn only when the group's CollectionType is above zero.
            Export.theChartImg = DrawChart(Export.recordList, FMain.newGroup.CollectionType > 0);
            using (Export export = new Export())
            {
                export.ShowDialog();
            }
        }

        /// <summary>
        /// A line chart of the readings: temperature in red, humidity in blue.
        /// </summary>
        private static Bitmap DrawChart(List<RecordModel4Export> records, bool withHumidity)
        {
            // The plot area is inset 60 px on the left and 30 px on the top, leaving room for the
            // labels and legend.
            Bitmap chart = new Bitmap(1100, 520);
            Rectangle area = new Rectangle(60, 30, 1010, 440);
            // The positions of the readings that are neither pauses nor errors.
            List<int> valid = Enumerable.Range(0, records.Count).Where(n => records[n].Temperature != Export.pauseVal && records[n].Temperature != Export.wrongVal).ToList();
            // Pooling temperature and humidity into one list gives both lines a shared y scale.
            // Positions are chosen by temperature alone.
            List<float> values = valid.Select(n => records[n].Temperature).Concat(withHumidity ? valid.Select(n => records[n].Humidity) : new float[0]).ToList();
            using (Graphics g = Graphics.FromImage(chart))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, area);
                g.DrawString("Temperature", font, Brushes.Red, area.Left, 5);
                if (withHumidity)
                    g.DrawString("Humidity", font, Brushes.Blue, area.Left + 120, 5);
                // With no usable readings, only the frame and legend are returned.
                if (values.Count == 0)
                    return chart;
                // The range is padded by one unit on each side: readings from 2.3 to 7.8 give a
                // scale from 1 to 9.
                float min = (float)Math.Floor(values.Min()) - 1;
                float max = (float)Math.Ceiling(values.Max()) + 1;
                // Five grid lines are labelled from the bottom up in quarter steps; for a 1 to 9
                // scale they read 1, 3, 5, 7 and 9.
                for (int n = 0; n <= 4; n++)
                {
                    float y = area.Bottom - n * area.Height / 4f;
                    g.DrawLine(Pens.LightGray, area.Left, y, area.Right, y);
                    g.DrawString((min + n * (max - min) / 4).ToString("f1"), font, Brushes.Black, 5, y - 8);
                }
                // records has at least one entry here, because values is not empty.
                g.DrawString(records[0].TheTime.ToString(FMain.standardDateTimeFormat), font, Brushes.Black, area.Left, area.Bottom + 10);
                string end = records[records.Count - 1].TheTime.ToString(FMain.standardDateTimeFormat);
                // The end time is right-aligned by measuring its width.
                g.DrawString(end, font, Brushes.Black, area.Right - g.MeasureString(end, font).Width, area.Bottom + 10);
                // X comes from the position among all records, so skipped readings keep the time
                // spacing; Math.Max avoids dividing by zero for a single record. Y is flipped so
                // that larger values sit higher.
                Func<int, float, PointF> point = (n, v) => new PointF(
                    area.Left + area.Width * n / (float)Math.Max(records.Count - 1, 1),
                    area.Bottom - area.Height * (v - min) / (max - min));
                // DrawLines needs at least two points, so a single usable reading draws no line.
                // Skipped positions are bridged by straight segments.
                if (valid.Count > 1)
                {
                    g.DrawLines(Pens.Red, valid.Select(n => point(n, records[n].Temperature)).ToArray());
                    if (withHumidity)
                        g.DrawLines(Pens.Blue, valid.Select(n => point(n, records[n].Humidity)).ToArray());
                }
            }
            return chart;
        }
    }
}
