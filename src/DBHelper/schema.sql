CREATE TABLE RecordGroup (
    GroupID INTEGER,
    DeviceType TEXT,
    DeviceNo TEXT,
    CreateTime TEXT,
    SensorType INTEGER,
    CollectionType INTEGER,
    StartUpMode INTEGER,
    ShutDownMode INTEGER,
    RecordInterval INTEGER,
    StartUpDelayed INTEGER,
    RepeatStartUp INTEGER,
    TimeZone INTEGER,
    TripDes TEXT,
    TemperatureUnit INTEGER,
    StartTime TEXT,
    EndTime TEXT,
    RecordCount INTEGER,
    RecordPeriods REAL,
    DateTimeFormat INTEGER,
    SecondEnable INTEGER,
    UsageCounter INTEGER,
    Mark TEXT,
    DocumentMode INTEGER,
    Password TEXT,
    MaxTemperature REAL,
    MinTemperature REAL,
    AvgTemperature REAL,
    AvgKinticTemperature REAL,
    MaxHumidity REAL,
    MinHumidity REAL,
    AvgHumidity REAL,
    MaxTempIsNormal INTEGER,
    MinTempIsNormal INTEGER,
    AvgTempIsNormal INTEGER,
    AvgKTempIsNormal INTEGER,
    MaxHumiIsNormal INTEGER,
    MinHumiIsNormal INTEGER,
    AvgHumiIsNormal INTEGER,
    TempFirstOverLimit INTEGER,
    HumiFirstOverLimit INTEGER,
    IsAlarm INTEGER
);

CREATE TABLE AlarmConfig (
    GroupID INTEGER,
    OverLimitDuration INTEGER,
    OverLimitTimes INTEGER,
    AlarmStatus INTEGER,
    "Index" INTEGER,
    IsHeighAlarm INTEGER,
    RecordType INTEGER,
    ThresholdValue INTEGER,
    AlarmType INTEGER,
    AlarmDelay INTEGER
);

CREATE TABLE RecordSaveModel (
    GroupID INTEGER,
    Records TEXT
);

CREATE INDEX IX_RecordGroup_GroupID ON RecordGroup (GroupID);
CREATE INDEX IX_AlarmConfig_GroupID ON AlarmConfig (GroupID);
CREATE INDEX IX_RecordSaveModel_GroupID ON RecordSaveModel (GroupID);
