namespace IronOcr.Extensions
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Represent reusable logic to improve text recognition accuracy
    /// </summary>
    internal abstract class TextFilter
    {
        #region Properties

        /// <summary>
        /// A flag indicating whether the filter must be applied to dates
        /// </summary>
        public bool ApplyToDates { get; set; }

        /// <summary>
        /// A flag indicating whether the filter must be applied to inverted text
        /// </summary>
        public bool ApplyToInvertedText { get; set; }

        /// <summary>
        /// A flag indicating whether the filter must be applied when active
        /// </summary>
        public bool ApplyWhenActive { get; set; }
        #endregion

        #region Transform method
        /// <summary>
        /// Applies this filter unless <paramref name="isActive"/> is true and <see cref="ApplyWhenActive"/> is false
        /// </summary>
        /// <param name="result"></param>
        /// <param name="isActive"></param>
        /// <returns>
        /// The <see cref="string"/> using the current filter
        /// </returns>
        public virtual string Apply(string result, bool isActive)
        {
            // ApplyWhenActive only matters in active mode. When not active the filter always runs,
            // whatever that flag says.
            if (isActive)
            {
                if (ApplyWhenActive == true)
                {
                    return Transform(result);
                }
                return result;
            }
            return Transform(result);
        }

        /// <summary>
        /// Apply this filter if <see cref="ApplyToInvertedText"/> is true
        /// </summary>
        /// <param name="result"></param>
        /// <returns>
        /// The <see cref="string"/> using the current filter if <see cref="ApplyToInvertedText"/> is true
        /// </returns>
        public virtual string ApplyForInvertedText(string result)
        {
            // When the flag is off the input comes back as is and Transform is never called, so a
            // null passes through untouched.
            if (ApplyToInvertedText == false)
            {
                return result;
            }
            return Transform(result);
        }

        /// <summary>
        /// Apply this filter if <see cref="ApplyToDates"/> is true
        /// </summary>
        /// <param name="result"></param>
        /// <returns>
        /// The <see cref="string"/> using the current filter if <see cref="ApplyToDates"/> is true
        /// </returns>
        public virtual string ApplyForDates(string result)
        {
            if (ApplyToDates == false)
            {
                return result;
            }
            return Transform(result);
        }

        /// <summary>
        /// Carry out the filtering logic on the original string
        /// </summary>
        /// <param name="originalString">The string to transform</param>
        /// <returns>
        /// The transformed <see cref="string"/>
        /// </returns>
        protected abstract string Transform(string originalString);
        #endregion

        #region Overrides from object

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Hash uses the same type and three flags that Matches compares, so equal filters
            // always hash alike. Change both together. The flags are settable, so changing one
            // while a filter sits in a hash set or dictionary key loses it.
            unchecked
            {
                var result = this.GetType().GetHashCode();

                // Multiplying by 2351 before each XOR makes the flag order count, and unchecked
                // lets the product wrap instead of throwing.
                result = (result * 2351) ^ ApplyToDates.GetHashCode();
                result = (result * 2351) ^ ApplyToInvertedText.GetHashCode();
                result = (result * 2351) ^ ApplyWhenActive.GetHashCode();

                return result;
            }
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Anything that is not a TextFilter becomes null through "as", so it compares unequal.
            return this.Matches(obj as TextFilter);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Compares two filters
        /// </summary>
        /// <param name="other"><see cref="TextFilter"/> to compare this instance with</param>
        /// <returns>The <see cref="bool"/> corresponding to the comparison</returns>
        protected bool Matches(TextFilter other)
        {
            if (other == null)
                return false;

            // Filters compared must match type
            var sameType = this.GetType() == other.GetType();
            // The exact runtime type must match, not just "is", so a subclass never equals its
            // base and Equals stays symmetric.
            if (sameType == false)
                return false;

            if (ApplyToDates != other.ApplyToDates)
                return false;

            if (ApplyToInvertedText != other.ApplyToInvertedText)
                return false;

            if (ApplyWhenActive != other.ApplyWhenActive)
                return false;

            return true;
        }
        #endregion
    }
}
