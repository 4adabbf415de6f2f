using System;
using System.Collections.Generic;
using System.Data;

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
    }
}
