using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Reads program settings from the settings table (cnf).</summary>
    public class GeneralCls
    {
        static readonly string[] SmtpCodes = { "SMTP", "SMTPPort", "SMTPPassword", "SMTPUsername" };

        /// <summary>The SMTP settings rows in the order server, port, password, user name; empty when one is missing.</summary>
        public List<cnf> LstSMTP()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.cnfs.Where(c => SmtpCodes.Contains(c.code)).ToList();
                var list = SmtpCodes.Select(code => rows.FirstOrDefault(r => r.code == code)).ToList();
                return list.Contains(null) ? new List<cnf>() : list;
            }
        }
    }
}
