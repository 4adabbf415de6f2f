/*
 * Saves checked factor ids to checked.xml beside the executable. Entries sharing an fId are
 * collapsed first, and only each id is serialized.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using mLib;

namespace Elsanex
{
    public class clsFactorChecked
    {
        public void saveChecked(List<DataBaseControlers.factorchecked> ListChecked)
        {
            ListChecked = ListChecked.Distinct((x, y) => x.fId == y.fId).ToList();
            List<factorchecked> toSave = new List<factorchecked>();

            foreach (var item in ListChecked)
            {
                toSave.Add(new factorchecked() { fId = item.fId });
            }

            XmlSerializer s = new XmlSerializer(typeof(List<factorchecked>));
            // File.CreateText replaces any existing file, so each call writes just this list.
            using (StreamWriter sw = File.CreateText(Path.GetDirectoryName(Application.ExecutablePath) + "/checked.xml"))
            {
                s.Serialize(sw, toSave);
            }
        }
    }
}
