/*
 * Changes the warranty through So_Sec_Exe only if the admin-password prompt (when requested) and
 * the volume-ID check both match. It returns false on either mismatch, or when the change reports
 * errors, which are shown to the user.
 */
using SoltaRioExeSecure.Exe;


namespace Elsanex.Z_Z.Lock.ChangeWarranty
{
    public class clsChangeWarranty
    {
        public bool ChangeWarranty(bool GetAdminPass=true)
        {
            if(GetAdminPass)
            if (new frmAdminPanel("گذرواژه مدیر سیستم").Return_AdminPass("DB") != 2833)
                return false;
            if (So_Sec_Exe.GetMyVolID() != "109678994") return false;
            bool Ret;
            ClsErrorList ErrorList = new ClsErrorList();
            So_Sec_Exe.ChangeWarranty(ErrorList);
            if (ErrorList.Count > 0)
            { MainNumle.StaticElsanex.ShowError(ErrorList.ErrorMessaeg); Ret = false; }
            else
                Ret= true;
            if (GetAdminPass) 
            new frmAdminPanel("").Close();

            return Ret;
        }
    }
}
