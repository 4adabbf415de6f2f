using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FormsTools.Constants
{
    /// <summary>Texts and lists the account screens build their fields from.</summary>
    public static class ClsParamUtilitis
    {
        /// <summary>The number written with the mask's grouping: a mask with commas groups the digits by three.</summary>
        public static string strAdadPreWithMascara(string number, string mask)
        {
            long value;
            if (!long.TryParse((number ?? "").Replace(",", ""), out value))
                return number ?? "";
            return (mask ?? "").Contains(",") ? value.ToString("#,0") : value.ToString();
        }

        /// <summary>The values of an enumeration: each value's number (Value) and name (Key).</summary>
        public static List<KeyValuePair<string, string>> GetEnumurator(Type type)
        {
            return Enum.GetValues(type).Cast<Enum>().Select(v => new KeyValuePair<string, string>(v.ToString(), Convert.ToInt32(v).ToString())).ToList();
        }

        /// <summary>The enumeration's value of the number.</summary>
        public static void GetItemForByVal<T>(T type, string number, out T value) where T : struct
        {
            value = (T)Enum.ToObject(typeof(T), int.Parse(number));
        }
    }

    public static class BusinessFarsi
    {
        /// <summary>Writes the box right to left, as Persian text is written.</summary>
        public static void FarsiChar<T>(ref T box) where T : TextBox
        {
            box.RightToLeft = RightToLeft.Yes;
        }
    }

    /// <summary>An account's picture: shown from a file, and kept as a file of the pictures' folder.</summary>
    public static class ClsSetPictures
    {
        public static void SetPicture(ref PictureBox box, string fileName)
        {
            using (var image = Image.FromFile(fileName))
                box.Image = new Bitmap(image);
        }

        /// <summary>Writes the picture under the name in the folder; nothing without a picture or a name.</summary>
        public static void SaveFilePicture(string fileName, Image image, string folder)
        {
            if (image == null || string.IsNullOrEmpty(fileName))
                return;
            Directory.CreateDirectory(folder);
            image.Save(Path.Combine(folder, fileName), System.Drawing.Imaging.ImageFormat.Bmp);
        }
    }
}
