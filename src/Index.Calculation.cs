/*
 * Once every expected data package has arrived, this code turns the collected records into one
 * saved record group. It trims the shared record list to the device's record count and derives the
 * start, end and duration. It computes temperature and humidity statistics, including the mean
 * kinetic temperature, and converts them to the chosen unit. It then checks the readings against
 * the configured thresholds and the six over-limit settings, fills the page labels, and writes the
 * group, its alarm configs and its serialized records to SQLite. State is shared through the
 * static FMain fields (newGroup, newRecordList, alarmConfigList) and through this page's fields
 * and controls.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DBHelper;
using Models;
using Common;
using Sunny.UI.Demo.App_Code;

namespace Sunny.UI.Demo
{
    public partial class Index : UIPage
    {
        #region 记录计算

        /// <summary>
        /// Does nothing until the package guard passes. The later steps rely on each other's order:
        /// newRecordList is serialized before its temperatures are converted in place, and the
        /// threshold checks run after that conversion. The summary is built in FMain.newGroup and
        /// saved at the end, and SetAllButtonEnabled(1) runs whether or not the save succeeded.
        /// </summary>
        private void CalculationAndBindTxt()
        {
            // Runs only when at least one package was expected and the success list holds the same
            // count. With packageCount 0, or with packages still outstanding, the method returns
            // without touching any state.
            if (packageCount > 0 && packageCount == dlSuccessPackageNoList.Count)
            {
                // These timers are stopped before the long synchronous work so they do not fire
                // during it. timer2 is stopped separately at the very end.
                this.timer5.Enabled = false;
                this.timer4.Enabled = false;
                RecordSaveModel recordSave = new RecordSaveModel();
                LoggerAdvance.AddLog("Start", "Log", "", true);
                // Drops surplus entries from the tail so the list holds at most RecordCount items.
                // For example, 1005 entries with RecordCount 1000 gives removeCount 5, so
                // RemoveRange(1000, 5) removes the last five.
                if (FMain.newRecordList.Count > baseModel.RecordCount)
                {
                    int removeCount = FMain.newRecordList.Count - baseModel.RecordCount;
                    FMain.newRecordList.RemoveRange(FMain.newRecordList.Count - removeCount, removeCount);
                }

                //计算开始时间、结束时间、记录时长
                var start = DateTime.ParseExact(
                    baseModel.StartTime, FMain.standardDateTimeFormat.Replace("yyyy", "yy"), null);
                // start is parsed with the standard format after its four-digit year is shortened
                // to two digits. This parse sits outside any try, so a StartTime that does not
                // match throws out of the method. The end is the time of the last sample: 100
                // records at a 60 s interval give 99 × 60 = 5940 s after start.
                var end = start.AddSeconds((baseModel.RecordCount - 1) * secondInterval);

                // This uses the same (RecordCount - 1) × interval span as the end time, so
                // RecordPeriods below equals end minus start in seconds.
                TimeSpan recordTimeSpan =
                    TimeSpan.FromSeconds((baseModel.RecordCount - 1) * secondInterval);
                // The group row is filled from the device settings. RecordCount here comes from
                // groupRecordCount, not from baseModel.RecordCount, which was used only for
                // trimming and timing.
                FMain.newGroup.GroupID = groupID;
                FMain.newGroup.DeviceType = baseEnableModel.DeviceType;
                FMain.newGroup.DeviceNo = baseModel.DeviceNo;
                FMain.newGroup.CreateTime = DateTime.Now;
                FMain.newGroup.SensorType = baseModel.SensorType;
                FMain.newGroup.CollectionType = baseModel.CollectionType;
                FMain.newGroup.StartUpMode = baseModel.StartUpType;
                FMain.newGroup.ShutDownMode = baseModel.DeviceState;
                FMain.newGroup.RecordInterval = secondInterval;
                FMain.newGroup.StartUpDelayed = baseModel.Delayed;
                FMain.newGroup.RepeatStartUp = baseModel.RepeatUse;
                FMain.newGroup.TimeZone = baseModel.TimeZone;
                FMain.newGroup.TripDes = tripDescription.Trim('\0');
                FMain.newGroup.TemperatureUnit = baseModel.TemperatureUnit;
                FMain.newGroup.StartTime = start;
                FMain.newGroup.EndTime = end;
                FMain.newGroup.RecordCount = groupRecordCount;
                FMain.newGroup.RecordPeriods = recordTimeSpan.TotalSeconds;
                FMain.newGroup.DateTimeFormat = baseModel.TimeFormat;
                FMain.newGroup.SecondEnable = baseEnableModel.SecondEnable;
                FMain.newGroup.UsageCounter = baseEnableModel.UseTimes;
                FMain.newGroup.Mark = string.Join(",", baseEnableModel.Mark);
                // DeviceState 0xFC or 0x2 yields DocumentMode 1; any other state yields 2.
                FMain.newGroup.DocumentMode = (baseModel.DeviceState == 0xFC || baseModel.DeviceState == 0x2)
                        ? 1
                        : 2;
                try
                {

                    // Each record becomes "ID temperature humidity" with one decimal, and the
                    // records are joined by '$' in ID order. For example, ID 3 with 25.04 and 60
                    // gives "3 25.0 60.0". This runs before the in-place unit conversion further
                    // down, so the stored strings keep the values as read.
                    var list = FMain.newRecordList.OrderBy(r => r.ID).ToList();
                    string[] recordStr = new string[list.Count];
                    for (int i = 0; i < list.Count; i++)
                    {
                        PackageRecordModel ar = list[i];
                        recordStr[i] = $"{ar.ID} {ar.Temperature.ToString("f1")} {ar.Humidity.ToString("f1")}";
                    }
                    recordSave = new RecordSaveModel()
                    {
                        GroupID = groupID,
                        Records = string.Join("$", recordStr)
                    };
                }
                catch (Exception exception)
                {
                    // On failure recordSave keeps the empty instance created at the top. That
                    // instance is still inserted in the save block below.
                    LoggerAdvance.AddLog("Save Record Exception " + exception.Message, "Log");
                }
                //温度
                var tempRecordList = FMain.newRecordList.Where(record =>
                    record.Temperature != pauseVal && record.Temperature != wrongVal &&
                    record.Temperature != nullVal).OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx)
                    .ToList();

                // The temperature list just above keeps only readings that are not pauseVal,
                // wrongVal or nullVal, ordered by package then index within the package. humiRec
                // is declared out here so the humidity threshold scan further down can reuse it.
                // It stays empty when CollectionType is 0.
                List<PackageRecordModel> humiRec = new List<PackageRecordModel>();
                // With no usable temperature, every statistic, label and alarm step is skipped,
                // and the else branch saves WarningSetList as the alarm configs.
                if (tempRecordList.Count > 0)
                {
                    //记录最大值最小值平均值
                    var tempRecordMax = tempRecordList.Max(r => r.Temperature);
                    var tempRecordMin = tempRecordList.Min(r => r.Temperature);
                    var tempRecordAvg = tempRecordList.Average(r => r.Temperature);

                    // Q accumulates exp(-10000 / (T + 273.1)) per reading. This is the mean
                    // kinetic temperature formula, which weights higher readings more than the
                    // plain average does.
                    var Q = 0.0;
                    var n = tempRecordList.Count;
                    foreach (PackageRecordModel rd in tempRecordList)
                    {
                        Q = Q + Math.Exp(-10000 / (rd.Temperature + 273.1));
                    }

                    // This inverts the averaged exponential back to a temperature. If every
                    // reading is 25, Q / n is exp(-10000 / 298.1), its log is -10000 / 298.1, and
                    // -10000 divided by that gives 298.1, minus 273.1 gives 25.
                    var tempKinticAvg = (float)(-10000 / Math.Log(Q / n) - 273.1);

                    //温度
                    FMain.newGroup.MaxTemperature = tempRecordMax;
                    FMain.newGroup.MinTemperature = tempRecordMin;
                    FMain.newGroup.AvgTemperature = tempRecordAvg;
                    FMain.newGroup.AvgKinticTemperature = tempKinticAvg;

                    //湿度
                    var humiRecordMax = 0f;
                    var humiRecordMin = 0f;
                    var humiRecordAvg = 0f;

                    // Humidity statistics are computed only when CollectionType is above 0 and at
                    // least one valid humidity exists; otherwise all three are stored as 0. Values
                    // equal to pauseVal, wrongVal or nullVal are excluded, as for temperature.
                    if (FMain.newGroup.CollectionType > 0)
                    {
                        humiRec = FMain.newRecordList.Where(record =>
                               record.Humidity != pauseVal && record.Humidity != wrongVal &&
                               record.Humidity != nullVal).OrderBy(record => record.PackageNo).ThenBy(record => record.RecordIdx)
                                .ToList();

                        if (humiRec.Count > 0)
                        {
                            humiRecordMax = humiRec.Max(r => r.Humidity);
                            humiRecordMin = humiRec.Min(r => r.Humidity);
                            humiRecordAvg = humiRec.Average(r => r.Humidity);
                        }
                    }
                    FMain.newGroup.MaxHumidity = humiRecordMax;
                    FMain.newGroup.MinHumidity = humiRecordMin;
                    FMain.newGroup.AvgHumidity = humiRecordAvg;

                    //温度单位
                    if (baseModel.TemperatureUnit == 1)
                    {
                        // In unit 1 each statistic is first formatted with GetStrValue and parsed
                        // back before C2F. The converted value therefore starts from the formatted
                        // figure rather than the raw float.
                        FMain.newGroup.MaxTemperature =
                            (StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempRecordMax))));
                        FMain.newGroup.MinTemperature =
                            (StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempRecordMin))));
                        FMain.newGroup.AvgTemperature =
                            (StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempRecordAvg))));
                        FMain.newGroup.AvgKinticTemperature =
                            (StringHelper.C2F(float.Parse(StringHelper.GetStrValue(tempKinticAvg))));
                    }
                    // The unit suffix is the caption of whichever radio button matches the unit,
                    // so it follows the UI language.
                    string tempUnit = baseModel.TemperatureUnit == 0
                        ? uiRadioButton7.Text
                        : uiRadioButton8.Text;

                    // The day part appears only when nonzero, and seconds are dropped. For
                    // example, 5940 s shows "1H 39M " and 93780 s shows "1D 2H 3M ".
                    uiMarkLabel19.Text =
                        (recordTimeSpan.Days > 0 ? recordTimeSpan.Days.ToString() + "D " : "")
                        + recordTimeSpan.Hours.ToString() + "H "
                        + recordTimeSpan.Minutes.ToString() + "M ";
                    uiMarkLabel22.Text =
                        StringHelper.GetStrValue(FMain.newGroup.MaxTemperature) + tempUnit;
                    uiMarkLabel23.Text =
                        StringHelper.GetStrValue(FMain.newGroup.MinTemperature) + tempUnit;
                    uiMarkLabel24.Text =
                        StringHelper.GetStrValue(FMain.newGroup.AvgTemperature) + tempUnit;
                    uiMarkLabel25.Text =
                        StringHelper.GetStrValue(FMain.newGroup.AvgKinticTemperature) + tempUnit;

                    if (FMain.newGroup.CollectionType > 0)
                    {
                        // The humidity labels are written only for devices that collect humidity;
                        // otherwise they keep their previous text.
                        uiMarkLabel3.Text = StringHelper.GetStrValue(FMain.newGroup.MaxHumidity) + "%";
                        uiMarkLabel2.Text = StringHelper.GetStrValue(FMain.newGroup.MinHumidity) + "%";
                        uiMarkLabel4.Text = StringHelper.GetStrValue(FMain.newGroup.AvgHumidity) + "%";
                    }
                    uiMarkLabel20.Text = start.ToString(currDateFormat);
                    uiMarkLabel21.Text = end.ToString(currDateFormat);

                    //温度单位
                    if (baseModel.TemperatureUnit == 1)
                    {
                        // The list holds class instances (the indexer assignment requires it), so
                        // tempRecordList refers to the same objects. After this loop the threshold
                        // scans below compare values in the converted unit, matching the converted
                        // group statistics. pauseVal and wrongVal entries are left unchanged.
                        for (int i = 0; i < FMain.newRecordList.Count; i++)
                        {
                            float itemTemp = FMain.newRecordList[i].Temperature;
                            if (itemTemp != pauseVal && itemTemp != wrongVal)
                                FMain.newRecordList[i].Temperature = StringHelper.C2F(itemTemp);
                        }
                    }
                    LoggerAdvance.AddLog("Calculation Complete", "Log");
                    //报警
                    uiMarkLabel6.Text = "";
                    uiMarkLabel26.Text = "";
                    // A threshold stays 0 when no setting of that kind exists. The flag then stops
                    // it from being used.
                    var thVal = 0;
                    var tlVal = 0;
                    var hhVal = 0;
                    var hlVal = 0;
                    int flag = -2;
                    List<PackageRecordModel> thList = new List<PackageRecordModel>();
                    var thWarnSet =
                    WarningSetList.FindAll(
                        ws => ws.IsHeighAlarm == 1 && ws.RecordType == 0);
                    // Among high temperature thresholds the smallest is taken, so the strictest
                    // limit applies. For example, highs of 30 and 25 give thVal 25.
                    if (thWarnSet.Count > 0)
                        thVal = thWarnSet.OrderBy(th => th.ThresholdValue)
                            .FirstOrDefault()
                            .ThresholdValue;
                    var tlWarnSet = WarningSetList.FindAll(
                            ws => ws.IsHeighAlarm == 0 && ws.RecordType == 0);
                    // Among low temperature thresholds the largest is taken. For example, lows of
                    // 2 and 8 give tlVal 8.
                    if (tlWarnSet.Count > 0)
                        tlVal = tlWarnSet.OrderBy(th => th.ThresholdValue)
                            .LastOrDefault()
                            .ThresholdValue;

                    // The flag records which limits exist: 0 for both, 1 for high only, -1 for low
                    // only, and -2 (left from its initial value) for none. With -2 thList stays
                    // empty and every check reports normal.
                    if (thWarnSet.Count > 0 && tlWarnSet.Count > 0)
                    {
                        thList = tempRecordList.FindAll(r => r.Temperature > thVal || r.Temperature < tlVal).OrderBy(r => r.ID).ToList();
                        flag = 0;
                    }
                    else if (thWarnSet.Count > 0 && tlWarnSet.Count == 0)
                    {
                        thList = tempRecordList.FindAll(r => r.Temperature > thVal).OrderBy(r => r.ID).ToList();
                        flag = 1;
                    }
                    else if (thWarnSet.Count == 0 && tlWarnSet.Count > 0)
                    {
                        thList = tempRecordList.FindAll(r => r.Temperature < tlVal).OrderBy(r => r.ID).ToList();
                        flag = -1;
                    }

                    // Each statistic is marked 0 when it is outside the active limits and 1
                    // otherwise. Limits are strict, so a maximum exactly at thVal is normal.
                    FMain.newGroup.MaxTempIsNormal = CheckValueIsNormal(FMain.newGroup.MaxTemperature, thVal, tlVal, flag);
                    FMain.newGroup.MinTempIsNormal = CheckValueIsNormal(FMain.newGroup.MinTemperature, thVal, tlVal, flag);
                    FMain.newGroup.AvgTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgTemperature, thVal, tlVal, flag);
                    FMain.newGroup.AvgKTempIsNormal = CheckValueIsNormal(FMain.newGroup.AvgKinticTemperature, thVal, tlVal, flag);


                    if (thList.Count > 0)
                    {
                        // thList is sorted by ID, so its first entry is the earliest out-of-limit
                        // reading. Its time is start plus ID × interval; for example, ID 10 at 60
                        // s is start + 600 s.
                        uiMarkLabel26.Text = start.AddSeconds(thList[0].ID * secondInterval).ToString(currDateFormat);
                        FMain.newGroup.TempFirstOverLimit = thList[0].ID;
                    }
                    else
                    {
                        uiMarkLabel26.Text = "";
                    }

                    if (FMain.newGroup.CollectionType > 0)
                    {
                        // The flag is reset so the temperature result cannot carry into the
                        // humidity checks. The humidity limits use the same smallest-high and
                        // largest-low choice.
                        flag = -2;
                        List<PackageRecordModel> hsList = new List<PackageRecordModel>();
                        var humiWarnSet = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == 1);
                        if (humiWarnSet.Count > 0)
                            hhVal = humiWarnSet.OrderBy(th => th.ThresholdValue)
                                .FirstOrDefault()
                                .ThresholdValue;

                        var humiLmWarnSet = WarningSetList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == 1);
                        if (humiLmWarnSet.Count > 0)
                            hlVal = humiLmWarnSet.OrderBy(th => th.ThresholdValue)
                                .LastOrDefault()
                                .ThresholdValue;

                        if (humiWarnSet.Count > 0 && humiLmWarnSet.Count > 0)
                        {
                            // Humidity limits are exclusive too: a reading equal to a threshold is
                            // not over the limit.
                            hsList = humiRec.FindAll(r => r.Humidity > hhVal || r.Humidity < hlVal).OrderBy(r => r.ID).ToList();
                            flag = 0;
                        }
                        else if (humiWarnSet.Count > 0 && humiLmWarnSet.Count == 0)
                        {
                            hsList = humiRec.FindAll(r => r.Humidity > hhVal).OrderBy(r => r.ID).ToList();
                            flag = 1;
                        }
                        else if (humiWarnSet.Count == 0 && humiLmWarnSet.Count > 0)
                        {
                            hsList = humiRec.FindAll(r => r.Humidity < hlVal).OrderBy(r => r.ID).ToList();
                            flag = -1;
                        }

                        FMain.newGroup.MaxHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MaxHumidity, hhVal, hlVal, flag);
                        FMain.newGroup.MinHumiIsNormal = CheckValueIsNormal(FMain.newGroup.MinHumidity, hhVal, hlVal, flag);
                        FMain.newGroup.AvgHumiIsNormal = CheckValueIsNormal(FMain.newGroup.AvgHumidity, hhVal, hlVal, flag);

                        if (hsList.Count > 0)
                        {
                            uiMarkLabel6.Text = start.AddSeconds(hsList[0].ID * secondInterval).ToString(currDateFormat);
                            FMain.newGroup.HumiFirstOverLimit = hsList[0].ID;
                        }
                        else
                        {
                            uiMarkLabel6.Text = "";
                        }
                    }
                    LoggerAdvance.AddLog("First Alarm Complete", "Log");
                    //超限
                    List<AlarmConfig> acList = new List<AlarmConfig>();
                    try
                    {
                        // The localized tip splits into at least two states: index 0 is shown when
                        // a limit warns and index 1 when it does not.
                        string[] states = LanguageHelper.GetTips("msg35").Split(',');
                        // Each of the six checked settings is read from its own set of controls
                        // with its index 1 to 6. GetOverrun is evaluated on it, its duration,
                        // count (blank when 0) and state are shown, and its results are stored on
                        // the config.
                        if (uiCheckBox1.Checked)
                        {
                            AlarmConfig ac = GetAWarningSet(1, uiRadioButton11, uiTextBox14, uiComboBox4, uiTextBox15, uiTextBox16);
                            OverrunModel overrunModel = GetOverrun(ac);
                            uiLabel68.Text =
                                StringHelper.GetString4Second(overrunModel.Duration, 0);
                            uiLabel69.Text =
                                overrunModel.Times > 0 ? overrunModel.Times.ToString() : "";
                            uiLabel70.Text =
                                overrunModel.Warning ? states[0] : states[1];
                            // Any single warning among the checked settings marks the whole group
                            // as alarmed. Nothing here resets IsAlarm to 0.
                            if (overrunModel.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac.OverLimitDuration = overrunModel.Duration;
                            ac.OverLimitTimes = overrunModel.Times;
                            ac.AlarmStatus = overrunModel.Warning ? 1 : 0;
                            acList.Add(ac);
                        }

                        if (uiCheckBox2.Checked)
                        {
                            AlarmConfig ac = GetAWarningSet(2, uiRadioButton14, uiTextBox8, uiComboBox5, uiTextBox22, uiTextBox21);
                            OverrunModel overrunModel = GetOverrun(ac);
                            uiLabel71.Text =
                                StringHelper.GetString4Second(overrunModel.Duration, 0);
                            uiLabel72.Text =
                                overrunModel.Times > 0 ? overrunModel.Times.ToString() : "";
                            uiLabel73.Text =
                                overrunModel.Warning ? states[0] : states[1];
                            if (overrunModel.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac.OverLimitDuration = overrunModel.Duration;
                            ac.OverLimitTimes = overrunModel.Times;
                            ac.AlarmStatus = overrunModel.Warning ? 1 : 0;
                            acList.Add(ac);
                        }

                        if (uiCheckBox3.Checked)
                        {
                            AlarmConfig ac = GetAWarningSet(3, uiRadioButton16, uiTextBox17, uiComboBox6, uiTextBox24, uiTextBox23);
                            OverrunModel overrunModel = GetOverrun(ac);
                            uiLabel74.Text =
                                StringHelper.GetString4Second(overrunModel.Duration, 0);
                            uiLabel75.Text =
                                overrunModel.Times > 0 ? overrunModel.Times.ToString() : "";
                            uiLabel76.Text =
                                overrunModel.Warning ? states[0] : states[1];
                            if (overrunModel.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac.OverLimitDuration = overrunModel.Duration;
                            ac.OverLimitTimes = overrunModel.Times;
                            ac.AlarmStatus = overrunModel.Warning ? 1 : 0;
                            acList.Add(ac);
                        }

                        if (uiCheckBox4.Checked)
                        {
                            AlarmConfig ac = GetAWarningSet(4, uiRadioButton18, uiTextBox18, uiComboBox7, uiTextBox26, uiTextBox25);
                            OverrunModel overrunModel = GetOverrun(ac);
                            uiLabel77.Text =
                                StringHelper.GetString4Second(overrunModel.Duration, 0);
                            uiLabel78.Text =
                                overrunModel.Times > 0 ? overrunModel.Times.ToString() : "";
                            uiLabel79.Text =
                                overrunModel.Warning ? states[0] : states[1];
                            if (overrunModel.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac.OverLimitDuration = overrunModel.Duration;
                            ac.OverLimitTimes = overrunModel.Times;
                            ac.AlarmStatus = overrunModel.Warning ? 1 : 0;
                            acList.Add(ac);
                        }

                        if (uiCheckBox5.Checked)
                        {
                            AlarmConfig ac = GetAWarningSet(5, uiRadioButton20, uiTextBox19, uiComboBox8, uiTextBox28, uiTextBox27);
                            OverrunModel overrunModel = GetOverrun(ac);
                            uiLabel80.Text =
                                StringHelper.GetString4Second(overrunModel.Duration, 0);
                            uiLabel81.Text =
                                overrunModel.Times > 0 ? overrunModel.Times.ToString() : "";
                            uiLabel82.Text =
                                overrunModel.Warning ? states[0] : states[1];
                            if (overrunModel.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac.OverLimitDuration = overrunModel.Duration;
                            ac.OverLimitTimes = overrunModel.Times;
                            ac.AlarmStatus = overrunModel.Warning ? 1 : 0;
                            acList.Add(ac);
                        }

                        if (uiCheckBox6.Checked)
                        {
                            AlarmConfig ac = GetAWarningSet(6, uiRadioButton22, uiTextBox20, uiComboBox9, uiTextBox30, uiTextBox29);
                            OverrunModel overrunModel = GetOverrun(ac);
                            uiLabel83.Text =
                                StringHelper.GetString4Second(overrunModel.Duration, 0);
                            uiLabel84.Text =
                                overrunModel.Times > 0 ? overrunModel.Times.ToString() : "";
                            uiLabel85.Text =
                                overrunModel.Warning ? states[0] : states[1];
                            if (overrunModel.Warning)
                                FMain.newGroup.IsAlarm = 1;
                            ac.OverLimitDuration = overrunModel.Duration;
                            ac.OverLimitTimes = overrunModel.Times;
                            ac.AlarmStatus = overrunModel.Warning ? 1 : 0;
                            acList.Add(ac);
                        }

                        // alarmConfigList is replaced only after all checked settings are
                        // processed. An exception in any of them skips this line and the list
                        // keeps its earlier content.
                        FMain.alarmConfigList = acList;
                    }
                    catch (Exception e)
                    {
                        LoggerAdvance.AddLog("Overrun Data " + groupID + " " + e.Message, "Log");
                    }
                    LoggerAdvance.AddLog("AlarmConfig Complete", "Log");
                }
                else
                {
                    // Without usable temperatures no over-limit evaluation happens, and the raw
                    // warning settings are saved as the alarm configs.
                    FMain.alarmConfigList = WarningSetList;
                }

                // The document password is copied only when one was set.
                if (DocuPasswordSet != null) FMain.newGroup.Password = DocuPasswordSet.Value;

                var newRecordTempValAllError = FMain.newRecordList.Count(r =>
                             r.Temperature == wrongVal);
                // When every record is wrongVal, all four temperature flags become 2, overriding
                // the 0/1 results from the threshold checks.
                if (newRecordTempValAllError == FMain.newRecordList.Count)
                {
                    FMain.newGroup.MaxTempIsNormal = 2;
                    FMain.newGroup.MinTempIsNormal = 2;
                    FMain.newGroup.AvgTempIsNormal = 2;
                    FMain.newGroup.AvgKTempIsNormal = 2;
                }

                var newRecordAllPause = FMain.newRecordList.Count(r =>
                               r.Temperature == pauseVal);
                // This check runs after the wrongVal one, so it wins when both hold. An empty list
                // satisfies both (0 equals 0), so it ends with every flag set to 3.
                if (newRecordAllPause == FMain.newRecordList.Count)
                {
                    FMain.newGroup.MaxTempIsNormal = 3;
                    FMain.newGroup.MinTempIsNormal = 3;
                    FMain.newGroup.AvgTempIsNormal = 3;
                    FMain.newGroup.AvgKTempIsNormal = 3;
                }

                #region 记录写入DB

                try
                {
                    // Each table is cleared for this GroupID before inserting, so saving the same
                    // group again replaces its rows instead of duplicating them. The steps run one
                    // after another inside one try, so a failure at a later step leaves the
                    // earlier steps' writes in place.
                    LoggerAdvance.AddLog("Start Save Group", "Log");
                    //清除重复数据
                    SqLiteExt.DeleteByWhere<RecordGroup>(" where GroupID = " + groupID);
                    //组
                    SqLiteExt.Insert(FMain.newGroup);
                    LoggerAdvance.AddLog("Start Save AlarmConfig", "Log");
                    //报警/超限信息
                    SqLiteExt.DeleteByWhere<AlarmConfig>(" where GroupID = " + groupID);
                    // This writes whatever alarmConfigList holds: the newly built configs,
                    // WarningSetList, or an earlier list if the over-limit step failed.
                    SqLiteExt.InsertBatch(FMain.alarmConfigList);
                    LoggerAdvance.AddLog("Save Success", "Log");
                    LoggerAdvance.AddLog("Start Save Record", "Log");
                    //记录
                    SqLiteExt.DeleteByWhere<RecordSaveModel>(" where GroupID = " + groupID);
                    SqLiteExt.Insert(recordSave);
                    LoggerAdvance.AddLog("End Save Record", "Log");
                    newRecordIsSave = true;
                }
                catch (Exception e)
                {
                    LoggerAdvance.AddLog("Save All Data " + groupID + " " + e.Message, "Log");
                }
                
                #endregion
                // newRecordIsSave is set only when every write above succeeded, so a failed
                // save leaves the export disabled.
                SetAllButtonEnabled(1);
                // With timer2 stopped here after the save attempt, and timer4 and timer5 stopped
                // at the start, all three timers are off once the guarded block has run.
                this.timer2.Enabled = false;
            }
        }

        /// <summary>
        /// Returns 0 when the value breaks an active limit and 1 otherwise, with strict
        /// comparisons. Callers pass their flag as the type. For example, with type 0, high 25 and
        /// low 8, a value of 25 returns 1, 25.1 returns 0 and 7.9 returns 0.
        /// </summary>
        public int CheckValueIsNormal(float value, float hValue, float lValue, int type)
        {
            int result = 1;
            switch (type)
            {
                case 1:
                    if (value > hValue) result = 0;
                    break;
                case 0:
                    if (value > hValue || value < lValue) result = 0;
                    break;
                case -1:
                    if (value < lValue) result = 0;
                    break;
                // This covers -2, meaning no limits are configured, and any other type, so those
                // values always count as normal.
                default:
                    result = 1;
                    break;
            }

            return result;
        }
        #endregion
    }
}
