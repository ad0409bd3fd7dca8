// Stand-in for the Atlas Log-TH USB logger itself: it answers the page's frames from a plain
// Key=Value state file named by the environment variable LOGGER_FILE (see sample-logger.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace HIDInterface
{
    internal class SimulatedLogger
    {
        public const ushort VID = 0x0483;
        public const ushort PID = 0x5750;
        private const int ReadingsPerPackage = 14;

        public static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("LOGGER_FILE"); }
        }

        /// <summary>The logger is plugged in while its state file exists.</summary>
        public static bool Connected
        {
            get { return !string.IsNullOrEmpty(FilePath) && File.Exists(FilePath); }
        }

        public readonly string Path;
        private List<string> lines;

        public SimulatedLogger(string path)
        {
            Path = path;
        }

        /// <summary>Builds the frame AA cmd len data sum EE.</summary>
        public static byte[] Frame(byte command, byte[] data)
        {
            byte[] frame = new byte[data.Length + 5];
            frame[0] = 0xAA;
            frame[1] = command;
            frame[2] = (byte)data.Length;
            data.CopyTo(frame, 3);
            frame[data.Length + 3] = Sum(frame, data.Length + 3);
            frame[data.Length + 4] = 0xEE;
            return frame;
        }

        private static byte Sum(byte[] bytes, int count)
        {
            int sum = 0;
            for (int n = 0; n < count; n++)
                sum += bytes[n];
            return (byte)(sum & 0xFF);
        }

        /// <summary>The reply frames to one request, worked out from the state file; writes save it back.</summary>
        public List<byte[]> Answer(byte[] frame)
        {
            List<byte[]> replies = new List<byte[]>();
            if (frame.Length < 5 || frame.Length < frame[2] + 5 || frame[0] != 0xAA
                || frame[frame[2] + 4] != 0xEE || frame[frame[2] + 3] != Sum(frame, frame[2] + 3) || !File.Exists(Path))
                return replies;
            lines = File.ReadAllLines(Path, Encoding.UTF8).ToList();
            byte[] data = new byte[frame[2]];
            Array.Copy(frame, 3, data, 0, data.Length);
            switch (frame[1])
            {
                case 0xE0:
                    replies.Add(Frame(0xE0, Capability()));
                    break;
                case 0xE1:
                    replies.Add(Frame(0xE1, Settings()));
                    break;
                case 0xE2:
                    replies.Add(Frame(0xE2, AlarmsAndPasswords()));
                    break;
                case 0xE3:
                    replies.Add(Frame(0xE3, Padded(Encoding.Default.GetBytes(Text("TripNote").Replace("\\n", "\n")), 50)));
                    break;
                case 0xE4:
                    replies.AddRange(Packages());
                    break;
                case 0xD1:
                    WriteSettings(data);
                    replies.Add(Acknowledge(0xE1));
                    break;
                case 0xD2:
                    WriteAlarmsAndPasswords(data);
                    replies.Add(Acknowledge(0xE2));
                    break;
                case 0xD3:
                    int end = data.Length;
                    while (end > 0 && data[end - 1] == 0)
                        end--;
                    Set("TripNote", Encoding.Default.GetString(data, 0, end).Replace("\r\n", "\n").Replace("\n", "\\n"));
                    replies.Add(Acknowledge(0xE3));
                    break;
            }
            return replies;
        }

        private byte[] Acknowledge(byte command)
        {
            File.WriteAllLines(Path, lines);
            return Frame(command, new byte[] { 0xBC });
        }

        private byte[] Capability()
        {
            byte[] data = new byte[50];
            Padded(Encoding.ASCII.GetBytes(Text("DeviceType")), 20).CopyTo(data, 0);
            BigEndian(Num("Capacity"), 4).CopyTo(data, 20);
            data[24] = (byte)Num("ExternalSensorEnable");
            data[25] = (byte)Num("PauseEnable");
            data[26] = (byte)Num("RepeatStartEnable");
            data[27] = (byte)Num("TempReportEnable");
            data[28] = (byte)Num("WarningCount");
            data[29] = (byte)Num("SecondEnable");
            for (int n = 30; n < 48; n++)
                data[n] = 0xFF;
            string[] marks = List("Marks");
            for (int n = 0; n < marks.Length && n < 9; n++)
            {
                int mark = int.Parse(marks[n], CultureInfo.InvariantCulture);
                data[30 + n * 2] = (byte)(mark & 0xFF);
                data[31 + n * 2] = (byte)(mark >> 8);
            }
            BigEndian(Num("UseCount"), 2).CopyTo(data, 48);
            return data;
        }

        private byte[] Settings()
        {
            byte[] data = new byte[47];
            string[] deviceNo = List("DeviceNo");
            if (deviceNo.Length == 4)
            {
                data[0] = byte.Parse(deviceNo[0], CultureInfo.InvariantCulture);
                data[1] = byte.Parse(deviceNo[1], CultureInfo.InvariantCulture);
                BigEndian(int.Parse(deviceNo[2], CultureInfo.InvariantCulture), 3).CopyTo(data, 2);
                data[5] = (byte)deviceNo[3][0];
            }
            BigEndian(Num("WorkDays"), 2).CopyTo(data, 6);
            BigEndian(Readings().Count, 4).CopyTo(data, 8);
            BigEndian(Num("Interval"), 2).CopyTo(data, 12);
            BigEndian(Num("StartDelay"), 2).CopyTo(data, 14);
            data[16] = Text("TimeZone") == "" ? (byte)0 : Convert.ToByte(Text("TimeZone"), 16);
            data[17] = (byte)Num("AlarmSign");
            data[18] = (byte)Num("AlarmHigh");
            data[19] = (byte)Num("AlarmLow");
            data[20] = (byte)Num("Shutdown");
            data[21] = (byte)Num("Unit");
            data[22] = (byte)Num("CollectionType");
            data[23] = (byte)Num("TimeFormat");
            data[24] = (byte)Num("ReportFormat");
            data[25] = (byte)Num("Language");
            data[26] = 0xFF;
            data[27] = 0xFF;
            data[28] = (byte)Num("StartType");
            data[29] = (byte)Num("TempReport");
            data[30] = (byte)Num("Pause");
            data[31] = (byte)Num("Repeat");
            data[32] = (byte)Num("SensorType");
            data[33] = (byte)Num("Battery");
            Time("Clock").CopyTo(data, 34);
            data[40] = (byte)Num("State");
            Time("StartTime").CopyTo(data, 41);
            return data;
        }

        /// <summary>A D1 write: the E1 data layout up to the state byte; FF keeps the stored device number, battery and state.</summary>
        private void WriteSettings(byte[] data)
        {
            if (data.Take(6).Any(b => b != 0xFF))
                Set("DeviceNo", data[0] + "," + data[1] + "," + ((data[2] << 16) + (data[3] << 8) + data[4]) + "," + (char)data[5]);
            Set("WorkDays", ((data[6] << 8) + data[7]).ToString());
            Set("Interval", ((data[12] << 8) + data[13]).ToString());
            Set("StartDelay", ((data[14] << 8) + data[15]).ToString());
            Set("TimeZone", data[16].ToString("X2"));
            string[] keys = { "AlarmSign", "AlarmHigh", "AlarmLow", "Shutdown", "Unit", "CollectionType", "TimeFormat", "ReportFormat", "Language" };
            for (int n = 0; n < keys.Length; n++)
                Set(keys[n], data[17 + n].ToString());
            keys = new[] { "StartType", "TempReport", "Pause", "Repeat", "SensorType" };
            for (int n = 0; n < keys.Length; n++)
                Set(keys[n], data[28 + n].ToString());
            if (data[33] != 0xFF)
                Set("Battery", data[33].ToString());
            Set("Clock", string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", data[34], data[35], data[36], data[37], data[38], data[39]));
            if (data[40] != 0xFF)
                Set("State", data[40].ToString());
        }

        private byte[] AlarmsAndPasswords()
        {
            byte[] data = new byte[46];
            string alarms = Text("Alarms").PadRight(60, 'F');
            for (int n = 0; n < 30; n++)
                data[n] = Convert.ToByte(alarms.Substring(n * 2, 2), 16);
            PasswordBlock(1, Text("SoftPassword")).CopyTo(data, 30);
            PasswordBlock(2, Text("DocPassword")).CopyTo(data, 38);
            return data;
        }

        private static byte[] PasswordBlock(byte type, string password)
        {
            byte[] block = { type, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            if (password != "")
            {
                byte[] bytes = Encoding.Default.GetBytes(password);
                block[1] = (byte)bytes.Length;
                Padded(bytes, 6).CopyTo(block, 2);
            }
            return block;
        }

        private void WriteAlarmsAndPasswords(byte[] data)
        {
            Set("Alarms", BitConverter.ToString(data, 0, 30).Replace("-", ""));
            Set("SoftPassword", data[31] == 0xFF ? "" : Encoding.Default.GetString(data, 32, data[31]));
            Set("DocPassword", data[39] == 0xFF ? "" : Encoding.Default.GetString(data, 40, data[39]));
        }

        /// <summary>The E4 packages: number BE16, then 14 readings of temperature and humidity, LE int16 in tenths.</summary>
        private List<byte[]> Packages()
        {
            List<double[]> readings = Readings();
            List<byte[]> packages = new List<byte[]>();
            for (int packageNo = 0; packageNo * ReadingsPerPackage < readings.Count; packageNo++)
            {
                byte[] data = new byte[2 + ReadingsPerPackage * 4];
                BigEndian(packageNo, 2).CopyTo(data, 0);
                for (int n = 0; n < ReadingsPerPackage && packageNo * ReadingsPerPackage + n < readings.Count; n++)
                {
                    double[] reading = readings[packageNo * ReadingsPerPackage + n];
                    BitConverter.GetBytes((short)Math.Round(reading[0] * 10)).CopyTo(data, 2 + n * 4);
                    BitConverter.GetBytes((short)Math.Round(reading[1] * 10)).CopyTo(data, 4 + n * 4);
                }
                packages.Add(Frame(0xE4, data));
            }
            return packages;
        }

        private List<double[]> Readings()
        {
            return List("Readings").Select(r => r.Split('/').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToList();
        }

        private int Find(string key)
        {
            return lines.FindIndex(l => !l.TrimStart().StartsWith("#") && l.IndexOf('=') > 0 && l.Substring(0, l.IndexOf('=')).Trim() == key);
        }

        private string Text(string key)
        {
            int n = Find(key);
            return n < 0 ? "" : lines[n].Substring(lines[n].IndexOf('=') + 1).Trim();
        }

        private int Num(string key)
        {
            string value = Text(key);
            return value == "" ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
        }

        private string[] List(string key)
        {
            return Text(key).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray();
        }

        /// <summary>yy-MM-dd HH:mm:ss as six plain byte values.</summary>
        private byte[] Time(string key)
        {
            byte[] time = new byte[6];
            string[] parts = Text(key).Split(new[] { '-', ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
            for (int n = 0; n < parts.Length && n < 6; n++)
                time[n] = byte.Parse(parts[n], CultureInfo.InvariantCulture);
            return time;
        }

        private void Set(string key, string value)
        {
            int n = Find(key);
            if (n < 0)
                lines.Add(key + "=" + value);
            else
                lines[n] = key + "=" + value;
        }

        private static byte[] BigEndian(int value, int size)
        {
            byte[] bytes = new byte[size];
            for (int n = 0; n < size; n++)
                bytes[n] = (byte)(value >> (8 * (size - 1 - n)));
            return bytes;
        }

        private static byte[] Padded(byte[] bytes, int size)
        {
            byte[] padded = new byte[size];
            Array.Copy(bytes, padded, Math.Min(bytes.Length, size));
            return padded;
        }
    }
}
