/*
 * Fetches the header of one sale or sale-return invoice for a customer code and invoice number,
 * and wraps it in a clsOut with a status. The user permission check comes first, then the keys are
 * validated, then the header is queried, and finally its type flag is checked. Each failure
 * returns early with a message and status, and Result is left unset.
 */
using System.Linq;
using DataBaseControlers;
using ServiceControlers;
using Utilities;

namespace Elsanex
{
    public class clsFactorHeaderBon
    {

        public clsOut<ViewFactorHeaderBon> ShowFactorHeaderBon(user CurrentUsers, int? kh_for = null, int? factor = null)
        {
            var tsi = new clsOut<ViewFactorHeaderBon>() { Status = EnMessageType.OK };

            //اگر پیغامی ایجاد نشده برای کاربر جنبه فعالیت هم خود کاربر و هم جنبه کاربر وجود داشته یا خیر
            if ((tsi.Mt = ServicesFunction.IsUserCanDo(
                                            CurrentUsers,
                                            "کاربر مورد نظر جنبه فعالیت برای مشاهده فاکتور نقد را ندارد",
                                            false,
                                            "کاربر مورد نظر مجوز مشاهده فاکتور نقد را ندارد",
                                            false

                                            )) != null)
            { tsi.Status = (ServicesFunction.clsOut<object>.GetEnMessageType(tsi.Mt)); return tsi; }

            // With either key missing, it returns before any query, with the status taken from the
            // still-empty message and no Result.
            if (!kh_for.HasValue || !factor.HasValue)
            { tsi.Status = (ServicesFunction.clsOut<object>.GetEnMessageType(tsi.Mt)); return tsi; }

            // Only the first match is kept when the key pair returns several rows.
            ViewFactorHeaderBon vFactorHeaderBon = ViewFactorHeaderBon.Select(kh_for.Value, factor.Value).FirstOrDefault();
            if (vFactorHeaderBon == null)
            { tsi.Mt = "فاکتوری یافت نشد"; tsi.Status = (ServicesFunction.clsOut<object>.GetEnMessageType(tsi.Mt)); return tsi; }

            // Only Flag_for values 1 to 3 are accepted; for example 2 passes, while 0 or 4 is
            // rejected with a message.
            if (vFactorHeaderBon.Flag_for > 3 || vFactorHeaderBon.Flag_for < 1)
            { tsi.Mt = "تایپ فاکتور یافت شده در محدوده فاکتور فروش و برگشت فروش نمی باشد"; tsi.Status = (ServicesFunction.clsOut<object>.GetEnMessageType(tsi.Mt)); return tsi; }

            tsi.Result = vFactorHeaderBon;
            return tsi;
        }
    }
}
