using System.Collections.Generic;
using System.Data;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>What a screen refers to while it runs: the signed-in user, the connection to the database and the
    /// user's own key settings.</summary>
    public class ProgramReference
    {
        public ProgramReference(user currentUser, LinqDataBaseDataContext db)
        {
            EnSeda = new Session { T_Karbar = currentUser == null ? 0 : currentUser.ID };
            UConnector = db.Connection;
        }

        public Session EnSeda { get; private set; }
        public IDbConnection UConnector { get; private set; }
        public KeySettings LSetrr { get; } = new KeySettings();

        public class Session
        {
            /// <summary>The signed-in user's number.</summary>
            public int T_Karbar { get; set; }
        }

        public class KeySettings
        {
            /// <summary>The key code the user chose for a screen's action, by the screen's key.</summary>
            public Dictionary<string, object> ShowKeyCustomSettings { get; } = new Dictionary<string, object>();
        }
    }
}
