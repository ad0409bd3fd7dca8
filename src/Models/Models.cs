using System;

namespace Models
{
    /// <summary>
    /// What the logger can do, from the E0 frame.
    /// </summary>
    public class BaseEnableModel
    {
        public string DeviceType { get; set; } = "";
        public int MaxCapacity { get; set; }
        public int ExternalSensorEnable { get; set; }
        public int PauseFunEnable { get; set; }
        public int RepeatStartEnable { get; set; }
        public int TempReportEnable { get; set; }
        public int WarningCount { get; set; }
        public int SecondEnable { get; set; }
        /// <summary>
        /// Nine marked record IDs; -1 is an unset slot.
        /// </summary>
        public int[] Mark { get; set; } = { -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        public int UseTimes { get; set; }
    }

    /// <summary>
    /// The logger's settings and state, from the E1 frame.
    /// </summary>
    public class BaseModel
    {
        public string DeviceNo { get; set; } = "";
        public int WorkDays { get; set; }
        public int RecordCount { get; set; }
        public int Interval { get; set; }
        public int Delayed { get; set; }
        public int TimeZone { get; set; }
        public int AlarmChar { get; set; }
        public int AlarmHeigh { get; set; }
        public int AlarmLower { get; set; }
        public int ShutdownType { get; set; }
        public int TemperatureUnit { get; set; }
        public int CollectionType { get; set; }
        public int TimeFormat { get; set; }
        public int ReportFormat { get; set; }
        public int Language { get; set; }
        public int StartUpType { get; set; }
        public int TempReport { get; set; }
        public int PauseFunction { get; set; }
        public int RepeatUse { get; set; }
        public int SensorType { get; set; }
        public int RemainingPower { get; set; }
        public string DeviceTime { get; set; } = "";
        public int DeviceState { get; set; }
        public string StartTime { get; set; } = "";
    }

    /// <summary>
    /// One alarm row: Index 1-3 upper, 4-6 lower; RecordType 0 temperature, 1 humidity.
    /// </summary>
    public class AlarmConfigBase
    {
        public int Index { get; set; }
        public int IsHeighAlarm { get; set; }
        public int RecordType { get; set; }
        public int ThresholdValue { get; set; }
        /// <summary>
        /// 16 is a Single alarm, 32 a Cumulative one.
        /// </summary>
        public int AlarmType { get; set; }
        /// <summary>
        /// Minutes.
        /// </summary>
        public int AlarmDelay { get; set; }
    }

    /// <summary>
    /// An alarm row of a trip with its result.
    /// </summary>
    public class AlarmConfig : AlarmConfigBase
    {
        public long GroupID { get; set; }
        /// <summary>
        /// Seconds over the limit.
        /// </summary>
        public int OverLimitDuration { get; set; }
        public int OverLimitTimes { get; set; }
        public int AlarmStatus { get; set; }
    }

    public class PackageRecordModel
    {
        public int ID { get; set; }
        public long GroupID { get; set; }
        public int PackageNo { get; set; }
        public int RecordIdx { get; set; }
        public float Temperature { get; set; }
        public float Humidity { get; set; }
    }

    /// <summary>
    /// One downloaded trip with its statistics.
    /// </summary>
    public class RecordGroup
    {
        public long GroupID { get; set; }
        public string DeviceType { get; set; } = "";
        public string DeviceNo { get; set; } = "";
        public DateTime CreateTime { get; set; }
        public int SensorType { get; set; }
        public int CollectionType { get; set; }
        public int StartUpMode { get; set; }
        public int ShutDownMode { get; set; }
        /// <summary>
        /// Seconds.
        /// </summary>
        public int RecordInterval { get; set; }
        public int StartUpDelayed { get; set; }
        public int RepeatStartUp { get; set; }
        public int TimeZone { get; set; }
        public string TripDes { get; set; } = "";
        public int TemperatureUnit { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int RecordCount { get; set; }
        public double RecordPeriods { get; set; }
        public int DateTimeFormat { get; set; }
        public int SecondEnable { get; set; }
        public int UsageCounter { get; set; }
        public string Mark { get; set; } = "";
        public int DocumentMode { get; set; }
        public string Password { get; set; } = "";
        public float MaxTemperature { get; set; }
        public float MinTemperature { get; set; }
        public float AvgTemperature { get; set; }
        public float AvgKinticTemperature { get; set; }
        public float MaxHumidity { get; set; }
        public float MinHumidity { get; set; }
        public float AvgHumidity { get; set; }
        public int MaxTempIsNormal { get; set; }
        public int MinTempIsNormal { get; set; }
        public int AvgTempIsNormal { get; set; }
        public int AvgKTempIsNormal { get; set; }
        public int MaxHumiIsNormal { get; set; }
        public int MinHumiIsNormal { get; set; }
        public int AvgHumiIsNormal { get; set; }
        /// <summary>
        /// Record ID of the first reading over a limit; -1 when never exceeded.
        /// </summary>
        public int TempFirstOverLimit { get; set; } = -1;
        public int HumiFirstOverLimit { get; set; } = -1;
        public int IsAlarm { get; set; }
    }

    /// <summary>
    /// The readings of a trip as "ID temp humi" entries joined by "$".
    /// </summary>
    public class RecordSaveModel
    {
        public long GroupID { get; set; }
        public string Records { get; set; } = "";
    }

    public class OverrunModel
    {
        /// <summary>
        /// Seconds.
        /// </summary>
        public int Duration { get; set; }
        public int Times { get; set; }
        public bool Warning { get; set; }
    }

    public class RecordModel4Export
    {
        public string ID { get; set; }
        public DateTime TheTime { get; set; }
        public float Temperature { get; set; }
        public float Humidity { get; set; }
    }

    /// <summary>
    /// A password read from the logger (E2): Type 1 software, 2 document.
    /// </summary>
    public class PasswordModel
    {
        public int Type { get; set; }
        public string Value { get; set; }
    }
}
