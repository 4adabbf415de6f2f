using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The goods price list the tiered discounts pick from (Browse_TakhfifatCapillary's add): every goods with its group, in
    /// this column order: group code and goods code (0, 1), goods and group name, barcode, sale, first and pattern price,
    /// price date and description (2 to 9), then its tiered discount prices (0 where it has none): count in a unit, unit, unit
    /// price (the sale price where it has none), counts without and with vacuum and their price differences (10 to 16). Enter closes it with OK on
    /// the rows chosen in grdGhymat, Escape with Cancel.
    /// </summary>
    public class Browse_CodeBaGheymatCapillary : Amin8Form
    {
        public readonly Amin8DataGridView grdGhymat = new Amin8DataGridView
        {
            Name = "grdGhymat", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = true, RowHeadersVisible = false
        };

        public Browse_CodeBaGheymatCapillary(user pCurrentUser, EnSetrr pESetrr, string pTitle, FormState pFormState)
            : base(pCurrentUser, pESetrr, pTitle, pFormState)
        {
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 450);
            KeyPreview = true;
            Controls.Add(grdGhymat);
            string[] headers = { "کد گروه", "کد کالا", "نام کالا", "نام گروه", "بارکد", "قیمت فروش", "قیمت اولیه", "قیمت الگو", "تاریخ", "شرح",
                "تعداد در واحد", "واحد", "قیمت واحد", "تعداد بدون وکیوم", "تعداد وکیوم", "تفاوت قیمت بدون وکیوم", "تفاوت قیمت وکیوم" };
            grdGhymat.ColumnAdded += (s, e) =>
            {
                if (e.Column.Index < headers.Length)
                    e.Column.HeaderText = headers[e.Column.Index];
            };
            grdGhymat.DataSource = GeneralFun.TableFill(
                "SELECT k.[CodeGorouh], k.[idKala] AS [Code], k.[NameKala], g.[NameGorouheKala] AS [NameGorouh], k.[Barcod], k.[PriceForush], " +
                "k.[FiAvalieye], k.[CostPattern], p.[Tarikh], p.[Sharh], COALESCE(p.[TedadYek], 0) AS [TedadYek], p.[Vahed], " +
                "COALESCE(p.[GhymatYek], k.[PriceForush]) AS [GhymatYek], COALESCE(p.[TedadNotVaccume], 0) AS [TedadNotVaccume], " +
                "COALESCE(p.[TedadVaccume], 0) AS [TedadVaccume], COALESCE(p.[GhymatTafNotVaccume], 0) AS [GhymatTafNotVaccume], " +
                "COALESCE(p.[GhymatTafVaccume], 0) AS [GhymatTafVaccume] " +
                "FROM [dbo].[Kala] k LEFT JOIN [dbo].[GorouheKala] g ON g.[idGorouheKala] = k.[CodeGorouh] " +
                "LEFT JOIN [dbo].[GheymatCapillary] p ON p.[Code] = k.[idKala] ORDER BY k.[CodeGorouh], k.[idKala]");
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    DialogResult = DialogResult.OK;
                else if (e.KeyCode == Keys.Escape)
                    DialogResult = DialogResult.Cancel;
            };
        }
    }
}
