using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DataBaseControlers
{
    // The SMS pattern list (BrowseSMSpattern) and the pattern screen (frmAddEditDelSMSpattern): a pattern's code,
    // description and state, its items (tags), the fields a tag may name, and their saving and deletion.

    /// <summary>A record a list shows and may delete.</summary>
    public abstract class BaseClsObject
    {
        /// <summary>Deletes the record for the user; whether it was deleted.</summary>
        public abstract bool DeleteRecord(int codeUser);
    }

    public partial class smspattern
    {
        [Column] public int Code { get; set; }
        [Column] public string Description { get; set; }
        [Column] public bool IsActive { get; set; }
        [Column] public bool UserYadAvari { get; set; }
    }

    public partial class clsViewSMSPattern : BaseClsObject
    {
        /// <summary>Deletes the pattern and its choice for the club groups.</summary>
        public override bool DeleteRecord(int codeUser)
        {
            if (ID == null)
                return false;
            using (var db = new LinqDataBaseDataContext())
            {
                var pattern = db.smspatterns.FirstOrDefault(p => p.ID == ID);
                if (pattern == null)
                    return false;
                db.clienteleclubgroupsmspatterns.DeleteAllOnSubmit(db.clienteleclubgroupsmspatterns.Where(g => g.SMSPatternID == ID));
                db.smspatterns.DeleteOnSubmit(pattern);
                db.SubmitChanges();
                return true;
            }
        }
    }

    public partial class clsEnumUti
    {
        /// <summary>The value as a member of the enum type (compared with the enum's members as they are).</summary>
        public static dynamic ToEnum(object value, Type enumType)
        {
            return Enum.ToObject(enumType, value);
        }
    }

    public partial class smspattern
    {
        /// <summary>The pattern's kind (EnSMSPatternType), as the pattern screen names it.</summary>
        public int IDSMSPatternType
        {
            get { return SMSPatternType; }
            set { SMSPatternType = value; }
        }
    }

    /// <summary>A field a pattern's tag may name, for a kind of pattern: its number (C), title, kind (0: no date) and usual length.</summary>
    [Table(Name = "dbo.SMSPatternItemProperty")]
    public partial class SMSPatternItemProperty
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int SMSPatternType { get; set; }
        [Column] public int C { get; set; }
        [Column] public string HeaderText { get; set; }
        [Column] public int PropertyType { get; set; }
        [Column] public int LenStandar { get; set; }
    }

    public partial class LinqDataBaseDataContext
    {
        public Table<smspatternitem> smspatternitems { get { return GetTable<smspatternitem>(); } }
        public Table<SMSPatternItemProperty> SMSPatternItemProperties { get { return GetTable<SMSPatternItemProperty>(); } }

        /// <summary>The number a new SMS pattern takes (one past the highest), and the lowest number (0 where there is none):
        /// the pattern screen opens on the new number, empty, so its save adds a pattern rather than rewriting the last.</summary>
        public long GetMaxID()
        {
            return (smspatterns.Max(p => (long?)p.ID) ?? 0) + 1;
        }

        public long GetMinID()
        {
            return smspatterns.Min(p => (long?)p.ID) ?? 0;
        }

        /// <summary>The pattern of that number, as the pattern screen shows it (an empty one where there is none).</summary>
        public clsViewSMSPattern GetSMSPatternByID(int id)
        {
            var pattern = smspatterns.FirstOrDefault(p => p.ID == id);
            return pattern == null ? new clsViewSMSPattern()
                : new clsViewSMSPattern { ID = pattern.ID, Name = pattern.Name, SMSPatternType = pattern.SMSPatternType.ToString(), vSMSPattern = pattern };
        }

        /// <summary>The items of the pattern of that number, in their order.</summary>
        public List<smspatternitem> GetSMSPatternItemByID(int id)
        {
            return smspatternitems.Where(i => i.SMSPatternID == id).OrderBy(i => i.Position).ToList();
        }
    }

    public partial class clsDBSMSPattern
    {
        /// <summary>Writes the pattern as a new one; ID is then its number.</summary>
        public void Save()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = new smspattern { Name = SMSPattern.Name, SMSPatternType = SMSPattern.SMSPatternType, PatternText = SMSPattern.PatternText, IsActive = true };
                db.smspatterns.InsertOnSubmit(row);
                db.SubmitChanges();
                ID = (int)row.ID;
            }
        }
    }

    public partial class clsDBSMSPatternItems
    {
        /// <summary>Writes the item as a new one.</summary>
        public void Save()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var item = smspatternitem;
                db.smspatternitems.InsertOnSubmit(new smspatternitem
                {
                    SMSPatternID = item.SMSPatternID, IDListItem = item.IDListItem, Position = item.Position, Priority = item.Priority,
                    SMSPatternItemType = item.SMSPatternItemType, ChangeBeforeDayCount = item.ChangeBeforeDayCount, ChangeAfterDayCount = item.ChangeAfterDayCount,
                });
                db.SubmitChanges();
            }
        }
    }

    public partial class clsSMS
    {
        /// <summary>The fields a tag of the kind of pattern may name, by number.</summary>
        public List<clsViewSMSPatternItemProperties> GetSMSPatternItemProperties(int patternType)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.SMSPatternItemProperties.Where(p => p.SMSPatternType == patternType).OrderBy(p => p.C).ToList()
                    .Select(p => new clsViewSMSPatternItemProperties { C = p.C.ToString(), HeaderText = p.HeaderText, PropertyType = p.PropertyType, LenStandar = p.LenStandar, IDListItem = p.C.ToString() })
                    .ToList();
        }

        /// <summary>A new pattern of the kind; it has no items of its own (the screen adds its tags).</summary>
        public smspattern getSmsPatternType(global::Utilities.EnSMSPatternType patternType, out List<smspatternitem> items)
        {
            items = new List<smspatternitem>();
            return new smspattern { SMSPatternType = (int)patternType };
        }

        /// <summary>The members of the enum as choices: the member's number (Value) and its description (display).</summary>
        public static List<global::Utilities.ListCombo> ConvertEnumToList(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>()
                .Select(e => new global::Utilities.ListCombo(global::Utilities.EnumManager.GetEnumDesc(e), Convert.ToInt32(e), Convert.ToInt32(e))).ToList();
        }

        /// <summary>The patterns are read from the database each time, so nothing is kept to clear.</summary>
        public static void clearCash()
        {
        }

        /// <summary>A tag of the preview ({12/}) shows the title of the field it names, else stays as typed.</summary>
        public static string TagMatchEvaluator(Match match)
        {
            int number = global::Utilities.Amin8Extensions.ToInt32(match.Value.Trim('{', '}', '/'));
            using (var db = new LinqDataBaseDataContext())
                return db.SMSPatternItemProperties.Where(p => p.C == number).Select(p => "<" + p.HeaderText + ">").FirstOrDefault() ?? match.Value;
        }
    }

    /// <summary>A place in a text: X the character's index from the text's start, Y its line.</summary>
    public struct TagPoint
    {
        public TagPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; }
        public int Y { get; }

        public TagPoint CPoint(int x, int y)
        {
            return new TagPoint(x, y);
        }

        public int ToColIndex()
        {
            return X;
        }

        public static implicit operator TagPoint(System.Drawing.Point point)
        {
            return new TagPoint(point.X, point.Y);
        }

        public static bool operator <=(TagPoint a, TagPoint b) { return a.X <= b.X; }
        public static bool operator >=(TagPoint a, TagPoint b) { return a.X >= b.X; }
        public static bool operator ==(TagPoint a, TagPoint b) { return a.X == b.X; }
        public static bool operator !=(TagPoint a, TagPoint b) { return a.X != b.X; }
        public override bool Equals(object other) { return other is TagPoint p && p.X == X; }
        public override int GetHashCode() { return X; }
    }

    public partial class clsDataGridViewSetting
    {
        /// <summary>The program's look of a list: right to left.</summary>
        public static void setstyle(Control control)
        {
            control.RightToLeft = RightToLeft.Yes;
        }
    }

    public partial class clsHelper
    {
        /// <summary>The look-up's choice (its Tag) goes into the box it was opened from.</summary>
        public static void RunFormLookUp(object sender, Form lookup)
        {
            var box = sender as global::Elsanex.Amin8TextBox;
            if (lookup != null && lookup.DialogResult == DialogResult.OK && lookup.Tag != null && box != null)
                box.Value = lookup.Tag;
        }
    }

    public partial class clsMassageBox
    {
        /// <summary>Asks the question with the buttons given; its answer is DialogResult.</summary>
        public void Initialize(string text, global::Utilities.MsgBoxBtnType buttons, System.Drawing.Icon icon)
        {
            DialogResult = MessageBox.Show(text, "", buttons == global::Utilities.MsgBoxBtnType.BtnYesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
    }
}
