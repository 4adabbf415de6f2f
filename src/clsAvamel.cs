namespace Elsanex
{
    using DataBaseControlers;
    using ServiceControlers;
    using Utilities;

    public class clsAvamel
    {
        public void Avamel(user CurrentUser, Utilities.EnSetrr ESetrr)
        {
            new Browse_Avamel("عوامل", FormState.Browse, CurrentUser, ESetrr).Show();
        }

        /// <summary>
        /// Add, Edit and Delete return true for any arguments, including a null user or any code.
        /// </summary>
        public bool Add(user CurrentUser, Utilities.EnSetrr ESetrr)
        {
            return true;
        }
        public bool Edit(user CurrentUser, Utilities.EnSetrr ESetrr, int oldCode)
        {
            return true;
        }

        public bool Delete(int ID, string Name)
        {
            return true;
        }


    }
}
