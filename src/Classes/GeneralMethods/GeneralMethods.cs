namespace Elsanex.Classes.GeneralMethods
{
    /// <summary>Helpers the browse screens share.</summary>
    public static class GeneralMethods
    {
        /// <summary>The number of rows of the list, as the screen's count label shows it (none: 0).</summary>
        public static string getRecordsCount(System.Collections.ICollection list)
        {
            return (list == null ? 0 : list.Count).ToString();
        }

        /// <summary>A file path for a report: a folder of that title under the user's documents (made if missing) and the
        /// name with the time, so each export gets its own file.</summary>
        public static string CreatFolderAndFile(string folderTitle, string name, string extension)
        {
            string folder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), folderTitle);
            System.IO.Directory.CreateDirectory(folder);
            return System.IO.Path.Combine(folder, name + System.DateTime.Now.ToString("yyyyMMddHHmmss") + extension);
        }

        /// <summary>Hands the packet's invoices back (cancels them) at the tax office; each entry keeps the answer.</summary>
        public static void DoSubmitReturnIDTaxBill<T>(System.Collections.Generic.List<DataBaseControlers.Class.F_TaxStuff.clsClass> list)
            where T : DataBaseControlers.Class.F_TaxStuff.AClassID, new()
        {
            var ids = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(list, c => new T { ID = c.ID }));
            var answers = TaxOffice.TaxOfficeServer.ReturnInvoices(System.Linq.Enumerable.Select(ids, t => t.ID));
            foreach (var entry in list)
            {
                var answer = System.Linq.Enumerable.First(answers, a => a.ID == entry.ID);
                entry.ReferenceNumber = answer.ReferenceNumber;
                entry.Errors = answer.Errors;
                entry.Sent = answer.Success;
            }
        }
    }
}
