namespace DRADEREX.TextBox
{
    using System.ComponentModel;

    /// <summary>
    /// TextBox control which supports the Integer behavior.
    /// </summary>
    [Description( "TextBox control which supports the Integer behavior.")]
    public class IntegerTextBox : NumericTextBox
    {

        /// <summary>
        /// Creates a new <see cref="IntegerTextBox"/> with a default mask.
        /// </summary>
        public IntegerTextBox() : base()
        {}

        /// <summary>
        /// Creates a new <see cref="IntegerTextBox"/> with a maximum number of whole digits.
        /// </summary>
        /// <param name="maxWholeDigits">
        /// The maximum number of whole digits to be allowed.
        /// </param>
        public IntegerTextBox(int maxWholeDigits) : base()
        {
            // The base constructor runs first, so this digit limit is applied on top of the
            // defaults it sets.
            this.MaxWholeDigits = maxWholeDigits; 
        }

        /// <summary>
        /// Creates a new <see cref="IntegerTextBox"/> with a custom behavior.
        /// </summary>
        /// <param name="behavior">
        /// The behavior to be used.
        /// </param>
        public IntegerTextBox(IntegerBehavior behavior) : this()
        {
            // Chains to the parameterless constructor, so the default setup runs first and the
            // given behavior then replaces it.
            this.Behavior = behavior;
        }
    }

    /// <summary>
    /// TextBox control which supports the Currency behavior.
    /// </summary>
    [
        Description( "TextBox control which supports the Currency behavior."),
        Designer(typeof(CurrencyTextBox.Designer))
    ]
    public class CurrencyTextBox : NumericTextBox
    {

        /// <summary>
        /// Creates a new <see cref="CurrencyTextBox"/> with a default mask.
        /// </summary>
        public CurrencyTextBox() : base()
        { 
        }

        /// <summary>
        /// Creates a new <see cref="CurrencyTextBox"/> with a custom behavior.
        /// </summary>
        /// <param name="behavior">
        /// The behavior to be used.
        /// </param>
        public CurrencyTextBox(CurrencyBehavior behavior) : this()
        {
            this.Behavior = behavior;
        }


        #region Designer
        /// <summary>
        /// Design-time support for CurrencyTextBox, derived from the NumericTextBox designer.
        /// </summary>
        internal class Designer : NumericTextBox.Designer
		{
			protected override void PostFilterProperties(System.Collections.IDictionary properties)
			{
				// Hides DecimalSeparator in the designer's property list for currency boxes.
				properties.Remove("DecimalSeparator");
			}
		}
        #endregion

    }
}
