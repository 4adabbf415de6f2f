using System.Collections.Generic;
using System.Drawing;

namespace Elsanex
{
    /// <summary>
    /// The picker's slots as the monetary stock report uses them: an image per slot, the slot chosen, and the values
    /// the report reads back from the picker (its kind, warehouse code and name; the default given, as none is kept).
    /// </summary>
    public partial class Amin8LevelAfloat
    {
        public enum ValueEnum { enum1, value1, value2, value3, value4 }

        private readonly Dictionary<int, Image> slotImages = new Dictionary<int, Image>();

        public void SetImage(int slot, Image image)
        {
            slotImages[slot] = image;
        }

        /// <summary>How many slots (values) the picker offers.</summary>
        public int ValueCount { get; set; }

        /// <summary>The slot chosen.</summary>
        public int SelectedSlot { get; private set; }

        public void SetDefaultValue(int slot)
        {
            SelectedSlot = slot;
        }

        /// <summary>The value kept under the name: the default given (as the kind for enum1), as nothing keeps values on the picker.</summary>
        public object GetData(ValueEnum name, object defaultValue)
        {
            // enum1 keeps the report's kind (an EnSetrr), whatever number it is handed as
            if (name == ValueEnum.enum1 && defaultValue != null && !(defaultValue is global::Utilities.EnSetrr))
                return System.Enum.ToObject(typeof(global::Utilities.EnSetrr), defaultValue);
            return defaultValue;
        }

        /// <summary>The text of the previous and next buttons: the slot before the chosen one.</summary>
        public string PreviousSlotText { get; private set; }

        public void PreviousText()
        {
            PreviousSlotText = SelectedSlot > 0 ? (SelectedSlot - 1).ToString() : "";
        }

        /// <summary>Puts the kept values back on the picker (none are kept).</summary>
        public void RestoreData(bool clear)
        {
        }
    }
}
