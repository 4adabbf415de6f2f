using System.Collections.Generic;
using System.Linq;
using KARGAH_SERVER.MySinaClasses;
using Utilities;

namespace Utilities
{
    /// <summary>An item of a combo box: the value kept and the text shown.</summary>
    public class ClsComboItem
    {
        public ClsComboItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The parts of the program a payroll parameter links to accounting for.</summary>
    public enum ModuleName { Kargah, Peyman }

    /// <summary>Whether the workshop and the contract link to accounting, as the settings in memory say.</summary>
    public static class EnSetrrLinks
    {
        extension(EnSetrr setrr)
        {
            public bool LinkKargahHesabdari => clsMemoryConfig.Instance.LinkKargahHesabdari;
            public bool LinkPeymanHesabdari => clsMemoryConfig.Instance.LinkPeymanHesabdari;
        }
    }
}

namespace Elsanex
{
    /// <summary>Checks of the parameter-relations dialog.</summary>
    public partial class CommonFunctions
    {
        /// <summary>The chosen parameters must be payroll parameters' codes; those given go into the list to apply.</summary>
        public static bool CheckErtebateParametersValue(string kargah, string peyman, List<string> apply)
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var codes = db.GetTable<DataBaseControlers._parameter>().Select(p => p.ParameterCode.ToString()).ToList();
                foreach (var chosen in new[] { kargah, peyman }.Where(c => !string.IsNullOrEmpty(c)))
                {
                    if (!codes.Contains(chosen))
                        return false;
                    apply.Add(chosen);
                }
            }
            return apply.Count > 0;
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>Which part links to accounting: the workshop or the contract.</summary>
    public class ErtebateParametr
    {
        public EnErtebateParamterType EnErtebateParamterType { get; set; }
    }

    public partial class AdminTools
    {
        /// <summary>The payroll parameters a part may link to accounting with, as combo items (code, name); null when there are none.</summary>
        public static ClsComboItem[] GetParameterRelation(user currentUser, EnSetrr pESetrr, ModuleName module, EnParamter paramter, bool active, bool withName)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var items = db.GetTable<_parameter>().OrderBy(p => p.ParameterCode).ToList()
                    .Select(p => new ClsComboItem(p.ParameterCode.ToString(), withName ? p.ParameterCode + " - " + p.ParameterName : p.ParameterCode.ToString())).ToArray();
                return items.Length == 0 ? null : items;
            }
        }

        /// <summary>The workshop links when its link is on, else the contract.</summary>
        public static ErtebateParametr GetErtebateParamter(user currentUser, EnSetrr pESetrr)
        {
            return new ErtebateParametr
            {
                EnErtebateParamterType = ItemInfo.IsKargahModuleExists(pESetrr) && clsMemoryConfig.Instance.LinkKargahHesabdari
                    ? EnErtebateParamterType.KargahHesabdari : EnErtebateParamterType.PeymanHesabdari,
            };
        }

        /// <summary>Keeps the parameters the contract refers to.</summary>
        public static void UpdateReferanceParameterSetting(List<string> parameters)
        {
            var config = clsMemoryConfig.Instance;
            config.ReferanceParameters.Clear();
            config.ReferanceParameters.AddRange(parameters ?? new List<string>());
        }
    }

    public partial class ItemInfo
    {
        /// <summary>The program has no workshop part.</summary>
        public static bool IsKargahModuleExists(EnSetrr pESetrr)
        {
            return false;
        }

        /// <summary>Fills the combo box with the items; its Tag keeps their values (List of string).</summary>
        public static void FillCombobox(System.Windows.Forms.ComboBox combo, ClsComboItem[] items)
        {
            combo.Items.Clear();
            items = items ?? new ClsComboItem[0];
            combo.Items.AddRange(items);
            combo.Tag = items.Select(i => System.Convert.ToString(i.Value)).ToList();
        }
    }
}
