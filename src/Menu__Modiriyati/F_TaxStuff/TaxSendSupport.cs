using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using Utilities;
using Utilities.Amin8Resources;

namespace Utilities
{
    /// <summary>Whether an invoice line is shown (posted) on the tax screens.</summary>
    public static class ClsConstant
    {
        public const bool Visibility = true;
        public const bool Invisibility = false;
    }

    /// <summary>The keys of the tax screens' grids and what each does.</summary>
    public class KeysGridMasterMap
    {
        private readonly Dictionary<Keys, EnKeysGridMaster> keys = new Dictionary<Keys, EnKeysGridMaster>
        {
            { Keys.F3, EnKeysGridMaster.ShowSearch }, { Keys.F5, EnKeysGridMaster.SortAndSearch }, { Keys.F6, EnKeysGridMaster.SortAndSearch2 },
            { Keys.F9, EnKeysGridMaster.Print }, { Keys.F8, EnKeysGridMaster.PrintWithPreview }, { Keys.PageDown, EnKeysGridMaster.Next },
            { Keys.Escape, EnKeysGridMaster.Exit }, { Keys.End, EnKeysGridMaster.End }, { Keys.Home, EnKeysGridMaster.Home },
            { Keys.Space, EnKeysGridMaster.SelectRow }, { Keys.F11, EnKeysGridMaster.SelectAll }, { Keys.F12, EnKeysGridMaster.ReverseSelect },
            { Keys.Insert, EnKeysGridMaster.AddNew },
        };

        /// <summary>What the key does; none for a key the grids don't answer to.</summary>
        public EnKeysGridMaster? this[Keys key]
        {
            get { EnKeysGridMaster value; return keys.TryGetValue(key, out value) ? value : null; }
        }

        public IEnumerable<Keys> AllKeys { get { return keys.Keys; } }
    }

    /// <summary>Ties a set of keys to a grid: the "false" set passes them on to the form, the "true" set lets the grid take them.</summary>
    public class NewDefineKey
    {
        public void RegisterKey(IEnumerable<Keys> keys, DataGridView grid, EnKeysGridMaster kind)
        {
            var set = new HashSet<Keys>(keys);
            grid.PreviewKeyDown += (s, e) =>
            {
                if (set.Contains(e.KeyCode))
                    e.IsInputKey = kind == EnKeysGridMaster.PublicKeysTrueDataGridView;
            };
        }
    }
}

namespace Elsanex
{
    /// <summary>The program's choices for the tax screens' output.</summary>
    public static class GetAppGInterFace
    {
        public static bool bPrintToExcel = true;
    }

    /// <summary>The texts of the tax screens' questions.</summary>
    public static class StringResources
    {
        public static string CloseForm_Info { get { return "آیا از بستن فرم اطمینان دارید؟"; } }
        public static string BoxManagement { get { return "پیغام سیستم"; } }
    }

    /// <summary>The messages the screens leave for the administrator, in the order given.</summary>
    public static class vmViewMessage
    {
        public static readonly List<viewMessage> MessagesAdmin = new List<viewMessage>();

        public static void AddMessageAdmin(viewMessage message)
        {
            MessagesAdmin.Add(message);
        }
    }

    /// <summary>The record the browse screens stand on, for the next/previous moves of other screens.</summary>
    public static class ClsNextPreviousAccounts
    {
        public static string ID { get; set; }
    }

    /// <summary>Opens the tax screens' shared dialogs.</summary>
    public static class GetTaxStuffGMethod
    {
        public static Form CallShowMessageForTax(EnSetrr setrr, user currentUser, object owner)
        {
            return new Crm.frm_ShowMessageForTax(setrr, currentUser);
        }
    }
}

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    /// <summary>The kinds of the tax screens' messages (viewMessage.Type).</summary>
    public static class MessageType
    {
        public const string AmoozeshMessage = "AmoozeshMessage";
    }
}

namespace Elsanex.Crm
{
    /// <summary>The end of a tax sending: the messages gathered and how many invoices went and failed.</summary>
    public class frm_ShowMessageForTax : Amin8Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes };
        private readonly Label counts = new Label { Dock = DockStyle.Top, Height = 28, RightToLeft = RightToLeft.Yes };

        public frm_ShowMessageForTax(EnSetrr setrr, user currentUser) : base(setrr, currentUser)
        {
            Text = "نتیجه ارسال به سامانه مودیان";
            Size = new System.Drawing.Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(list);
            Controls.Add(counts);
            Load += (s, e) =>
            {
                list.Items.Clear();
                foreach (viewMessage message in ListViewMessage_1 ?? new List<viewMessage>())
                    list.Items.Add(message.Messages ?? message.Message ?? message.Text);
                counts.Text = CountsText;
            };
        }

        public List<viewMessage> ListViewMessage_1 { get; set; }

        /// <summary>[0] the invoices the tax office accepted, [1] those it refused.</summary>
        public List<int> ListCalaResult { get; set; }

        public string CountsText
        {
            get
            {
                var result = ListCalaResult ?? new List<int> { 0, 0 };
                return "ارسال موفق: " + result[0] + "   ارسال ناموفق: " + result[1];
            }
        }
    }
}
