using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers.Class.F_Shilat
{
    // The feed conversion ratios (table FoodCoefficient) with the names of their fish and weight goods (goods items)
    // and of their food (Foods).
    public partial class clsDBSelectsShilat
    {
        /// <summary>The coefficients in code order, each with its fish's, food's and weight goods' names.</summary>
        public List<clsViewFoodCoefficient> GetFoodCoefficient()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var kalas = db.Kalas.ToDictionary(k => k.idKala, k => k.NameKala);
                var foods = db.Foods.ToDictionary(f => f.ID, f => f.Name);
                return db.FoodCoefficients.OrderBy(c => c.ID).ToList().Select(c => new clsViewFoodCoefficient
                {
                    ID = c.ID,
                    CodeFish = c.FishID,
                    NameFish = kalas.ContainsKey(c.FishID) ? kalas[c.FishID] : "",
                    CodeFood = c.FoodID,
                    NameFood = foods.ContainsKey(c.FoodID) ? foods[c.FoodID] : "",
                    CodeKala2 = c.GoodsS2ID,
                    NameKala2 = kalas.ContainsKey(c.GoodsS2ID) ? kalas[c.GoodsS2ID] : "",
                    SizeFood = (float)c.SizeFood,
                    FeedingCount = (float)c.FeedingCount,
                    WaterHeat = (float)c.WaterHeat,
                    FCR = (float)c.FCR
                }).ToList();
            }
        }

        /// <summary>The fish (goods item) of that code, by its code and name; null when there is none.</summary>
        public clsViewFoodCoefficient GetFishType(int code)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var kala = db.Kalas.FirstOrDefault(k => k.idKala == code);
                return kala == null ? null : new clsViewFoodCoefficient { CodeFish = kala.idKala, NameFish = kala.NameKala };
            }
        }
    }
}
