/*
 * Decodes reply frames from a connected device into the shared models and builds the write frames
 * sent back to it. Every frame is head 0xAA, a command byte, a length byte counting only the data,
 * the data, a checksum equal to the low byte of the sum of all preceding bytes, and tail 0xEE.
 * Reading is a chain inside ResultHandleAction: replies E0, E1, E2 and E3 each fill models, mark
 * their step in executeCommandArray and send the next entry of commandArray, after which E4 frames
 * deliver record packages. Writing is also a chain: SaveBaseData sends D1, a one-byte E1 reply of
 * 0xBC triggers SaveWarningData, an E2 reply triggers SaveTripDesData, and an E3 reply resets the
 * page. PageReset and ParametersReset clear the form and the per-session state on disconnect and
 * after a completed write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Models;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        /// <summary>
        /// Handles one reply given as uppercase hex text, on the UI thread because
        /// device_dataReceived passes it through Invoke. Frames are dispatched by length first:
        /// lengths 0 and 1 are handled before any head, tail or checksum test, and only longer
        /// frames are validated. Any exception, such as an index past the end of a truncated frame,
        /// is caught and logged with the masked text, so a bad frame stops only that reply's
        /// processing and no next command is sent.
        /// </summary>
        public void ResultHandleAction(string message)
        {
            //设备返回的密码不写入日志
            string logMessage = message != null && message.StartsWith("AAE2") && message.Length >= 98
                ? message.Substring(0, 66) + new string('*', 32) + message.Substring(98)
                : message;
            // The masked span, hex characters 66 to 97, is frame bytes 33 to 48, the two 8-byte
            // password blocks of an E2 reply decoded below. Each byte is two characters, so byte
            // 33 starts at character 66 and 16 bytes end before character 98.
            WriteLog(logMessage);
            try
            {
                // Fields are read by position. The checksum sits at length + 3 and the tail at
                // length + 4, so a one-byte acknowledgement is six bytes: head, command, 01, the
                // data byte, checksum, tail. A frame shorter than its length byte claims throws
                // here and lands in the catch.
                byte[] bytes = StringHelper.strToHexBytes(message);
                byte head = bytes[0];
                byte command = bytes[1];
                byte length = bytes[2];
                byte checkSum = bytes[length + 3];
                byte tail = bytes[length + 4];
                int sum = 0;
                // The sum covers head, command, length and every data byte and is compared as sum
                // & 0xFF; a running total of 0x2A3 must match a checksum of 0xA3.
                for (int idx = 0; idx < length + 3; idx++)
                {
                    sum += bytes[idx];
                }

                //设备断开
                if (length == 0)
                {
                    // Only command E5 acts on an empty frame: it marks the device disconnected and
                    // clears both the form and the session state.
                    if (command == 0xE5)
                    {
                        FMain.deviceConnected = false;
                        PageReset();
                        ParametersReset();
                    }
                    return;
                }

                //写入应答
                if (length == 1)
                {
                    // One-byte replies answer the write chain. Only a data byte of 0xBC advances
                    // it; any other value, or command E0, ends the chain here with no further
                    // frame sent.
                    switch (command)
                    {
                        case 0xE0:
                            break;
                        case 0xE1:
                            // SaveWarningData sends the D2 alarm and password frame that follows
                            // SaveBaseData's D1 frame.
                            if (bytes[3] == 0xBC)
                            {
                                SaveWarningData();
                            }
                            break;
                        case 0xE2:
                            if (bytes[3] == 0xBC)
                            {
                                SaveTripDesData();
                            }
                            break;
                        case 0xE3:
                            if (bytes[3] == 0xBC)
                            {
                                // An E3 reply of 0xBC ends the write chain: the page and all
                                // session state are cleared, pageIsLoaded is reset and message
                                // msg49 is shown.
                                PageReset();
                                ParametersReset();
                                uiComboBox15.SelectedItem = null;
                                pageIsLoaded = false;
                                ShowSuccessDialog(GetTips("msg49"), false);
                            }
                            break;
                    }
                    return;
                }

                // Longer frames with a wrong head, tail or checksum are dropped silently; since
                // the next command is sent only from inside these cases, the read chain stops on
                // such a frame.
                if (head == 0xAA && tail == 0xEE && checkSum == (sum & 0xFF))
                {
                    switch (command)
                    {
                        //设备能力
                        case 0xE0:
                            {
                                // Bytes 3 to 22 hold the device type as ASCII; NUL padding is
                                // removed and spaces trimmed before it is compared below.
                                byte[] typeBytes = new byte[20];
                                Array.Copy(bytes, 3, typeBytes, 0, 20);
                                string deviceType = Encoding.ASCII.GetString(typeBytes);
                                // Big-endian four-byte value; bytes 00 00 7D 00 give 32000.
                                int maxCapacity = (bytes[23] << 24) + (bytes[24] << 16) + (bytes[25] << 8) + bytes[26];
                                baseEnableModel.DeviceType = deviceType.Replace("\0", "").Trim();
                                baseEnableModel.MaxCapacity = maxCapacity;
                                baseEnableModel.ExternalSensorEnable = bytes[27];
                                baseEnableModel.PauseFunEnable = bytes[28];
                                baseEnableModel.RepeatStartEnable = bytes[29];
                                baseEnableModel.TempReportEnable = bytes[30];
                                baseEnableModel.WarningCount = bytes[31];
                                baseEnableModel.SecondEnable = bytes[32];
                                // Bytes 33 to 50 hold nine two-byte values stored low byte first,
                                // filling Mark[0] to Mark[8]; bytes 10 27 at 33 and 34 give
                                // 0x2710, which is 10000, in Mark[0]. A pair of FF FF is skipped,
                                // leaving that slot's previous value.
                                for (int pos = 33; pos < 50; pos += 2)
                                {
                                    if (!(bytes[pos + 1] == 0xFF && bytes[pos] == 0xFF))
                                    {
                                        baseEnableModel.Mark[(pos - 33) / 2] = (bytes[pos + 1] << 8) + bytes[pos];
                                    }
                                }
                                // UseTimes becomes the group ID tail padded to at least three
                                // digits, so 7 gives "007" and 1234 stays "1234". E1 reads this
                                // tail into groupID, so E0 must be handled first.
                                baseEnableModel.UseTimes = (bytes[51] << 8) + bytes[52];
                                groupIDTail = baseEnableModel.UseTimes.ToString().PadLeft(3, '0');
                                // Only this exact trimmed type string continues: step 0 is marked
                                // done and commandArray[1] is sent. Any other type shows a warning
                                // in the current language and returns, so the read chain stops.
                                if (baseEnableModel.DeviceType == "Atlas Log-TH")
                                {
                                    executeCommandArray[0] = commandArray[0];
                                    device.write(StringHelper.strToHexBytes(commandArray[1]));
                                }
                                else
                                {
                                    string warning = "The device does not match the software";
                                    if (FMain.CurrLanguage == "zh-CN")
                                        warning = "设备与软件不匹配";
                                    UIMessageBox.ShowWarning(warning, false, false);
                                    return;
                                }
                                break;
                            }
                        //基本参数
                        case 0xE1:
                            {
                                // Device number: two two-digit bytes, a 24-bit serial padded to
                                // five digits and byte 8 as one ASCII character. Bytes 15 03 00 30
                                // 39 41 give "21", "03", "12345" and "A", so DeviceNo is
                                // "210312345A".
                                string noPart1 = bytes[3].ToString().PadLeft(2, '0');
                                string noPart2 = bytes[4].ToString().PadLeft(2, '0');
                                string serial = ((bytes[5] << 16) + (bytes[6] << 8) + bytes[7]).ToString().PadLeft(5, '0');
                                string suffix = Encoding.ASCII.GetString(new byte[] { bytes[8] });
                                baseModel.DeviceNo = noPart1 + noPart2 + serial + suffix;
                                // The group ID head uses byte 8's decimal value instead of its
                                // character, so the example gives "21031234565"; with the tail
                                // "007" from E0, groupID becomes 21031234565007.
                                groupIDHead = noPart1 + noPart2 + serial + bytes[8].ToString();
                                groupID = Convert.ToInt64(groupIDHead + groupIDTail);
                                baseModel.WorkDays = (bytes[9] << 8) + bytes[10];
                                baseModel.RecordCount = (bytes[11] << 24) + (bytes[12] << 16) + (bytes[13] << 8) + bytes[14];
                                groupRecordCount = baseModel.RecordCount;
                                // Packages hold 14 records. The quotient is rounded to one decimal
                                // before the ceiling; a remainder of 1 to 13 records gives at
                                // least 0.07, which rounds to 0.1 or more, so a partial package
                                // still counts. 100 records: 7.14 rounds to 7.1, ceiling 8.
                                packageCount = Math.Ceiling(Math.Round(groupRecordCount / 14d, 1));
                                baseModel.Interval = (bytes[15] << 8) + bytes[16];
                                baseModel.Delayed = (bytes[17] << 8) + bytes[18];
                                baseModel.TimeZone = bytes[19];
                                baseModel.AlarmChar = bytes[20];
                                // AlarmChar carries the signs of both one-byte magnitudes: 0 both
                                // positive, 1 lower negative, 2 upper negative, anything else both
                                // negative. SaveBaseData writes the same byte as alarmSign.
                                if (baseModel.AlarmChar == 0)
                                {
                                    baseModel.AlarmHeigh = bytes[21];
                                    baseModel.AlarmLower = bytes[22];
                                }
                                else if (baseModel.AlarmChar == 1)
                                {
                                    baseModel.AlarmHeigh = bytes[21];
                                    baseModel.AlarmLower = -1 * bytes[22];
                                }
                                else if (baseModel.AlarmChar == 2)
                                {
                                    baseModel.AlarmHeigh = -1 * bytes[21];
                                    baseModel.AlarmLower = bytes[22];
                                }
                                else
                                {
                                    baseModel.AlarmHeigh = -1 * bytes[21];
                                    baseModel.AlarmLower = -1 * bytes[22];
                                }
                                // Bytes 29 and 30 are skipped; SaveBaseData writes them as FF.
                                baseModel.ShutdownType = bytes[23];
                                baseModel.TemperatureUnit = bytes[24];
                                baseModel.CollectionType = bytes[25];
                                baseModel.TimeFormat = bytes[26];
                                baseModel.ReportFormat = bytes[27];
                                baseModel.Language = bytes[28];
                                baseModel.StartUpType = bytes[31];
                                baseModel.TempReport = bytes[32];
                                baseModel.PauseFunction = bytes[33];
                                baseModel.RepeatUse = bytes[34];
                                baseModel.SensorType = bytes[35];
                                baseModel.RemainingPower = bytes[36];

                                // Each byte is a binary value printed in decimal, so a month byte
                                // of 0x0C reads as "12"; SaveBaseData writes them the same way
                                // with ToString("X2").
                                string year = bytes[37].ToString().PadLeft(2, '0');
                                string month = bytes[38].ToString().PadLeft(2, '0');
                                string day = bytes[39].ToString().PadLeft(2, '0');
                                string hour = bytes[40].ToString().PadLeft(2, '0');
                                string minute = bytes[41].ToString().PadLeft(2, '0');
                                string second = bytes[42].ToString().PadLeft(2, '0');
                                DateTime utcNow = DateTime.UtcNow;
                                DateTime parsedTime = DateTime.MinValue;
                                // The current time is taken in the device's own zone, so the
                                // five-day window and every fallback time below use that zone
                                // rather than the computer's.
                                float zoneHours = GetHoursByTimeZone(baseModel.TimeZone);
                                DateTime localNow = utcNow.AddHours(zoneHours);
                                DateTime deviceDate = DateTime.MinValue;
                                string shortFormat = FMain.standardDateTimeFormat.Replace("yyyy", "yy");
                                // If the date does not parse, deviceDate stays DateTime.MinValue,
                                // falls outside the window, and the computed local time is used
                                // instead.
                                DateTime.TryParseExact(year + month + day, "yyMMdd", null, DateTimeStyles.None, out deviceDate);
                                //设备时间与当前时间相差5天以内才采用
                                if (localNow.AddDays(-5d) < deviceDate && deviceDate < localNow.AddDays(5d))
                                {
                                    string deviceTime = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
                                    // The built text is stored only if it parses under
                                    // shortFormat; when it does not, DeviceTime keeps whatever
                                    // value it held.
                                    if (DateTime.TryParseExact(deviceTime, shortFormat, null, DateTimeStyles.None, out parsedTime))
                                        baseModel.DeviceTime = deviceTime;
                                }
                                else
                                {
                                    baseModel.DeviceTime = localNow.ToString(shortFormat);
                                }

                                baseModel.DeviceState = bytes[43];
                                // A state of 254 skips the start time entirely, leaving StartTime
                                // as it was.
                                if (baseModel.DeviceState != 254)
                                {
                                    year = bytes[44].ToString().PadLeft(2, '0');
                                    month = bytes[45].ToString().PadLeft(2, '0');
                                    day = bytes[46].ToString().PadLeft(2, '0');
                                    hour = bytes[47].ToString().PadLeft(2, '0');
                                    minute = bytes[48].ToString().PadLeft(2, '0');
                                    second = bytes[49].ToString().PadLeft(2, '0');
                                    string startTime = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
                                    if (DateTime.TryParseExact(startTime, shortFormat, null, DateTimeStyles.None, out parsedTime))
                                    {
                                        baseModel.StartTime = startTime;
                                    }
                                    else if (baseEnableModel.SecondEnable == 0)
                                    {
                                        // Without a valid start time it is estimated back from
                                        // now: 120 records at interval 5 give 600 minutes, so
                                        // StartTime is ten hours before localNow. With seconds
                                        // enabled, interval 6 gives 60 seconds per record and the
                                        // same count gives two hours.
                                        baseModel.StartTime = localNow.AddSeconds(baseModel.RecordCount * baseModel.Interval * 60 * -1).ToString(shortFormat);
                                    }
                                    else
                                    {
                                        // When seconds are enabled, the interval is in tens of
                                        // seconds.
                                        baseModel.StartTime = localNow.AddSeconds(baseModel.RecordCount * baseModel.Interval * 10 * -1).ToString(shortFormat);
                                    }
                                }
                                // Step 1 is marked done and commandArray[2] requests the alarm
                                // frame.
                                executeCommandArray[1] = commandArray[1];
                                device.write(StringHelper.strToHexBytes(commandArray[2]));
                                break;
                            }
                        //报警设置及密码
                        case 0xE2:
                            {
                                // Six alarm slots of five bytes start at bytes 3, 8, 13, 18, 23
                                // and 28, and a first byte of FF marks an empty slot. Index is the
                                // slot position in the frame; SaveWarningData packs enabled sets
                                // to the front, so this position need not match the form row the
                                // set came from.
                                List<AlarmConfig> alarms = new List<AlarmConfig>();
                                for (int n = 0; n < 6; n++)
                                {
                                    int offset = 3 + n * 5;
                                    if (bytes[offset] != 0xFF)
                                    {
                                        // The high nibble is kept unshifted as AlarmType, so 0x21
                                        // gives 0x20, which is 32, and flag 1.
                                        int alarmType = bytes[offset] & 0xF0;
                                        int flag = bytes[offset] & 0x0F;
                                        // The two threshold bytes are read big-endian as a signed
                                        // 16-bit value in tenths, then integer-divided by 10: FF
                                        // 38 is -200, giving -20, and 00 FB is 251, giving 25.
                                        int threshold = Convert.ToInt16(bytes[offset + 1].ToString("X2") + bytes[offset + 2].ToString("X2"), 16) / 10;
                                        int alarmDelay = (bytes[offset + 3] << 8) + bytes[offset + 4];
                                        // Odd flags are upper alarms and flags below 2 are record
                                        // type 0, matching the 1 or 3 for upper and 0 or 2 for
                                        // lower that SaveWarningData writes.
                                        int isHeighAlarm = flag % 2 == 1 ? 1 : 0;
                                        int recordType = flag < 2 ? 0 : 1;
                                        alarms.Add(new AlarmConfig()
                                        {
                                            GroupID = groupID,
                                            Index = n,
                                            IsHeighAlarm = isHeighAlarm,
                                            RecordType = recordType,
                                            ThresholdValue = threshold,
                                            AlarmType = alarmType,
                                            AlarmDelay = alarmDelay
                                        });
                                    }
                                }
                                // With no slot in use the previous list is kept rather than
                                // cleared.
                                if (alarms.Count > 0)
                                    WarningSetList = alarms;

                                // Bytes 33 to 40 and 41 to 48 match the offsets of
                                // SaveWarningData's password blocks, data 30 to 37 and 38 to 45: a
                                // marker, a length and six password bytes.
                                byte[] softPassword = new byte[8];
                                Array.Copy(bytes, 33, softPassword, 0, 8);
                                GetPasswordByByte(softPassword);
                                byte[] docuPassword = new byte[8];
                                Array.Copy(bytes, 41, docuPassword, 0, 8);
                                GetPasswordByByte(docuPassword);
                                // Step 2 is marked done and commandArray[3] requests the trip
                                // description.
                                executeCommandArray[2] = commandArray[2];
                                device.write(StringHelper.strToHexBytes(commandArray[3]));
                                break;
                            }
                        //行程描述
                        case 0xE3:
                            {
                                // Bytes 3 to 52 hold the trip description in the system's default
                                // encoding, with NUL padding trimmed.
                                byte[] descBytes = new byte[50];
                                Array.Copy(bytes, 3, descBytes, 0, 50);
                                string description = Encoding.Default.GetString(descBytes);
                                tripDescription = description.Trim('\0');
                                executeCommandArray[3] = commandArray[3];
                                string passwordTitle = LanguageHelper.GetTips("msg34");
                                // When a software password is set, the user must enter it before
                                // the configuration is shown, and timer5 is stopped while the
                                // dialog is open. An empty or wrong entry shows a tip; these and a
                                // cancel call Reset4Password and return, so BindConfig never runs
                                // and no download starts.
                                if (SoftPasswordSet != null && !string.IsNullOrEmpty(SoftPasswordSet.Value))
                                {
                                    string password = "";
                                    timer5.Enabled = false;
                                    if (UIInputDialog.InputPasswordDialog(ref password, false, passwordTitle, UIStyle.Colorful, false, false))
                                    {
                                        if (string.IsNullOrEmpty(password))
                                        {
                                            ShowWarningTip(GetTips("msg51"), 1000, true);
                                            Reset4Password();
                                            return;
                                        }
                                        if (password != SoftPasswordSet.Value)
                                        {
                                            ShowWarningTip(GetTips("msg19"), 1000, true);
                                            Reset4Password();
                                            return;
                                        }
                                        BindConfig();
                                    }
                                    else
                                    {
                                        Reset4Password();
                                        return;
                                    }
                                }
                                else
                                {
                                    BindConfig();
                                }
                                break;
                            }
                        //记录数据包
                        case 0xE4:
                            {
                                // The download command is recorded as step 4 on the first package.
                                if (string.IsNullOrEmpty(executeCommandArray[4]))
                                    executeCommandArray[4] = downloadCommand;
                                // The package number is big-endian in bytes 3 and 4. A package
                                // already in dlSuccessPackageNoList is skipped, so a repeated
                                // frame adds no duplicate records.
                                int packageNo = (bytes[3] << 8) + bytes[4];
                                if (!dlSuccessPackageNoList.Contains(packageNo))
                                {
                                    // After the two package-number bytes each record is four
                                    // bytes, temperature then humidity, so a length of 58 gives 14
                                    // records starting at bytes 5, 9, 13 and on.
                                    for (int n = 0; n < (length - 2) / 4; n++)
                                    {
                                        // Both values are 16-bit in tenths; BitConverter uses the
                                        // machine's byte order, so on a little-endian machine F6
                                        // FF is -10, giving -1.0, and 58 02 is 600, giving 60.0.
                                        // Each record gets ID packageNo * 14 + n, so package 3,
                                        // record 5 is ID 47.
                                        short temperature = BitConverter.ToInt16(new byte[] { bytes[n * 4 + 5], bytes[n * 4 + 6] }, 0);
                                        int humidity = BitConverter.ToInt16(new byte[] { bytes[n * 4 + 7], bytes[n * 4 + 8] }, 0);
                                        FMain.newRecordList.Add(new PackageRecordModel()
                                        {
                                            ID = packageNo * 14 + n,
                                            GroupID = groupID,
                                            PackageNo = packageNo,
                                            RecordIdx = n,
                                            Temperature = (float)(temperature / 10d),
                                            Humidity = (float)(humidity / 10d)
                                        });
                                        FMain.newRecordListBase.Add(new PackageRecordModel()
                                        {
                                            ID = packageNo * 14 + n,
                                            GroupID = groupID,
                                            PackageNo = packageNo,
                                            RecordIdx = n,
                                            Temperature = (float)(temperature / 10d),
                                            Humidity = (float)(humidity / 10d)
                                        });
                                        // The loop stops at the last record the device reported,
                                        // so padding in the final package is ignored: with
                                        // RecordCount 100, package 7 adds IDs 98 and 99 and stops.
                                        if (packageNo * 14 + n + 1 == baseModel.RecordCount)
                                        {
                                            break;
                                        }
                                    }
                                    dlSuccessPackageNoList.Add(packageNo);
                                }
                                // Runs for every valid E4 frame, repeated ones included.
                                CalculationAndBindTxt();
                                break;
                            }
                        case 0xE5:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the masked text and the exception message; nothing is
                // rethrown and no next command is sent.
                LoggerAdvance.AddLog("=>Computer  " + logMessage + " " + ex.Message, "Answer", "", true);
            }
        }

        /// <summary>
        /// Leaves the page unloaded after a failed or cancelled password entry and calls
        /// SetAllButtonEnabled(0).
        /// </summary>
        private void Reset4Password()
        {
            pageIsLoaded = false;
            SetAllButtonEnabled(0);
        }

        /// <summary>
        /// Shows the read configuration and starts the record download when the device holds
        /// records. With RecordCount 0 no download command is sent, so step 4 is marked done here
        /// and SetAllButtonEnabled(1) is called directly.
        /// </summary>
        private void BindConfig()
        {
            // BindCurrData and SendDownloadCommand are run through Invoke.
            Invoke(new Action(BindCurrData));
            if (baseModel.RecordCount > 0)
            {
                Invoke(new Action(SendDownloadCommand));
            }
            else
            {
                executeCommandArray[4] = downloadCommand;
                SetAllButtonEnabled(1);
            }
        }

        /// <summary>
        /// Clears the form by control name prefix after stopping timer3, then sets the fields that
        /// need a value other than empty.
        /// </summary>
        private void PageReset()
        {
            timer3.Enabled = false;
            List<Control> controls = this.GetAllControls();
            foreach (Control control in controls)
            {
                if (control.Name.StartsWith("uiMarkLabel"))
                    control.Text = "";
                if (control.Name.StartsWith("uiComboBox"))
                    ((UIComboBox)control).SelectedItem = null;
                if (control.Name.StartsWith("uiTextBox"))
                    control.Text = "";
                if (control.Name.StartsWith("uiCheckBox"))
                {
                    // uiCheckBox8 keeps its state.
                    if (control.Name != "uiCheckBox8")
                        ((UICheckBox)control).Checked = false;
                }
                if (control.Name.StartsWith("uiRadioButton"))
                    ((UIRadioButton)control).Checked = false;
                if (control.Name.StartsWith("uiLabel"))
                {
                    // The digits after the seven-character prefix "uiLabel" are parsed as the
                    // label number, so every control whose name starts with that prefix must end
                    // in digits or int.Parse throws. Only labels 61 to 66 and 68 to 85 are
                    // cleared.
                    int labelNo = int.Parse(control.Name.Substring(7));
                    if (labelNo > 67 && labelNo < 86)
                        control.Text = "";
                    if (labelNo > 60 && labelNo < 67)
                        control.Text = "";
                }
            }
            uiComboBox1.SelectedItem = null;
            uiComboBox2.SelectedItem = null;
            uiComboBox3.SelectedItem = null;
            uiComboBox14.SelectedItem = null;
            uiComboBox11.SelectedItem = null;
            uiComboBox17.SelectedItem = null;
            uiComboBox18.SelectedItem = null;
            uiComboBox10.SelectedItem = null;
            uiComboBox15.SelectedItem = null;
            uiComboBox16.SelectedItem = null;
            uiDatetimePicker1.Text = "";
            uiDatetimePicker2.Text = "";
            uiRichTextBox1.Text = "";
            // Labels 6 and 60 show N/A and the battery shows 100 rather than blank.
            uiLabel6.Text = "N/A";
            uiLabel86.Text = "";
            uiBattery1.Power = 100;
            uiLabel60.Text = "N/A";
        }

        /// <summary>
        /// Drops all state of the current session, namely the group ID parts, both models, alarms,
        /// passwords, the trip description, the record lists and the list of received packages, so
        /// a later read and download start from nothing. Models and lists are replaced with new
        /// objects rather than cleared.
        /// </summary>
        private void ParametersReset()
        {
            groupRecordCount = 0;
            packageCount = 0d;
            startDateTime = DateTime.Now;
            secondInterval = 0;
            groupID = 0L;
            groupIDHead = "";
            groupIDTail = "";
            baseEnableModel = new BaseEnableModel();
            baseModel = new BaseModel();
            WarningSetList = new List<AlarmConfig>();
            SoftPasswordSet = null;
            DocuPasswordSet = null;
            tripDescription = string.Empty;
            FMain.newGroup = new RecordGroup();
            FMain.newRecordList = new List<PackageRecordModel>();
            FMain.newRecordListBase = new List<PackageRecordModel>();
            dlSuccessPackageNoList = new List<int>();
            newRecordIsSave = false;
        }

        /// <summary>
        /// Turns one raw input report into hex text and hands it to ResultHandleAction on the UI
        /// thread, dropping the first byte, the report ID.
        /// </summary>
        private void device_dataReceived(byte[] message)
        {
            string hexText = string.Empty;
            string hexByte = string.Empty;
            byte[] payload = new byte[128];
            int count = message.Length - 1;
            //去掉第一个字节(报告ID)
            Array.Copy(message, 1, payload, 0, message.Length - 1);
            // Each byte becomes two uppercase hex digits, so 0x0A gives "a", padded to "0a", then
            // "0A". The copy target holds 128 bytes, so a message longer than 129 bytes makes
            // Array.Copy throw.
            for (int n = 0; n < count; n++)
            {
                hexByte = Convert.ToString(payload[n], 16);
                hexByte = hexByte.PadLeft(2, '0');
                hexText += hexByte.ToUpper();
            }
            Action<string> handler = new Action<string>(ResultHandleAction);
            // Invoke waits until the UI thread has handled the reply.
            Invoke(handler, new object[] { hexText.Trim() });
        }

        /// <summary>
        /// Starts the write chain: the device must be connected, CheckData must return "right"
        /// (anything else is shown as the warning), and the user must confirm msg24 before
        /// SaveBaseData sends D1.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            if (FMain.deviceConnected)
            {
                string checkResult = CheckData();
                if (checkResult != "right")
                {
                    UIMessageBox.ShowWarning(checkResult, false, false);
                }
                else
                {
                    uiRichTextBox2.Text = "";
                    if (UIMessageDialog.ShowMessageDialog(GetTips("msg24"), UILocalize.InfoTitle, true, Style, false, false))
                    {
                        SaveBaseData();
                    }
                }
            }
            else
            {
                UIMessageBox.ShowWarning(GetTips("msg14"), false, false);
            }
        }

        /// <summary>
        /// Builds and sends the D1 base parameter frame from the form. Its data is 41 bytes, 0x29,
        /// laid out so that each field sits at the frame offset E1 reads it from.
        /// </summary>
        private void SaveBaseData()
        {
            string head = "AA";
            string command = "D1";
            string length = "";
            string checkSum = "";
            string tail = "EE";
            string fullCommand = "";
            int sum = 0;
            string deviceNoReserved = "FFFFFFFFFFFF";

            //工作天数
            int workDays = int.Parse(uiTextBox11.Text.Trim());
            // Work days outside 1 to 400 are sent as 0190, which is 400 days, as a 2-byte
            // big-endian value. The checksum adds the bytes that are sent.
            string workDaysHex = (workDays <= 400 && workDays >= 1) ? workDays.ToString("X").PadLeft(4, '0') : "0190";
            // For the checksum, 30 days is sent as 00 1E while GetBytes holds 1E at index 0 and 00
            // at index 1 on a little-endian machine.
            byte[] workDaysBytes = BitConverter.GetBytes(Convert.ToInt32(workDaysHex, 16));
            string recordCountReserved = "FFFFFFFF";

            //记录间隔
            int interval = 0;
            // Without seconds the interval is the first box times 60 plus the second, so 1 and 30
            // give 90, sent as 00 5A. With seconds it is the total seconds divided by 10 with
            // truncation: 0, 1 and 25 give 85, then 8.
            if (baseEnableModel.SecondEnable == 0)
                interval = Convert.ToInt32(uiComboBox11.SelectedValue) * 60 + Convert.ToInt32(uiComboBox15.SelectedValue);
            else
                interval = (Convert.ToInt32(uiComboBox11.SelectedValue) * 3600 + Convert.ToInt32(uiComboBox15.SelectedValue) * 60 + Convert.ToInt32(uiComboBox16.SelectedValue)) / 10;
            // Only the low two bytes are sent, high byte first, by taking index 1 then index 0.
            byte[] intervalBytes = BitConverter.GetBytes(interval);

            //时区
            string timeZone = uiComboBox2.SelectedValue.ToString();
            DateTime utcNow = DateTime.UtcNow;
            // The time zone is a two-digit hex string sent as one byte and also used to compute
            // the device's local time for the clock and the delay below.
            int timeZoneValue = Convert.ToByte(timeZone, 16);
            float zoneHours = GetHoursByTimeZone(timeZoneValue);
            DateTime localNow = utcNow.AddHours(zoneHours);

            //启动延时
            byte[] delayBytes = new byte[2];
            int delay = 0;
            // Start-up type 4 turns the chosen start time into a delay in minutes from now in the
            // selected zone. The picker text has no seconds, so ":00" is appended before parsing
            // with currDateFormat.
            if (uiComboBox10.SelectedValue.ToString() == "4")
            {
                string startText = uiDatetimePicker2.Text + ":00";
                DateTime startTime = DateTime.ParseExact(startText, currDateFormat, null);
                TimeSpan span = startTime - localNow;
                if (span.TotalDays > 30d)
                {
                    // More than 30 days is capped at 43200 minutes, which is 30 × 24 × 60.
                    delay = 43200;
                }
                else
                {
                    // Whole minutes, rounded up from 30 seconds: a span of 2 hours 10 minutes 45
                    // seconds gives 130 + 1 = 131.
                    int minutes = span.Days * 24 * 60 + span.Hours * 60 + span.Minutes;
                    int roundUp = span.Seconds < 30 ? 0 : 1;
                    delay = minutes + roundUp;
                }
            }
            else
            {
                // Other start-up types take the delay as the first box times 60 plus the second.
                delay = Convert.ToInt32(uiComboBox17.SelectedValue) * 60 + Convert.ToInt32(uiComboBox18.SelectedValue);
            }
            byte[] delayValue = BitConverter.GetBytes(delay);
            // The low two bytes are swapped into high-then-low order for sending.
            delayBytes[0] = delayValue[1];
            delayBytes[1] = delayValue[0];

            //温度报警上下限
            string alarmSign = "01";
            string alarmHigh = "FF";
            string alarmLow = "FF";
            // Only record type 0 alarms set the base temperature limits. GetCurrWarningSet numbers
            // the rows 1–6: 1–3 are upper and 4–6 are lower.
            List<AlarmConfigBase> temperatureAlarms = GetCurrWarningSet().FindAll(w => w.RecordType == 0);
            if (temperatureAlarms.Count > 0)
            {
                // The tightest limits are used, the lowest upper threshold and the highest lower
                // one. Upper limits 30 and 40 with lower limits -5 and -10 give 30 and -5,
                // alarmSign "01", high "1E" and low "05", which E1 decodes back to 30 and -5.
                List<AlarmConfigBase> upperAlarms = temperatureAlarms.FindAll(h => h.Index < 4).OrderBy(h => h.ThresholdValue).ToList();
                List<AlarmConfigBase> lowerAlarms = temperatureAlarms.FindAll(l => l.Index > 3).OrderByDescending(l => l.ThresholdValue).ToList();
                if (upperAlarms.Count > 0 && lowerAlarms.Count > 0)
                {
                    AlarmConfigBase upper = upperAlarms[0];
                    AlarmConfigBase lower = lowerAlarms[0];
                    // An upper limit below zero with a lower one at or above zero matches no
                    // branch and keeps "01".
                    if (upper.ThresholdValue >= 0 && lower.ThresholdValue >= 0)
                        alarmSign = "00";
                    else if (upper.ThresholdValue >= 0 && lower.ThresholdValue < 0)
                        alarmSign = "01";
                    else if (upper.ThresholdValue < 0 && lower.ThresholdValue < 0)
                        alarmSign = "03";
                    alarmHigh = Math.Abs(upper.ThresholdValue).ToString("X2");
                    alarmLow = Math.Abs(lower.ThresholdValue).ToString("X2");
                }
                else if (upperAlarms.Count > 0 && lowerAlarms.Count == 0)
                {
                    AlarmConfigBase upper = upperAlarms[0];
                    if (upper.ThresholdValue >= 0)
                        alarmSign = "01";
                    else
                        alarmSign = "03";
                    alarmHigh = Math.Abs(upper.ThresholdValue).ToString("X2");
                }
                else if (upperAlarms.Count == 0 && lowerAlarms.Count > 0)
                {
                    AlarmConfigBase lower = lowerAlarms[0];
                    // A lower limit of exactly zero matches no branch and keeps "01".
                    if (lower.ThresholdValue > 0)
                        alarmSign = "00";
                    else if (lower.ThresholdValue < 0)
                        alarmSign = "01";
                    alarmLow = Math.Abs(lower.ThresholdValue).ToString("X2");
                }
            }

            string shutdownType = uiCheckBox7.Checked ? "01" : "02";
            string temperatureUnit = uiRadioButton7.Checked ? "00" : "01";
            string timeFormat = uiComboBox1.SelectedValue.ToString().PadLeft(2, '0');
            string reportFormat = uiComboBox3.SelectedValue.ToString().PadLeft(2, '0');
            string language = uiRadioButton9.Checked ? "00" : "01";
            string languageReserved = "FFFF";
            string startUpType = uiComboBox10.SelectedValue.ToString().PadLeft(2, '0');
            string tempReport = uiRadioButton6.Checked ? "00" : "01";
            string pauseFunction = uiRadioButton1.Checked ? "01" : "00";
            string repeatUse = uiRadioButton3.Checked ? "01" : "00";
            // With no sensor chosen, type 01 is sent.
            string sensorType = uiComboBox14.SelectedItem == null ? "01" : uiComboBox14.SelectedValue.ToString().PadLeft(2, '0');
            string collectionType = baseModel.CollectionType.ToString().PadLeft(2, '0');
            // The collection type read from the device is kept unless an external sensor is
            // enabled and chosen, or ExternalSensorEnable is 17, either of which forces "02".
            if ((baseEnableModel.ExternalSensorEnable == 1 && sensorType == "02") || baseEnableModel.ExternalSensorEnable == 17)
                collectionType = "02";
            string powerReserved = "FF";

            //设备时间
            string year = (localNow.Year % 100).ToString("X2");
            // Clock fields are sent as binary values, so hour 15 is "0F"; E1 prints the same bytes
            // back in decimal.
            string month = localNow.Month.ToString("X2");
            string day = localNow.Day.ToString("X2");
            string hour = localNow.Hour.ToString("X2");
            string minute = localNow.Minute.ToString("X2");
            string second = localNow.Second.ToString("X2");

            // Data offsets plus 3 give the E1 read offsets: work days 9–10, reserved record count
            // 11–14, interval 15–16, delay 17–18, time zone 19, sign and limits 20–22, flags
            // 23–28, reserved 29–30, flags 31–35, reserved power 36, clock 37–42 and a final FF at
            // 43.
            string data = deviceNoReserved + workDaysHex + recordCountReserved
                + intervalBytes[1].ToString("X2") + intervalBytes[0].ToString("X2")
                + delayBytes[0].ToString("X2") + delayBytes[1].ToString("X2")
                + timeZone + alarmSign + alarmHigh + alarmLow
                + shutdownType + temperatureUnit + collectionType + timeFormat + reportFormat + language + languageReserved
                + startUpType + tempReport + pauseFunction + repeatUse + sensorType + powerReserved
                + year + month + day + hour + minute + second + "FF";

            length = (data.Length / 2).ToString("X2");
            // The checksum is summed field by field, not from the data string, so every field
            // added to data needs a matching term here. Reserved FF bytes count as 0xFF times
            // their number: six, four, two, one and the final one. Only the low byte is kept.
            sum = Convert.ToByte(head, 16) + Convert.ToByte(command, 16) + Convert.ToByte(length, 16)
                + 0xFF * 6 + workDaysBytes[1] + workDaysBytes[0] + 0xFF * 4
                + intervalBytes[1] + intervalBytes[0] + delayBytes[0] + delayBytes[1]
                + Convert.ToByte(timeZone, 16) + Convert.ToByte(alarmSign, 16) + Convert.ToByte(alarmHigh, 16) + Convert.ToByte(alarmLow, 16)
                + Convert.ToByte(shutdownType, 16) + Convert.ToByte(temperatureUnit, 16) + Convert.ToByte(collectionType, 16)
                + Convert.ToByte(timeFormat, 16) + Convert.ToByte(reportFormat, 16) + Convert.ToByte(language, 16) + 0xFF * 2
                + Convert.ToByte(startUpType, 16) + Convert.ToByte(tempReport, 16) + Convert.ToByte(pauseFunction, 16) + Convert.ToByte(repeatUse, 16)
                + Convert.ToByte(sensorType, 16) + 0xFF
                + Convert.ToByte(year, 16) + Convert.ToByte(month, 16) + Convert.ToByte(day, 16)
                + Convert.ToByte(hour, 16) + Convert.ToByte(minute, 16) + Convert.ToByte(second, 16) + 0xFF;
            checkSum = (sum & 0xFF).ToString("X2");
            fullCommand = head + command + length + data + checkSum + tail;
            WriteLog("=>设备  " + fullCommand);
            byte[] commandBytes = StringHelper.strToHexBytes(fullCommand);
            device.write(commandBytes);
        }

        /// <summary>
        /// Builds and sends the D2 frame holding up to six alarm sets and the two passwords. The 46
        /// data bytes are prefilled with FF, so unused sets and empty passwords stay FF.
        /// </summary>
        private void SaveWarningData()
        {
            string head = "AA";
            string command = "D2";
            string length = "";
            string checkSum = "";
            string tail = "EE";
            string fullCommand = string.Empty;
            int sum = 0;
            int dataLength = 46;
            byte[] data = new byte[dataLength];
            for (int n = 0; n < data.Length; n++)
                data[n] = 0xFF;

            byte[][] alarmSets = new byte[][]
            {
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF },
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF },
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF },
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF },
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF },
                new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }
            };

            //上限报警
            if (uiCheckBox3.Checked)
            {
                // Upper sets cascade: the second is read only when the first is checked, the third
                // only when the second is. Upper sets use flag 1 or 3 and lower sets 0 or 2, which
                // E2 decodes by odd flag and by flag below 2.
                byte[] alarmSet = GetAWarningSet(uiComboBox6.SelectedValue.ToString(), uiTextBox17.Text.Trim(), uiRadioButton16.Checked ? 1 : 3, uiTextBox24.Text.Trim(), uiTextBox23.Text.Trim());
                Array.Copy(alarmSet, 0, alarmSets[0], 0, 5);
                if (uiCheckBox2.Checked)
                {
                    alarmSet = GetAWarningSet(uiComboBox5.SelectedValue.ToString(), uiTextBox8.Text.Trim(), uiRadioButton14.Checked ? 1 : 3, uiTextBox22.Text.Trim(), uiTextBox21.Text.Trim());
                    Array.Copy(alarmSet, 0, alarmSets[1], 0, 5);
                    if (uiCheckBox1.Checked)
                    {
                        alarmSet = GetAWarningSet(uiComboBox4.SelectedValue.ToString(), uiTextBox14.Text.Trim(), uiRadioButton11.Checked ? 1 : 3, uiTextBox15.Text.Trim(), uiTextBox16.Text.Trim());
                        Array.Copy(alarmSet, 0, alarmSets[2], 0, 5);
                    }
                }
            }

            //下限报警
            if (uiCheckBox4.Checked)
            {
                // Lower sets cascade the same way into slots 3 to 5.
                byte[] alarmSet = GetAWarningSet(uiComboBox7.SelectedValue.ToString(), uiTextBox18.Text.Trim(), uiRadioButton18.Checked ? 0 : 2, uiTextBox26.Text.Trim(), uiTextBox25.Text.Trim());
                Array.Copy(alarmSet, 0, alarmSets[3], 0, 5);
                if (uiCheckBox5.Checked)
                {
                    alarmSet = GetAWarningSet(uiComboBox8.SelectedValue.ToString(), uiTextBox19.Text.Trim(), uiRadioButton20.Checked ? 0 : 2, uiTextBox28.Text.Trim(), uiTextBox27.Text.Trim());
                    Array.Copy(alarmSet, 0, alarmSets[4], 0, 5);
                    if (uiCheckBox6.Checked)
                    {
                        alarmSet = GetAWarningSet(uiComboBox9.SelectedValue.ToString(), uiTextBox20.Text.Trim(), uiRadioButton22.Checked ? 0 : 2, uiTextBox30.Text.Trim(), uiTextBox29.Text.Trim());
                        Array.Copy(alarmSet, 0, alarmSets[5], 0, 5);
                    }
                }
            }

            //有效的报警设置依次排列
            int offset = 0;
            // Enabled sets are packed to the front in slot order with gaps removed: with only the
            // first upper and first lower set, they fill data 0–4 and 5–9 and bytes 10–29 stay FF.
            // A set whose first byte is FF counts as unused.
            for (int n = 0; n < 6; n++)
            {
                if (alarmSets[n][0] != 0xFF)
                {
                    Array.Copy(alarmSets[n], 0, data, offset, 5);
                    offset += 5;
                }
            }

            //软件密码
            data[30] = 1;
            // The software password block at data 30–37 is marker 1, the byte length, then six
            // bytes zero-padded. The password must encode to at most six bytes or Array.Copy
            // throws; with no password, the length and bytes stay FF.
            if (!string.IsNullOrEmpty(uiTextBox7.Text.Trim()))
            {
                byte[] passwordBytes = Encoding.Default.GetBytes(uiTextBox7.Text.Trim());
                byte[] passwordBuffer = new byte[6];
                Array.Copy(passwordBytes, 0, passwordBuffer, 0, passwordBytes.Length);
                data[31] = Convert.ToByte(passwordBytes.Length);
                Array.Copy(passwordBuffer, 0, data, 32, 6);
            }

            //文档密码
            data[38] = 2;
            // The document password block at data 38–45 uses marker 2 with the same layout.
            if (!string.IsNullOrEmpty(uiTextBox3.Text.Trim()))
            {
                byte[] passwordBytes = Encoding.Default.GetBytes(uiTextBox3.Text.Trim());
                byte[] passwordBuffer = new byte[6];
                Array.Copy(passwordBytes, 0, passwordBuffer, 0, passwordBytes.Length);
                data[39] = Convert.ToByte(passwordBytes.Length);
                Array.Copy(passwordBuffer, 0, data, 40, 6);
            }

            // 46 data bytes give length 2E.
            length = dataLength.ToString("X2");
            fullCommand = head + command + length;
            string logCommand = fullCommand;
            sum = Convert.ToByte(head, 16) + Convert.ToByte(command, 16) + Convert.ToByte(length, 16);
            for (int n = 0; n < dataLength; n++)
            {
                sum += data[n];
                fullCommand += data[n].ToString("X2");
                // The log copy hides data 32–37 and 40–45, the password bytes, while markers and
                // lengths stay visible.
                logCommand += (n >= 32 && n < 38) || n >= 40 ? "**" : data[n].ToString("X2");
            }
            checkSum = (sum & 0xFF).ToString("X2");
            fullCommand = fullCommand + checkSum + tail;
            logCommand = logCommand + checkSum + tail;
            WriteLog("=>设备  " + logCommand);
            byte[] commandBytes = StringHelper.strToHexBytes(fullCommand);
            device.write(commandBytes);
        }
    }
}
