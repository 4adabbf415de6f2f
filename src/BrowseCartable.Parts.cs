using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    // The members of BrowseCartable that its code uses and its file does not hold.
    public partial class BrowseCartable
    {
        /// <summary>The user whose inbox is searched: the one user of _ListUser (the piece's name for it); setting it
        /// makes it that one.</summary>
        private user user
        {
            get { return _ListUser == null ? null : _ListUser.FirstOrDefault(); }
            set { _ListUser = new List<user> { value }; }
        }

        /// <summary>The grid's current row.</summary>
        private GridViewRowInfo GrdRowInfo;

        /// <summary>Adds the grid's columns.</summary>
        private CommonFunctions GrdCommonFunctions;
    }
}
