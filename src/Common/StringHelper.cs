using System;

namespace Common
{
    public static class StringHelper
    {
        /// <summary>
        /// Hex text such as "AAE0008AEE" (spaces ignored) to bytes.
        /// </summary>
        public static byte[] strToHexBytes(string hex)
        {
            hex = hex.Replace(" ", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// A value as the program shows it: one decimal, in the current culture.
        /// </summary>
        public static string GetStrValue(float value)
        {
            return value.ToString("f1");
        }

        /// <summary>
        /// Celsius to Fahrenheit, rounded to one decimal.
        /// </summary>
        public static float C2F(float celsius)
        {
            return (float)Math.Round(celsius * 9 / 5 + 32, 1);
        }

        /// <summary>
        /// Seconds as "1D 1H 2M 5S"; days only when there are any. Type 0 is the only format.
        /// </summary>
        public static string GetString4Second(int seconds, int type)
        {
            int days = seconds / 86400;
            int hours = seconds % 86400 / 3600;
            int minutes = seconds % 3600 / 60;
            string text = days > 0 ? days + "D " : "";
            return text + hours + "H " + minutes + "M " + seconds % 60 + "S";
        }
    }
}
