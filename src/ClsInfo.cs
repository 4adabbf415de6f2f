using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The captions of a goods list's bar tabs (add picture, barcode, quick barcode, facet, facet by group).</summary>
    public static class ClsInfo
    {
        public const string strBthAddPic = "افزودن تصویر", strBthBarcode = "بارکد", strBthBarcodeFast = "بارکد سریع",
            strBthFacet = "نما", strBthFacetByGroup = "نمای گروه";
    }

    /// <summary>The names of the program's cameras.</summary>
    public static class CameraInfo
    {
        public const string strProductsCamera = "ProductsCamera";
    }

    /// <summary>The settings of a camera that takes the pictures of what a screen lists; the first commit holds only its
    /// callers (a goods list opens it with the camera's name and the list's view).</summary>
    public class frmCameraSettings : Amin8Form
    {
        public frmCameraSettings(string cameraName, EnSetrr eSetrr, user currentUser, string viewName)
        {
            ESetrr = eSetrr;
            CurrentUser = currentUser;
            CameraName = cameraName;
            ListViewName = viewName;
            Text = cameraName;
        }

        public string CameraName { get; }
        public string ListViewName { get; }
    }

    /// <summary>The facet (look) of a goods item or group; the first commit holds only its callers (a goods list opens it
    /// with the item's or the group's code).</summary>
    public class frmFacet : Amin8Form
    {
        public frmFacet(user currentUser, EnSetrr eSetrr, int code)
        {
            CurrentUser = currentUser;
            ESetrr = eSetrr;
            Code = code;
        }

        public int Code { get; }
    }
}
