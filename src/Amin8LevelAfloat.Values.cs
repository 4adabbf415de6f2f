namespace Elsanex
{
    /// <summary>The three levels of the picker as the report dialogs ask them whether a level is picked.</summary>
    public partial class Amin8LevelAfloat
    {
        public PickedLevel UCLevelAfloat1 { get { return new PickedLevel(VLevelAfloat1 != null); } }
        public PickedLevel UCLevelAfloat2 { get { return new PickedLevel(VLevelAfloat2 != null); } }
        public PickedLevel UCLevelAfloat3 { get { return new PickedLevel(VLevelAfloat3 != null); } }

        public class PickedLevel
        {
            public PickedLevel(bool valueExist)
            {
                ValueExist = valueExist;
            }

            /// <summary>Whether a floating level is picked on this level.</summary>
            public bool ValueExist { get; private set; }
        }
    }
}
