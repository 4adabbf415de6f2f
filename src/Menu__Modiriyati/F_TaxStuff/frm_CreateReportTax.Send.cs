using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using Utilities;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    // The header grid's search and keys, and the sending of the chosen invoices to the tax office (stubs/TaxOffice).
    public partial class frm_CreateReportTax
    {
        /// <summary>The column the search goes by: its field and the type name of its values.</summary>
        class SearchColumn
        {
            public string FieldName;
            public string DataType;
        }

        string SearchString;
        SearchColumn ColSearch;
        string SortStringFinal = "ID";
        bool Ascending = true;
        List<Keys> KeysFalseDataGridView = new List<Keys>();
        List<Keys> KeysTrueDataGridView = new List<Keys>();

        /// <summary>The keys the form answers go past the header grid to the form; the arrows stay with the grid.</summary>
        private void SetKey_dataGridView()
        {
            KeysFalseDataGridView = connection.KeysGridMaster.AllKeys.ToList();
            KeysTrueDataGridView = new List<Keys> { Keys.Up, Keys.Down, Keys.Left, Keys.Right };
        }

        /// <summary>Asks for the text to look for in the header grid's current column, then searches.</summary>
        private void ShowSearch()
        {
            var column = DGViewHeader.CurrentCell == null ? null : DGViewHeader.Columns[DGViewHeader.CurrentCell.ColumnIndex];
            if (column == null || string.IsNullOrEmpty(column.DataPropertyName))
                return;
            using (var form = new Form { Text = "جستجو: " + column.HeaderText, Size = new Size(320, 90), StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes })
            {
                var box = new TextBox { Dock = DockStyle.Fill, Text = SearchString };
                box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) form.DialogResult = DialogResult.OK; };
                form.Controls.Add(box);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                var property = typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(column.DataPropertyName);
                ColSearch = new SearchColumn { FieldName = column.DataPropertyName, DataType = property == null ? "System.String" : property.PropertyType.FullName };
                SearchString = box.Text;
            }
            DoSearch();
        }

        private void DButClose()
        {
            DoExit();
        }

        /// <summary>Colours the rows by their sending state: sent green, refused red, not yet sent plain.</summary>
        private void BackgroundColorGrid(DataGridView grid, params int[] columns)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                var header = row.DataBoundItem as ViewHeadreSendInvoiceToGovTax;
                var line = row.DataBoundItem as ViewBodySendInvoiceToGovTax;
                var state = header != null ? header.GovTaxOperationState : line != null ? line.GovTaxOperationState : EnGovTaxFactorState.Unknown;
                row.DefaultCellStyle.BackColor = state == EnGovTaxFactorState.Successful ? Color.Honeydew
                    : state == EnGovTaxFactorState.UnSuccessful ? Color.MistyRose : grid.DefaultCellStyle.BackColor;
            }
        }

        /// <summary>The chosen headers that have lines to send.</summary>
        private List<ViewHeadreSendInvoiceToGovTax> package<T>(List<ViewHeadreSendInvoiceToGovTax> headers, IEnumerable<T> rows)
        {
            var property = typeof(T).GetProperty("ID");
            var ids = new HashSet<string>(rows.Select(r => Convert.ToString(property.GetValue(r, null))));
            return headers.Where(h => ids.Contains(h.ID)).ToList();
        }

        /// <summary>One entry a header: the tax office's JSON of the header's fields and of its lines (the rows of that ID).</summary>
        private List<clsClass> getListTpFormat(List<object> rows, List<ViewHeadreSendInvoiceToGovTax> take, string fileName)
        {
            var headerFields = new HashSet<string>(typeof(ViewHeadreSendInvoiceToGovTax).GetProperties().Select(p => p.Name));
            var list = new List<clsClass>();
            foreach (var header in take)
            {
                var lines = rows.Where(r => Convert.ToString(r.GetType().GetProperty("ID").GetValue(r, null)) == header.ID).ToList();
                var head = lines[0].GetType().GetProperties().Where(p => headerFields.Contains(p.Name)).ToDictionary(p => p.Name, p => p.GetValue(lines[0], null));
                var body = lines.Select(r => r.GetType().GetProperties().Where(p => !headerFields.Contains(p.Name) || p.Name == "CBadTry").ToDictionary(p => p.Name, p => p.GetValue(r, null))).ToList();
                var invoice = new Dictionary<string, object> { { "header", head }, { "body", body } };
                list.Add(new clsClass { ID = header.ID, Json = new JavaScriptSerializer().Serialize(invoice) });
            }
            return list;
        }

        /// <summary>Sends the packet to the tax office and writes each answer on its header: the state, the time, the failed tries.</summary>
        private void getListTpFormat_Begin(List<clsClass> list, List<object> rows, List<ViewBodySendInvoiceToGovTax> bodies, EnGovTaxSubject subject, List<ViewHeadreSendInvoiceToGovTax> take, string fileName)
        {
            var answers = TaxOffice.TaxOfficeServer.SendInvoices("[" + string.Join(",", list.Select(c => c.Json)) + "]");
            foreach (var entry in list)
            {
                var answer = answers.First(a => a.ID == entry.ID);
                entry.ReferenceNumber = answer.ReferenceNumber;
                entry.Errors = answer.Errors;
                entry.Sent = answer.Success;
                var header = take.First(h => h.ID == entry.ID);
                header.GovTaxOperationState = answer.Success ? EnGovTaxFactorState.Successful : EnGovTaxFactorState.UnSuccessful;
                header.SentDateTime = new Utilities.NumberToString.DateConvertor().StringType;
                if (!answer.Success)
                    header.CBadTry++;
                foreach (var line in bodies.Where(b => Convert.ToString(b.id_Lng) == entry.ID))
                {
                    line.GovTaxOperationState = header.GovTaxOperationState;
                    line.GovtTraceNumber = answer.ReferenceNumber;
                }
                // the invoices of the list given to the screen keep the answer, so the list shown again after sending has it
                foreach (var invoice in ListViewFactorAmaliat.Where(i => i.TaxBillParentID == entry.ID))
                {
                    invoice.GovTaxOperationState = (int)header.GovTaxOperationState;
                    invoice.SentDateTime = header.SentDateTime;
                    invoice.GovTaxOperationStateDescription = answer.Success ? "ارسال موفق" : "ارسال ناموفق";
                }
                foreach (string error in answer.Errors)
                    AddViewMessage("صورتحساب " + header.IDOrSerial + ": " + error);
            }
        }

        /// <summary>Writes each entry's JSON to a file (in the folder FileName names, else the tax reports folder), counts
        /// the entries sent [0] and refused [1], and records each sending in the tax sending log (FactorHeaderGovTaxe).</summary>
        private void DoCreateFileJson(List<clsClass> list, List<int> ListCalaResult)
        {
            string folder = string.IsNullOrEmpty(FileName) ? Path.GetDirectoryName(Classes.GeneralMethods.GeneralMethods.CreatFolderAndFile("گزارش مالیاتی", "GovTax", ".json")) : FileName;
            Directory.CreateDirectory(folder);
            foreach (var entry in list)
            {
                File.WriteAllText(Path.Combine(folder, entry.ID + ".json"), entry.Json);
                ListCalaResult[entry.Sent ? 0 : 1]++;
            }
            RecordSending(list);
        }

        /// <summary>One row of the tax sending log a packet entry, in the user's fiscal year: sale (1) or purchase (2) by the
        /// subject, the invoice, the tax office's answer, the subject, packet type and pattern of the screen, the date and
        /// time sent, and the invoice's account as the tax payer.</summary>
        private void RecordSending(List<clsClass> list)
        {
            var subject = EGovTaxSubject;
            var subjectItem = UtilityLists.ComboPack.ListCombos_GovTaxSubject.FirstOrDefault(c => c.Value == (int)subject);
            string time = DateTime.Now.ToString("HH:mm:ss");
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var entry in list)
                {
                    var header = AListHeader.FirstOrDefault(h => h.ID == entry.ID);
                    var invoice = ListViewFactorAmaliat == null ? null : ListViewFactorAmaliat.FirstOrDefault(i => i.TaxBillParentID == entry.ID);
                    int factor;
                    db.FactorHeaderGovTaxes.InsertOnSubmit(new FactorHeaderGovTaxe
                    {
                        SalMali = CurrentUsers.year_id.ToString(),
                        kh_for = subject == EnGovTaxSubject.Buying || subject == EnGovTaxSubject.ReversalBuying ? 2 : 1,
                        Factor = int.TryParse(header == null ? entry.ID : header.FactorID, out factor) ? factor : 0,
                        TaxBillStatus = entry.Sent ? "ارسال موفق" : "ارسال ناموفق",
                        TaxBillPacketType = EGovTaxType.ToString(),
                        TaxBillInquiryData = string.Join(" - ", new[] { entry.ReferenceNumber }.Concat(entry.Errors ?? new List<string>()).Where(t => !string.IsNullOrEmpty(t))),
                        strTaxBillSubject = subjectItem == null ? subject.ToString() : subjectItem.ItemName,
                        strTaxBillPattern = EGovTaxPattern.ToString(),
                        DataSend = PersianDate.TodayString,
                        TimeSend = time,
                        TaxpayerName = invoice == null ? "" : invoice.NameHesab,
                    });
                }
                db.SubmitChanges();
            }
        }

        /// <summary>Shows the list again with the states the sending wrote.</summary>
        private void CreateFileJsonByFetch()
        {
            if (!IsDisposed)
                fetch(false);
        }
    }
}
