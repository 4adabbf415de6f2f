// Copies of frm_CreateReportTax members that frm_CreateReportTax.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    partial class frm_CreateReportTax
    {
        /// <summary>
        /// grid cell changed - سلول انتخاب شده در گرید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGViewHeader_CurrentCellChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// نمایش اطلاعات
        /// </summary>
        /// <param name="IsLoad"></param>
        private void fetch(bool IsLoad)
        {
            // SortStringFinal names the column DoSearch reads from the current row.
            SortString = "";
            SortStringFinal = "ID";

            // A single clsViewReportTax is built from the constructor arguments and the current
            // subject and state filter. Only its header list is bound.
            ListTaxStuff = 
                new List<clsViewReportTax>
                {
                    new clsViewReportTax(
                        this.AzTarikh, 
                        this.TaTarikh, 
                        this.CodeHesab, 
                        this.NameHesab,
                        CurrentUsers,
                        ListViewFactorAmaliat, 
                        ListTitilCodeTax,
                        EGovTaxSubject,
                        EGovTaxFactorStateFilter,
                        WithSendSuccess)
                };

            AListHeader = new Amin8BindingList<ViewHeadreSendInvoiceToGovTax>(ListTaxStuff[0].ListViewHeadreSendInvoiceToGovTax);
            dsHeader.DataSource = AListHeader;
            dsHeader.MoveFirst();

            // These shared settings are written on every fetch, so other code reading
            // GetAppGInterFace sees GovTax and this subject.
            GetAppGInterFace.FactorAmaliat = Utilities.EnFactorAmaliat.GovTax;
            GetAppGInterFace.EGovTaxSubject = this.EGovTaxSubject;

            DGViewHeader.Refresh();

            if (!IsLoad)
                CurrentCellChanged();

            // This is taken once per fetch, and DoSelectAll and DoReverseSelect do not update it.
            Utilities.GetGConstantGInterFace.ListViewHeadreSendInvoiceToGovTax = (from z in AListHeader where z.Selected select z.ID).ToList();
        }
        /// <summary>
        /// نمایش اطلاعات
        /// </summary>
        /// <param name="ID"></param>
        private void fetchBody(string ID)
        {
            // This also replaces ListBodyDto, which btnSave_Click joins against.
            ListBodyDto = GetItemBodyDto(ID);

            AListBody = new Amin8BindingList<ViewBodySendInvoiceToGovTax>(ListBodyDto);
            dsBody.DataSource = AListBody;
            dsBody.MoveFirst();
        }
        private List<ViewBodySendInvoiceToGovTax> GetItemBodyDto(string ID)
        {
            // With no current header this returns an empty list, never null.
            if (this.vH == null) return new List<ViewBodySendInvoiceToGovTax>();

            // Null lines are skipped. ID is read as a decimal, so a non-numeric ID throws.
            List<ViewBodySendInvoiceToGovTax> ListBodyDto =
                (from z in this.vH.ListViewBodySendInvoiceToGovTax
                 where z != null
                        && z.id_Lng == Convert.ToDecimal(ID)
                 select z).ToList<ViewBodySendInvoiceToGovTax>();
            return ListBodyDto;
        }
        /// <summary>
        /// تنظیم گرید
        /// </summary>
        private void SetGrid()
        {
            DGViewHeader.Init();
            DGViewBody.Init();
        }
        /// <summary>
        /// مرتب سازی اطلاعات گرید
        /// </summary>
        private void DoSort()
        {
        }
        private void AddViewMessage(string Message)
        {
            DataBaseControlers.viewMessage vm = new DataBaseControlers.viewMessage(Message);
            vm.EValidationCode = default(EnValuesValidation);
            ListValidateMessage.Add(vm);
        }
        /// <summary>
        /// Only the header held in vH gets a ParentID, not every selected header. With no current
        /// header nothing changes, and the ID must parse as a decimal.
        /// </summary>
        private void DoSetTaxBillParentID()
        {
            #region بخش جدید
            if (this.vH != null)
                this.vH.ParentID = Convert.ToDecimal(this.vH.ID);
            #endregion
        }
    }
}
