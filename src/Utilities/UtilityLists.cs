/*
 * Holds the value and text pairs that combo boxes bind to. ComboItem pairs an int with its display
 * text, and ComboPack exposes ready-made lists of these items.
 */
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>The lists the program's combo boxes show.</summary>
    public static class UtilityLists
    {
        /// <summary>
        /// Value and ItemName have private setters and are set only in the constructor, so an item
        /// never changes after it is created.
        /// </summary>
        public class ComboItem
        {
            public ComboItem(int value, string itemName)
            {
                Value = value;
                ItemName = itemName;
            }

            public int Value { get; private set; }
            public string ItemName { get; private set; }
        }

        public static class ComboPack
        {
            /// <summary>The subjects of the tax office's reports, in the order of EnGovTaxSubject.</summary>
            public static List<ComboItem> ListCombos_GovTaxSubject
            {
                get
                {
                    // A new list is built on every read, so a caller that sorts or edits the list
                    // it gets does not change what later callers receive. Each Value is the
                    // EnGovTaxSubject member cast to int, so a combo that binds on Value gives
                    // back a number that casts straight to the enum. The items appear in the order
                    // they are written here.
                    return new List<ComboItem>
                    {
                        new ComboItem((int)EnGovTaxSubject.FactorSale, "فاکتور فروش"),
                        new ComboItem((int)EnGovTaxSubject.ReturnFactor, "برگشت از فروش"),
                        new ComboItem((int)EnGovTaxSubject.SendFactor, "ارسال فاکتور"),
                        new ComboItem((int)EnGovTaxSubject.Buying, "خرید"),
                        new ComboItem((int)EnGovTaxSubject.InventoryOfAssets, "موجودی دارایی ها"),
                        new ComboItem((int)EnGovTaxSubject.MerchandiseWaste, "ضایعات کالا"),
                        new ComboItem((int)EnGovTaxSubject.Other, "سایر"),
                        new ComboItem((int)EnGovTaxSubject.ReversalBuying, "ابطال خرید"),
                        new ComboItem((int)EnGovTaxSubject.ReversalSale, "ابطال فروش"),
                        new ComboItem((int)EnGovTaxSubject.ReversalSelling, "ابطال فروش کالا"),
                        new ComboItem((int)EnGovTaxSubject.Sale, "فروش"),
                        new ComboItem((int)EnGovTaxSubject.Selling, "فروش کالا"),
                        new ComboItem((int)EnGovTaxSubject.StorageInventory, "موجودی انبار"),
                        new ComboItem((int)EnGovTaxSubject.StoreSideTransfer, "انتقال بین شعب"),
                        new ComboItem((int)EnGovTaxSubject.StoreTransfer, "انتقال بین انبارها"),
                    };
                }
            }
        }
    }
}
