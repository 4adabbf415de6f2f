// Stand-in for the tax office's (moadian) invoice web service, which can't be had here. It takes the JSON packet of
// invoices the program sends, checks each invoice as the service would (the lines, the totals),
// and answers each with a reference number or the errors found. It keeps what it accepted, so a return (cancel) of an
// invoice is answered by what was sent before.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace TaxOffice
{
    /// <summary>The service's answer to one invoice of a packet.</summary>
    public class TaxOfficeAnswer
    {
        public string ID { get; set; }
        public string ReferenceNumber { get; set; }
        public List<string> Errors { get; set; } = new List<string>();
        public bool Success { get { return Errors.Count == 0; } }
    }

    public static class TaxOfficeServer
    {
        private static readonly Dictionary<string, string> accepted = new Dictionary<string, string>();

        /// <summary>Checks each invoice of the packet (a JSON array of invoices, each with "header" and "body") and answers it.</summary>
        public static List<TaxOfficeAnswer> SendInvoices(string json)
        {
            var answers = new List<TaxOfficeAnswer>();
            var packet = new JavaScriptSerializer().DeserializeObject(json) as object[] ?? new object[0];
            foreach (IDictionary<string, object> invoice in packet.OfType<IDictionary<string, object>>())
            {
                var header = invoice.ContainsKey("header") ? invoice["header"] as IDictionary<string, object> : null;
                var body = (invoice.ContainsKey("body") ? invoice["body"] as object[] : null) ?? new object[0];
                var answer = new TaxOfficeAnswer { ID = header != null && header.ContainsKey("ID") ? Convert.ToString(header["ID"]) : "" };
                if (header == null)
                    answer.Errors.Add("صورتحساب سرآیند ندارد");
                if (body.Length == 0)
                    answer.Errors.Add("صورتحساب هیچ ردیفی ندارد");
                foreach (IDictionary<string, object> line in body.OfType<IDictionary<string, object>>())
                {
                    if (Number(line, "PriceNoVAT") < 0 || Number(line, "PriceVAT") < 0 || Number(line, "Quantity") < 0)
                        answer.Errors.Add("ردیف " + Text(line, "IDD") + " مبلغ یا مقدار منفی دارد");
                    if (Number(line, "PriceTotal") != Number(line, "PriceNoVAT") + Number(line, "PriceVAT"))
                        answer.Errors.Add("جمع ردیف " + Text(line, "IDD") + " با مبلغ و مالیات آن نمی خواند");
                }
                if (answer.Success)
                {
                    answer.ReferenceNumber = Guid.NewGuid().ToString("N");
                    accepted[answer.ID] = answer.ReferenceNumber;
                }
                answers.Add(answer);
            }
            return answers;
        }

        /// <summary>Cancels invoices sent before; an invoice the service never accepted is refused.</summary>
        public static List<TaxOfficeAnswer> ReturnInvoices(IEnumerable<string> ids)
        {
            var answers = new List<TaxOfficeAnswer>();
            foreach (string id in ids)
            {
                var answer = new TaxOfficeAnswer { ID = id };
                string reference;
                if (accepted.TryGetValue(id ?? "", out reference))
                {
                    accepted.Remove(id);
                    answer.ReferenceNumber = reference;
                }
                else
                    answer.Errors.Add("صورتحساب " + id + " در سامانه ثبت نشده است");
                answers.Add(answer);
            }
            return answers;
        }

        private static string Text(IDictionary<string, object> values, string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? Convert.ToString(value) : "";
        }

        private static decimal Number(IDictionary<string, object> values, string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value != null ? Convert.ToDecimal(value) : 0m;
        }
    }
}
