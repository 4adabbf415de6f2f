using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_AnbarRang
{
    public partial class clsDBAnbarRang
    {
    }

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
        /// <summary>Every colour in code order, with the names of the goods item and the variant it links.</summary>
        public static Amin8BindingList<clsViewAnbarRang> GetAll()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var kalas = db.Kalas.ToList();
                Func<decimal, string> name = code => kalas.Where(k => k.idKala == code).Select(k => k.NameKala).FirstOrDefault();
                return new Amin8BindingList<clsViewAnbarRang>(db.AnbarRangs.OrderBy(r => r.Code).ToList().Select(r => new clsViewAnbarRang
                {
                    ID = r.ID, Code = r.Code, Name = r.Name, Amin8Color = r.Amin8Color, BGColor = r.BGColor, FGColor = r.FGColor, JandW = r.JandW,
                    CodeKala = r.CodeKala, NameKala = name(r.CodeKala), CodeKala2 = r.CodeKala2, NameKala2 = name(r.CodeKala2)
                }).ToList());
            }
        }
    }
}
