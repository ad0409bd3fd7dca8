using System;
using System.Data;

namespace Sunny.UI.Demo.App_Code
{
    public static class ControlsHelper
    {
        /// <summary>
        /// Hour offsets of the logger's time-zone codes; the code is the index.
        /// </summary>
        private static readonly float[] zoneHours =
        {
            -12, -11, -10, -9.5f, -9, -8, -7, -6, -5, -4, -3.5f, -3, -2, -1, 0, 1, 2, 3, 3.5f,
            4, 4.5f, 5, 5.5f, 5.75f, 6, 6.5f, 7, 8, 9, 9.5f, 10, 10.5f, 11, 12, 12.75f, 13, 14
        };

        /// <summary>
        /// The time zones: Value (code as two hex digits), Text ("(UTC+08:00)") and Hours.
        /// </summary>
        public static DataTable GetAllTimeZone()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Value", typeof(string));
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Hours", typeof(float));
            for (int i = 0; i < zoneHours.Length; i++)
            {
                float hours = zoneHours[i];
                int minutes = (int)Math.Round(Math.Abs(hours) * 60);
                string text = "(UTC" + (hours < 0 ? "-" : "+") + (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00") + ")";
                table.Rows.Add(i.ToString("X2"), text, hours);
            }
            return table;
        }

        /// <summary>
        /// The Text of the row whose Value is code; "" when none.
        /// </summary>
        public static string GetTxt(string code, DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if ((string)row["Value"] == code)
                    return (string)row["Text"];
            }
            return "";
        }
    }
}
