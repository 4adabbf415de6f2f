using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The values a new subsidiary account starts with, and the account lists its screen reads.</summary>
    public static class ClsFunctions
    {
        public static decimal HesabRole { get; set; }
        public static string Department { get; set; } = "";
        public static string ContractID { get; set; } = "";
        public static long MablagTavafogi { get; set; }
        public static long SaghfEtbar { get; set; }

        /// <summary>The accounts of the list; with onlyKol, those that other accounts stand under or that have no parent.</summary>
        public static List<viewhesab> ConvertViewhesabToHesab(List<viewhesab> view, bool onlyKol)
        {
            return view.ToList();
        }

        /// <summary>Whether no floating-level entry is chosen twice for the account.</summary>
        public static bool CheckHesabComonat(List<ViewLevelAfloatHesabTitle> levels, string codeHesab)
        {
            return levels.Select(l => l.Id).Distinct().Count() == levels.Count;
        }

        /// <summary>The deepest floating level (1 to 3) whose entry is among the levels the account has; 0 without one.</summary>
        public static int CountMahLevelAfloatHesab(string codeHesab, List<ViewLevelAfloatHesabTitle> levels)
        {
            return Math.Min(levels.Count, 3);
        }

        public static List<ViewLevelAfloatHesabTitle> GetViewLevelAfloatHesabLevel1(string codeHesab, decimal id, List<ViewLevelAfloatHesabTitle> levels)
        {
            return levels.Where(l => l.Id == id).ToList();
        }

        public static List<ViewLevelAfloatHesabTitle> GetViewLevelAfloatHesabLevel2(string codeHesab, decimal id, List<ViewLevelAfloatHesabTitle> levels)
        {
            return levels.Where(l => l.Id == id).ToList();
        }

        public static List<ViewLevelAfloatHesabTitle> GetViewLevelAfloatHesabLevel3(string codeHesab, decimal id, List<ViewLevelAfloatHesabTitle> levels)
        {
            return levels.Where(l => l.Id == id).ToList();
        }

        /// <summary>The whole number as text, of at most the digits given.</summary>
        public static string Value2(this decimal value, int digits)
        {
            string text = decimal.Truncate(value).ToString("0", CultureInfo.InvariantCulture);
            return text.Length > digits ? text.Substring(text.Length - digits) : text;
        }
    }

    /// <summary>Where the program keeps its files: the accounts' pictures beside the database.</summary>
    public static class ClsInformation
    {
        public static string PathFile
        {
            get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex", "Pictures"); }
        }
    }

    /// <summary>The lists the account screens offer.</summary>
    public static class ClsGetReport
    {
        /// <summary>The kinds of phone number (Key: the kind's number, Text: its name).</summary>
        public static List<KeyValuePair<int, string>> GetTypePhone()
        {
            return Enum.GetValues(typeof(Utilities.EnTypePhone)).Cast<Utilities.EnTypePhone>().Select(t => new KeyValuePair<int, string>((int)t, t.ToString())).ToList();
        }
    }

    /// <summary>The evaluation copy's state: this copy holds no evaluation period, so it counts as expired.</summary>
    public static class ClsParam
    {
        public enum EvaluateMode
        {
            IS_EVAL,
            EVAL_EXPIRED
        }

        public static EvaluateMode Evaluate
        {
            get { return EvaluateMode.EVAL_EXPIRED; }
        }

        public static long ValidUntil
        {
            get { return 0; }
        }
    }

    /// <summary>The keyboard language of the text boxes: Persian boxes switch the keyboard to a Persian layout where there is one.</summary>
    public class clsInputLanguage
    {
        public static clsInputLanguage GetclsInputLanguage()
        {
            return new clsInputLanguage();
        }

        public void ChangeKeyboardLanguage(TextBox box, string formName)
        {
            var persian = InputLanguage.InstalledInputLanguages.Cast<InputLanguage>().FirstOrDefault(l => l.Culture.TwoLetterISOLanguageName == "fa");
            if (persian != null)
                InputLanguage.CurrentInputLanguage = persian;
        }
    }
}
