/*
 * Fills the two grids of a tax-report form with invoices and their line items. fetch turns the
 * rows in ListViewFactorAmaliat into header rows, filters them by date range, account code and the
 * checked radio button, and binds them sorted by send time. fetchBody builds the line items of one
 * invoice for the body grid. SetGrid must run before fetch: it creates the columns both grids
 * show, binds the grids to dsHeader and dsBody, hooks the header's cell-change event and applies
 * the first sort. Zero-tax invoices are logged through AddViewMessage, and DoSetTaxBillParentID
 * clears TaxBillParentID on visible rows whose ID and tax number appear in such a message, which
 * keeps those rows out of the next fetch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using DataBaseControlers.dm;
using DataBaseControlers.Reports;

using Utilities;
using AnalogClockControl.Class;
using UserControls;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public partial class frm_CreateReportTax : Amin8Form
    {
        #region Constructor
        #endregion

        #region Event  
        /// <summary>
        /// SetGrid attaches this handler to the header grid, so moving the current cell runs the
        /// same CurrentCellChanged routine that fetch calls directly after a refill.
        /// </summary>
        private void dGViewHeader_CurrentCellChanged(object sender, EventArgs e)
        {
            this.CurrentCellChanged();
        }
        #endregion

        #region BubbleBar

        #endregion

        #region  Method

        #region  Filter

 
        #endregion

        #region GrideData


        /// <summary>
        /// Rebuilds the header grid from ListViewFactorAmaliat. IsLoad only decides whether the
        /// unsent filter shows its success message. Nothing happens while the source list is null.
        /// </summary>
        private void fetch(bool IsLoad)
        {
            if (this.ListViewFactorAmaliat != null)
            {
                List<ViewHeadreSendInvoiceToGovTax> ListDto = new List<ViewHeadreSendInvoiceToGovTax>();               
                // Only rows that already carry a TaxBillParentID become header rows. Rows cleared
                // by DoSetTaxBillParentID are therefore dropped here.
                foreach (var item in this.ListViewFactorAmaliat.Where(z => !string.IsNullOrEmpty(z.TaxBillParentID)))
                {
                    ListDto.Add(new ViewHeadreSendInvoiceToGovTax
                    {
                        ID = (string.IsNullOrEmpty(item.TaxBillParentID))
                        ? Guid.NewGuid().ToString("N").ToLower()
                        : item.TaxBillParentID,

                        Tax = item.GovTaxOperationStateDescription,
                        AqtsadiNumber = Utilities.ClsConvertor.ToString(item.AqtsadiNumber),
                        IDOrSerial = (string.IsNullOrEmpty(item.FactorSerial))
                        ? item.ID.ToString()
                        : item.FactorSerial,
                        FactorID = Utilities.ClsConvertor.ToString(item.ID),
                        FactorMoveID = Utilities.ClsConvertor.ToString(item.FactorMoveID),
                        CreateDateTime = item.OperationDate,
                        SentDateTime = item.SentDateTime,

                        TaxBillParentID = item.TaxBillParentID,

                        GovTaxOperationState = (EnGovTaxFactorState)item.GovTaxOperationState
                    });
                }
                // Both range ends are inclusive. A row created exactly at AzTarikh or TaTarikh is
                // kept.
                ListDto = ListDto.Where(z => z.CreateDateTime.CompareTo(this.AzTarikh) >= 0
                    && z.CreateDateTime.CompareTo(this.TaTarikh) <= 0).ToList();

                // A CodeHesab of zero turns this filter off. Otherwise a row is kept only if its
                // FactorID is non-empty and its numeric value differs from CodeHesab. For example,
                // with CodeHesab 15, FactorID "15" is dropped and "16" is kept.
                if (this.CodeHesab != 0)
                    ListDto = ListDto.Where(z => z.FactorID != "" 
                        && decimal.Parse(z.FactorID) != this.CodeHesab).ToList();

                // The radio buttons are checked in order and only the first checked one filters.
                // With none checked, every row within the date range stays.
                if (this.RBtn_Inty_1_inp_1.Checked)
                {
                    ListDto = ListDto.Where(z => z.SentDateTime != null).ToList();
                }
                else if (this.RBtn_Inty_1_inp_2.Checked)
                {
                    // The message is shown only on a user-driven refresh, not when the form first
                    // loads.
                    if (!IsLoad)
                        objShowMessage.ShowSuccessfully();

                    ListDto = ListDto.Where(z => z.SentDateTime == null).ToList();
                }
                else if (this.RBtn_Inty_1_inp_3.Checked)
                {
                    // Keeps rows whose creation time equals their send time. Both rows and unsent
                    // rows are compared as they stand.
                    ListDto = ListDto.Where(z => z.CreateDateTime == z.SentDateTime).ToList();
                }
                else if (this.RBtn_Inty_1_inp_4.Checked)
                {
                    ListDto = ListDto.Where(z => z.CreateDateTime != z.SentDateTime).ToList();
                }
                else if (this.RBtn_Inty_1_inp_5.Checked)
                {
                    ListDto = ListDto.Where(z => z.GovTaxOperationState == EnGovTaxFactorState.Successful).ToList();
                }
                else if (this.RBtn_Inty_1_inp_6.Checked)
                {
                    ListDto = ListDto.Where(z => z.GovTaxOperationState == EnGovTaxFactorState.UnSuccessful).ToList();
                }
                else if (this.RBtn_Inty_1_inp_7.Checked)
                {
                    ListDto = ListDto.Where(z => z.GovTaxOperationState == EnGovTaxFactorState.Unknown).ToList();
                }

                // The filtered list is wrapped in a fresh binding list on each call, so earlier
                // rows and their order are replaced, not merged.
                AListHeader = new Amin8BindingList<ViewHeadreSendInvoiceToGovTax>(ListDto);

                // The column is looked up by the name SentDateTime, so SetGrid must already have
                // added a column under that name.
                DataGridViewColumn TarikhCol = DGViewHeader.Columns["SentDateTime"];

                // The source is pointed at the item type first, then the list is attached and
                // sorted (a source refuses a Sort while its list can't sort). A Descending
                // glyph on the date column gives "<property> desc", and anything else gives an
                // ascending sort.
                this.dsHeader.DataSource = typeof(ViewHeadreSendInvoiceToGovTax);

                this.dsHeader.DataSource = AListHeader;

                // With the glyph on Descending the sort string ends in "desc". With Ascending or
                // None it ends in a trailing space, which sorts ascending.
                this.dsHeader.Sort = TarikhCol.DataPropertyName + " " + ((TarikhCol.HeaderCell.SortGlyphDirection == SortOrder.Descending) ? "desc" : "");

                // The search label's count is reset and then set to the number of rows the source
                // exposes after filtering.
                lab_Search.ClearItemCount();
                lab_Search.AddItemCount(this.dsHeader.Count);

                // The body is refreshed only when at least one header row survived the filters.
                if (this.dsHeader.Count > 0)
                    CurrentCellChanged();
            }
        }
        /// <summary>
        /// Loads the line items of the invoice whose ID matches the given string. It logs a message
        /// when their tax total is zero, then binds them to the body grid.
        /// </summary>
        private void fetchBody(string ID)
        {
            this.ListBodyDto = this.GetItemBodyDto(ID);

            if (this.ListBodyDto != null)
            {
                // Only positive NumberTax values are summed. For items taxed 0 and 0 the sum is 0
                // and the message is raised. For -5 and 5 the sum is 5 and it is not.
                decimal Tax = this.ListBodyDto.Where(z => z.NumberTax > 0).Sum(z => z.NumberTax);

                // Zero-tax invoices are not reported when the send type is SendGoodsItemList.
                if (Tax == 0 && this.EGovTaxType != EnGovTaxType.SendGoodsItemList)
                {
                    // The message text is built from the currently selected header row vH and the
                    // group panel's title.
                    AddViewMessage(string.Format("فاکتور شماره ی {0} با شماره مالیاتی {1} و شماره سریال {2} از حساب {3} با مبلغ مالیات صفر می باشد"
                        , this.vH.FactorID
                        , this.vH.AqtsadiNumber
                        , this.vH.IDOrSerial
                        , amin8GroupPanel1.Text));

                    // The current tax subject is recorded once, however many zero-tax invoices
                    // share it.
                    if (!this.ListGovTaxSubject.Contains((int)this.CurrentGovTaxSubject))
                        this.ListGovTaxSubject.Add((int)this.CurrentGovTaxSubject);
                }

                AListBody = new Amin8BindingList<ViewBodySendInvoiceToGovTax>(this.ListBodyDto);

                // As in fetch, the source is first set to the item type and only then to the new
                // list.
                this.dsBody.DataSource = typeof(ViewBodySendInvoiceToGovTax);
                this.dsBody.DataSource = AListBody;

                lab_Search.ClearItemCount();
                lab_Search.AddItemCount(this.dsHeader.Count);
            }
        }
        /// <summary>
        /// Builds the body rows for one invoice from ListViewFactorAmaliat. An optional extra row
        /// for the insurance date is added after the invoice lines.
        /// </summary>
        private List<ViewBodySendInvoiceToGovTax> GetItemBodyDto(string ID)
        {
            // Rows are matched by comparing the string form of their ID, and rows whose Post is
            // Invisibility are skipped.
            var Items = this.ListViewFactorAmaliat.Where(z => z.ID.ToString() == ID && z.Post != ClsConstant.Invisibility);

            List<ViewBodySendInvoiceToGovTax> ListDto = new List<ViewBodySendInvoiceToGovTax>();
            foreach (var item in Items)
            {
                // Each body row reuses the item's TaxBillParentID as its ID when one exists.
                // Otherwise it gets a new GUID as 32 lowercase hex digits without hyphens.
                ListDto.Add(new ViewBodySendInvoiceToGovTax
                {
                    ID = (string.IsNullOrEmpty(item.TaxBillParentID))
                    ? Guid.NewGuid().ToString("N").ToLower()
                    : item.TaxBillParentID,
                    ParentID = ID,

                    Barcode = item.Barcode,
                    FirstSerial = item.FirstSerial,
                    Moshakhasat = item.Moshakhasat,
                    NameCala = item.NameCala,
                    NumberCala = item.NumberCala,
                    PriceTaxLogic = item.PriceTaxLogic,
                    PriceUCalaCurren = item.PriceUCalaCurren,
                    Santimetr = item.Santimetr,
                    TaxStuffID = item.TaxStuffID,
                    NumberTax = item.NumberTax,
                    // the amounts the tax office reads: count times unit price, its tax, and their sum
                    Quantity = item.NumberCala,
                    Cost = item.NumberCala * item.PriceUCalaCurren,
                    PriceNoVAT = item.NumberCala * item.PriceUCalaCurren,
                    PriceVAT = item.NumberTax,
                    PriceTotal = item.NumberCala * item.PriceUCalaCurren + item.NumberTax,

                    GovTaxOperationState = (EnGovTaxFactorState)item.GovTaxOperationState
                });
            }

            // When the insurance checkbox is ticked, one extra row is appended. Its ID is insrDate
            // and its Barcode is the Gregorian form of the date held by the control in
            // TxtInsrDate.Tag.
            if (this.ChBoxInsr.Checked)
            {
                DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeAdv = TxtInsrDate.Tag as DevComponents.Editors.DateTimeAdv.DateTimeInput;
                DataBaseControlers.Class.Date _date = new DataBaseControlers.Class.Date(dateTimeAdv);

                // The extra row has quantity 1, zero prices and zero tax, so it does not change
                // the tax total fetchBody computes. Its Quantity, Cost and price totals keep their
                // default values.
                ListDto.Add(new ViewBodySendInvoiceToGovTax
                {
                    ID = "insrDate",
                    ParentID = ID,

                    Barcode = _date.GetMiladi(),
                    FirstSerial = "1090",
                    Moshakhasat = "درخواستی ثبت همگانی درآمدهای یک تا سه درصد",
                    NameCala = "دوره تاریخ",
                    NumberCala = 1,
                    PriceTaxLogic = 0,
                    PriceUCalaCurren = 0,
                    Santimetr = "",
                    TaxStuffID = "",
                    NumberTax = 0,

                    GovTaxOperationState = EnGovTaxFactorState.Unknown
                });
            }

            // A new list is always returned. It is empty when no rows match and the checkbox is
            // off.
            return ListDto;
        }
        #endregion

        #region Catalog
        /// <summary>
        /// Creates the columns of both grids, binds them to their sources and applies the initial
        /// sort. Any exception is passed to ExceptionMethods.ProcessException instead of escaping.
        /// </summary>
        private void SetGrid()
        {
            try
            {
                DGViewBody.SetColumn("جزئیات فاکتورهای فروش مودی", true);

                #region HederGrid

                DGViewHeader.BackgroundColor = BackgroundColorList;
                DGViewHeader.DefaultCellStyle.Font = SystemFont;

                #region ColumnID
                // The hidden header columns (ID, AqtsadiNumber, FactorID, FactorMoveID) are still
                // bound, so their values stay readable from a row even though users do not see
                // them.
                var Col_ID = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "ID",
                    Name = "ID",
                    HeaderText = "ردیف",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString),
                    Visible = false
                }; DGViewHeader.Columns.Add(Col_ID);
                #endregion

                #region ColumnTax
                var Col_Tax = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "Tax",
                    Name = "Tax",
                    HeaderText = "وضعیت",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                }; DGViewHeader.Columns.Add(Col_Tax);
                #endregion

                #region ColumnAqtsadiNumber
                var Col_AqtsadiNumber = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "AqtsadiNumber",
                    Name = "AqtsadiNumber",
                    HeaderText = "شماره مالیاتی",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString),
                    Visible = false
                }; DGViewHeader.Columns.Add(Col_AqtsadiNumber);
                #endregion

                #region ColumnIDOrSerial
                var Col_IDOrSerial = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "IDOrSerial",
                    Name = "IDOrSerial",
                    HeaderText = "سریال فاکتور فروش",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                }; DGViewHeader.Columns.Add(Col_IDOrSerial);
                #endregion

                #region ColumnFactorID
                var Col_FactorID = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "FactorID",
                    Name = "FactorID",
                    HeaderText = "کد فاکتور",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString),
                    Visible = false
                }; DGViewHeader.Columns.Add(Col_FactorID);
                #endregion

                #region ColumnFactorMoveID
                var Col_FactorMoveID = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "FactorMoveID",
                    Name = "FactorMoveID",
                    HeaderText = "شماره حواله",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString),                    
                    Visible = false
                }; DGViewHeader.Columns.Add(Col_FactorMoveID);
                #endregion

                #region ColumnTaxBillParentID
                var Col_TaxBillParentID = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "TaxBillParentID",
                    Name = "TaxBillParentID",
                    HeaderText = "فاکتور ثبت سفارشی",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                }; DGViewHeader.Columns.Add(Col_TaxBillParentID);
                #endregion

                #region CreateDateTime
                var Col_CreateDateTime = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "CreateDateTime",
                    Name = "CreateDateTime",
                    HeaderText = "زمان ایجاد فاکتور",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(PersianDateTime)
                };DGViewHeader.Columns.Add(Col_CreateDateTime);
                #endregion

                #region تاریخ

                // This column is created under the name SentDateTime, which fetch uses to look it
                // up for its sort.
                DataGridViewColumn Col_Tarikh = DGViewHeader.GetNewDateColumn("SentDateTime", "زمان ارسال فاکتور", "تاریخ");
                Col_Tarikh.ValueType = typeof(PersianDateTime);
                
                DGViewHeader.Columns.Add(Col_Tarikh);
                #endregion

                // The grid is bound to dsHeader rather than to a list. fetch later swaps the list
                // inside dsHeader without rebinding the grid.
                DGViewHeader.DataSource = dsHeader;
                
                // The handler is added on every call, so calling SetGrid twice would run
                // CurrentCellChanged twice per cell change.
                DGViewHeader.CurrentCellChanged += new EventHandler(dGViewHeader_CurrentCellChanged);


                #endregion

                #region BodyGrid

                DGViewBody.BackgroundColor = BackgroundColorList;
                DGViewBody.DefaultCellStyle.Font = SystemFont;

                #region ColumnID
                // The Col_ID variable is reused for a new column object, because a column cannot
                // belong to two grids.
                Col_ID = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "ID",
                    Name = "ID",
                    HeaderText = "ردیف",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString),
                    Visible = false
                };DGViewBody.Columns.Add(Col_ID);
                #endregion

                #region ColumnNameCala
                var Col_NameCala = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "NameCala",
                    Name = "NameCala",
                    HeaderText = "نام کالا/خدمت",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                };DGViewBody.Columns.Add(Col_NameCala);
                #endregion

                #region ColumnFirstSerial
                var Col_FirstSerial = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "FirstSerial",
                    Name = "FirstSerial",
                    HeaderText = "شناسه کالا/خدمت",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                };DGViewBody.Columns.Add(Col_FirstSerial);
                #endregion

                #region ColumnMoshakhasat
                var Col_Moshakhasat = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "Moshakhasat",
                    Name = "Moshakhasat",
                    HeaderText = "مشخصه",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                };DGViewBody.Columns.Add(Col_Moshakhasat);
                #endregion

                #region ColumnBarcode
                var Col_Barcode = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = "Barcode",
                    Name = "Barcode",
                    HeaderText = "بارکد",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(textboxString)
                };DGViewBody.Columns.Add(Col_Barcode);
                #endregion

                #region ColumnNumberCala
                var Col_NumberCala = new DataGridViewPerDoColumn
                {
                    DataPropertyName = "NumberCala",
                    Name = "NumberCala",
                    HeaderText = "تعداد",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(decimal)
                };DGViewBody.Columns.Add(Col_NumberCala);
                #endregion

                #region ColumnPriceUCalaCurren
                var Col_PriceUCalaCurren = new DataGridViewDecimalColumn
                {
                    DataPropertyName = "PriceUCalaCurren",
                    Name = "PriceUCalaCurren",
                    HeaderText = "مبلغ واحد",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(decimal)
                };DGViewBody.Columns.Add(Col_PriceUCalaCurren);
                #endregion

                #region ColumnNumberTax
                var Col_NumberTax = new DataGridViewNumColumn
                {
                    DataPropertyName = "NumberTax",
                    Name = "NumberTax",
                    HeaderText = "مالیات",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    ValueType = typeof(decimal)
                };DGViewBody.Columns.Add(Col_NumberTax);
                #endregion

                // Like the header, the body grid stays bound to dsBody, and fetchBody replaces the
                // list inside it.
                DGViewBody.DataSource = dsBody;
                #endregion

                // Sorting runs last, after every header column exists, because DoSort looks the
                // current column up among them.
                DoSort();

            }
            catch (Exception _Err)
            {

                ExceptionMethods.ProcessException(this, _Err, connection.lang);
            }
        }
        /// <summary>
        /// Toggles the sort of the header column named by CurrentColumn.Key and resets the glyph
        /// and font of every other column. For example, a column whose glyph is None or Ascending
        /// turns Descending and is sorted descending, and a Descending one turns Ascending.
        /// </summary>
        private void DoSort()
        {
            bool myFlag = false;
            // view1 supplies the key matched against column names, the column passed to Sort and
            // the index used for the width update.
            var view1 = DGViewHeader.CurrentColumn;

            foreach (DataGridViewColumn column in DGViewHeader.Columns)
            {
                if (column.Name == view1.Key)
                {
                    if (column.HeaderCell.SortGlyphDirection == SortOrder.Descending)
                        column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    else
                        column.HeaderCell.SortGlyphDirection = SortOrder.Descending;

                    column.HeaderCell.Style.Font = BoldFont;

                    DGViewHeader.Sort(view1.Column, 
                        column.HeaderCell.SortGlyphDirection == SortOrder.Descending 
                        ? ListSortDirection.Descending 
                        : ListSortDirection.Ascending);

                    // The header text of the sorted column is shown on the search label as the
                    // current order.
                    lab_Search.OrderBy = column.HeaderText;

                    myFlag = true;
                }
                else
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                    column.HeaderCell.Style.Font = RegularFont;
                }
            }

            // The width update runs only if a column matched the key. Otherwise no column is bold
            // and no sort was applied.
            if (myFlag)
            {
                DGViewHeader.DisplayedColumnWidthChange(view1.Index);
                return;
            }
        }
        #endregion

        #region ComandBar

        #endregion
        #endregion

        #region Validate
        /// <summary>
        /// Appends an instructional message to ListValidateMessage, numbered one above the highest
        /// Index already there, and also passes it to vmViewMessage.
        /// </summary>
        private void AddViewMessage(string Message)
        {
            viewMessage _Message = new viewMessage();
            // The new entry is in the list while the maximum is taken, with its initial Index.
            // With existing indexes 1, 2 and 3 and a lower initial value, it gets 4.
            this.ListValidateMessage.Add(_Message);

            int Index = (from p in ListValidateMessage
                         orderby p.Index descending
                         select p.Index).FirstOrDefault();

            _Message.Index = Index + 1;
            _Message.Type = MessageType.AmoozeshMessage;
            _Message.Messages = Message;
            _Message.TM = DateTime.Now;
            _Message.Source = GetType().Name;

            vmViewMessage.AddMessageAdmin(_Message);
        }
        #endregion

        #region Explicit Method

        /// <summary>
        /// Sets TaxBillParentID for every row whose Post is Visibility.
        /// </summary>
        private void DoSetTaxBillParentID()
        {
            var RList = this.ListViewFactorAmaliat.Where(z => z.Post == ClsConstant.Visibility);

            foreach (var item in RList)
            {
                // A row is cleared to null when any instructional message contains both its ID,
                // left-padded with zeros to eight digits (1234 becomes 00001234), and its
                // AqtsadiNumber. Otherwise it keeps its existing TaxBillParentID or gets a new
                // lowercase 32-digit GUID. A null makes fetch skip the row.
                item.TaxBillParentID = this.ListValidateMessage.Any(z => z.Type == MessageType.AmoozeshMessage
                        && (z.Messages.IndexOf(item.ID.ToString().PadLeft(8, '0')) != -1)
                        && (z.Messages.IndexOf(item.AqtsadiNumber) != -1)) ? null : (string.IsNullOrEmpty(item.TaxBillParentID))
                        ? Guid.NewGuid().ToString("N").ToLower()
                        : item.TaxBillParentID;
            }
        }
        #endregion

        #region Event

        #endregion

        #region Dispose
        #endregion

        #region Members






        #endregion

        #region Designer Generate Code


        /// <summary>
        /// Created empty with the form, so code can add to it without creating it first.
        /// </summary>
        private List<int> listGovTaxSubject = new List<int>();
        private EnGovTaxFactorState govTaxFactorStateFilter;
        private EnGovTaxSubject currentGovTaxSubject;
        private string fileName;











        #endregion
    }
}
