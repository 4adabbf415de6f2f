using System;
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Shilat;
using Utilities;

namespace Elsanex.Menu__Shilat
{
    // What the coefficients' save and edit buttons call that stands nowhere else: the checks of a repeated coefficient
    // and the writing of the coefficient in the boxes.
    public partial class frmFoodCoefficient
    {
        /// <summary>Whether the side panel of the feedings by sex shows (the screen has none to show).</summary>
        public bool VisibleSexSideFeeding { get; set; }

        /// <summary>Whether another coefficient (than the one edited) holds that fish and food at that food size.</summary>
        private bool CheckCodeFish(int fishCode, int foodID, float sizeFood)
        {
            using (var db = new LinqDataBaseDataContext())
                return Others(db).ToList().Any(c => c.FishID == fishCode && c.FoodID == foodID && SameSize(c.SizeFood, sizeFood));
        }

        /// <summary>Whether another coefficient (than the one edited) holds that fish and weight goods item at that food size.</summary>
        private bool CheckCodeKala2(int fishCode, int codeKala2, float sizeFood)
        {
            using (var db = new LinqDataBaseDataContext())
                return Others(db).ToList().Any(c => c.FishID == fishCode && c.GoodsS2ID == codeKala2 && SameSize(c.SizeFood, sizeFood));
        }

        private IQueryable<FoodCoefficient> Others(LinqDataBaseDataContext db)
        {
            int edited = Status == FormStatus.Edit ? ID : 0;
            return db.FoodCoefficients.Where(c => c.ID != edited);
        }

        private static bool SameSize(double stored, float size)
        {
            return Math.Abs(stored - size) < 0.0005;
        }

        /// <summary>Writes the coefficient in the boxes: a new one (Status New), or over the one chosen (Edit, by ID); then
        /// the list shows the coefficients again. False when the one to edit is no longer there.</summary>
        private bool SaveData()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                FoodCoefficient coefficient;
                if (Status == FormStatus.Edit)
                {
                    coefficient = db.FoodCoefficients.FirstOrDefault(c => c.ID == ID);
                    if (coefficient == null)
                    {
                        msg.Information(rm.GetString("Msg_RecordIsNotExist", ci));
                        return false;
                    }
                }
                else
                {
                    coefficient = new FoodCoefficient();
                    db.FoodCoefficients.InsertOnSubmit(coefficient);
                }
                FeedingCount = (float)(txtFeedingCount.FltV ?? 0);
                WaterHeat = (float)(txtWaterHeat.FltV ?? 0);
                FCR1 = (float)TxtFCR1.Text.ToDouble();
                coefficient.FishID = txtCodeFish.IntV ?? 0;
                coefficient.FoodID = TxtCodeFood.IntV ?? 0;
                coefficient.GoodsS2ID = txtCodeKala2.IntV ?? 0;
                coefficient.SizeFood = SizeFood;
                coefficient.FeedingCount = FeedingCount;
                coefficient.WaterHeat = WaterHeat;
                coefficient.FCR = FCR1;
                db.SubmitChanges();
                ID = coefficient.ID;
            }
            AlistViewFoodCoefficient.ReplaceAll(objDBSelectsShilat.GetFoodCoefficient());
            return true;
        }
    }
}
