using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.DefinitionsInterface
{
    /// <summary>The definitions' screens' shared settings, and the accounts a definition opens.</summary>
    public class DefinitionInterface
    {
        public class WindowSetting
        {
            /// <summary>The factors a chooser window's designed height and width are scaled by.</summary>
            public double KeyPictureGetHeightWithFactor { get; set; } = 1;
            public double KeyPictureGetWidthWithFactor { get; set; } = 1;
        }

        public class DefaultSetting
        {
            /// <summary>Whether chooser windows open filling the screen.</summary>
            public bool showOrCloseFullScreen { get; set; }
        }

        public static WindowSetting KeySetting { get; } = new WindowSetting();
        public static DefaultSetting defaultSetting { get; } = new DefaultSetting();

        public user CurrentUser { get; private set; }
        public EnSetrr ESetrr { get; private set; }

        public DefinitionInterface(user currentUser, EnSetrr eSetrr)
        {
            CurrentUser = currentUser;
            ESetrr = eSetrr;
        }

        /// <summary>
        /// Opens the item that a new member's accounts are kept under (in the folder given) and returns its number,
        /// which links the member's account rows: one above the greatest number kept.
        /// </summary>
        public int HesabAddWithKartablNew(string folderPath, EnSetrr eSetrr, Form owner)
        {
            return new clsDBstockholderHesab().NextItemID();
        }
    }
}

namespace Elsanex
{
    /// <summary>Where the accounts of the program's members are kept.</summary>
    public static class HesabGet
    {
        public static string MemberHesabFolderPath { get { return "StockHolder"; } }
    }
}
