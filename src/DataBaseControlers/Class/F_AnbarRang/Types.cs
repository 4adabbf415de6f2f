using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_AnbarRang
{
    /// <summary>The links of two goods items (table AnbarRang) that the add/edit screen reads and writes.</summary>
    public partial class clsDBAnbarRang
    {
        /// <summary>Whether a link is kept for the first goods item (and the second, once given): the first item's link
        /// gives its ID; both items linked already is an error to report.</summary>
        public bool CheckDuplicateCodeKala(FillARang fill, global::Utilities.ChekMode mode)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.AnbarRangs.Where(r => r.CodeKala == fill.CodeKala && (fill.CodeKala2 == 0 || r.CodeKala2 == fill.CodeKala2)).OrderBy(r => r.ID).FirstOrDefault();
                fill.sErrorMsg = row != null && fill.CodeKala2 != 0 ? "این دو کالا قبلا به هم مرتبط شده اند" : "";
                if (row != null)
                    fill.ID = row.ID;
                return row != null;
            }
        }

        /// <summary>A link of the same two goods items under another ID is an error (sError, sErrorMsg).</summary>
        public bool CheckDuplicateCodeKala(clsViewAnbarRang view, global::Utilities.ChekMode mode)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                bool found = db.AnbarRangs.Any(r => r.CodeKala == view.CodeKala && r.CodeKala2 == view.CodeKala2 && r.ID != view.ID);
                view.sError = found ? "1" : "";
                view.sErrorMsg = found ? "این دو کالا قبلا به هم مرتبط شده اند" : "";
                return found;
            }
        }

        /// <summary>Saves the link (a new one gets its ID) or deletes it; an error found before is kept and nothing is
        /// written.</summary>
        public void SendParametersNoTrans(clsViewAnbarRang view, SprocCrud crud)
        {
            if (!string.IsNullOrEmpty(view.sError))
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.AnbarRangs.FirstOrDefault(r => r.ID == view.ID);
                if (crud == SprocCrud.Delete)
                {
                    if (row != null)
                        db.AnbarRangs.DeleteOnSubmit(row);
                }
                else
                {
                    if (row == null)
                        db.AnbarRangs.InsertOnSubmit(row = new AnbarRang());
                    row.CodeKala = view.CodeKala;
                    row.CodeKala2 = view.CodeKala2;
                }
                db.SubmitChanges();
                if (crud != SprocCrud.Delete)
                    view.ID = row.ID;
            }
            view.sError = "";
            view.sErrorMsg = "";
        }

        /// <summary>The goods item's name (NameKala) for its code.</summary>
        public void SelectByCodeKalaNoTrans(clsViewAnbarRang view)
        {
            using (var db = new LinqDataBaseDataContext())
                view.NameKala = db.Kalas.Where(k => k.idKala == view.CodeKala).Select(k => k.NameKala).FirstOrDefault();
        }

        /// <summary>Whether a link of that ID is kept.</summary>
        public bool SetID(int id, global::Utilities.ChekMode mode)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.AnbarRangs.Any(r => r.ID == id);
        }

        /// <summary>The link of that ID with its goods items' names, none when no link has it.</summary>
        public clsViewAnbarRang GetViewAnbarRangByID(int id)
        {
            return AnbarRangControler.GetAll().FirstOrDefault(r => r.ID == id);
        }
    }

    /// <summary>The codes an add/edit screen checks a link by, and what the check found.</summary>
    public class FillARang
    {
        public FillARang(global::Utilities.EnSetrr setrr) { }

        public int ID { get; set; }
        public decimal CodeKala { get; set; }
        public decimal CodeKala2 { get; set; }
        public string sErrorMsg { get; set; }
    }

    /// <summary>What a save of a record does: write it (new or changed) or delete it.</summary>
    public enum SprocCrud { CreateOrRetrieve, Delete }

    public partial class clsViewAnbarRang
    {
        public decimal CodeKala { get; set; }
        public int CodeKala2 { get; set; }
        public int ID { get; set; }
        public string NameKala { get; set; }
        public string NameKala2 { get; set; }
        public string sError { get; set; }
        public string sErrorMsg { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public int Amin8Color { get; set; }
        public int BGColor { get; set; }
        public int FGColor { get; set; }
        public string JandW { get; set; }
    }

    /// <summary>Reads the goods colours (table AnbarRang).</summary>
    public static class AnbarRangControler
    {
        /// <summary>Every colour in code order, with the names of the goods item and the variant it links (a link has
        /// no colour name: empty, so that the list's search can read it).</summary>
        public static Amin8BindingList<clsViewAnbarRang> GetAll()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var kalas = db.Kalas.ToList();
                Func<decimal, string> name = code => kalas.Where(k => k.idKala == code).Select(k => k.NameKala).FirstOrDefault();
                return new Amin8BindingList<clsViewAnbarRang>(db.AnbarRangs.OrderBy(r => r.Code).ToList().Select(r => new clsViewAnbarRang
                {
                    ID = r.ID, Code = r.Code, Name = r.Name ?? "", Amin8Color = r.Amin8Color, BGColor = r.BGColor, FGColor = r.FGColor, JandW = r.JandW,
                    CodeKala = r.CodeKala, NameKala = name(r.CodeKala), CodeKala2 = r.CodeKala2, NameKala2 = name(r.CodeKala2)
                }).ToList());
            }
        }
    }
}
