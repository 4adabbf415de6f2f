using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The cost report's choice opened for a city picked from the cities' list when that list was
    /// opened from a report: it keeps the city and the user the report is for.</summary>
    public class frmRPT_Select_Cost : Amin8Form
    {
        public frmRPT_Select_Cost(clsViewCityTownships city, user pCurrentUser) : base(pCurrentUser)
        {
            City = city;
            CurrentUser = pCurrentUser;
            Text = city.CityName + " " + city.TownshipName;
        }

        public clsViewCityTownships City { get; }
    }
}
