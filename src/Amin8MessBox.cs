using System.Collections.Generic;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The messages of a screen, kept by the screen's name: each message with the title it shows under.
    /// </summary>
    public class Amin8MessBox
    {
        public Amin8MessBox(user currentUser, string service, Utilities.arrFormName formName)
        {
            FormName = formName;
        }

        public Utilities.arrFormName FormName { get; private set; }

        public List<string> strMess { get; } = new List<string>();

        public List<string> strMessHeaderID { get; } = new List<string>();
    }
}
