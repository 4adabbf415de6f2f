using System;
using System.Collections.Generic;
using System.Drawing;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>How the screens show dates, amounts and the colours of their schemes.</summary>
    public static class AmianDataSet
    {
        /// <summary>The colours of each colour scheme (0: the program's own), by the part they colour.</summary>
        public static Dictionary<int, Dictionary<ButtonGradientColor, SchemeColor>> ColorScheme { get; } = new Dictionary<int, Dictionary<ButtonGradientColor, SchemeColor>>
        {
            { 0, new Dictionary<ButtonGradientColor, SchemeColor> { { ButtonGradientColor.Start, new SchemeColor(Color.SteelBlue) } } }
        };

        /// <summary>A Shamsi date as yyyy/MM/dd (14050922 or 1405/09/22 alike).</summary>
        public static string PersianDateShString(string date)
        {
            string digits = (date ?? "").Replace("/", "");
            return digits.Length == 8 ? digits.Substring(0, 4) + "/" + digits.Substring(4, 2) + "/" + digits.Substring(6, 2) : date ?? "";
        }

        /// <summary>An amount with its thousands grouped; none is 0.</summary>
        public static string MoneyToString(object amount)
        {
            return amount == null || amount == DBNull.Value ? "0" : Convert.ToDecimal(amount).ToString("#,0");
        }

        public class SchemeColor
        {
            public SchemeColor(Color color) { MyColor = color; }
            public Color MyColor { get; }
        }
    }
}
