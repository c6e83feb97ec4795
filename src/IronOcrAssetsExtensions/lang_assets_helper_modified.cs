/*
 * Defines five sealed option classes, and each is only a mutable set of fields exposed through
 * get/set properties, with no validation, defaults or side effects. Each class derives from or
 * implements its own base type (tlqaqs<byte>, tlqaqt, tlqaqu, tlqaqv, tlqaqw), so code written
 * against those types can receive these objects. Values come back exactly as they were set, and
 * instances share no state. Unset fields keep their language defaults: null for nullable fields, 0
 * for ints and false for bools.
 */
#region


#endregion

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Keeps a mode and three component slots typed tlqajr&lt;byte&gt;; each slot keeps its type's
    /// default until assigned, and nothing checks the slots against the mode.
    /// </summary>
    internal sealed class ByteComponentOptions : tlqaqs<byte>
    {
        private tlqakr mode;

        private tlqajr<byte> firstComponent;

        private tlqajr<byte> secondComponent;

        private tlqajr<byte> thirdComponent;

        public tlqakr Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }


        public tlqajr<byte> FirstComponent
        {
            get
            {
                return this.firstComponent;
            }
            set
            {
                this.firstComponent = value;
            }
        }


        public tlqajr<byte> SecondComponent
        {
            get
            {
                return this.secondComponent;
            }
            set
            {
                this.secondComponent = value;
            }
        }


        public tlqajr<byte> ThirdComponent
        {
            get
            {
                return this.thirdComponent;
            }
            set
            {
                this.thirdComponent = value;
            }
        }
    }

    /// <summary>
    /// Pairs a tlqakk kind with an optional scale factor.
    /// </summary>
    internal sealed class ScaledOptions : tlqaqt
    {
        private tlqakk kind;

        /// <summary>
        /// Because the field is nullable, null means no scale was given, which differs from an
        /// explicit 0; negative or NaN values are also kept unchanged.
        /// </summary>
        private double? scale;

        public tlqakk Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }


        public double? Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }
    }

    /// <summary>
    /// Carries eight optional tlqarz values, a count and an enabled flag; the class enforces no
    /// link between them, so MinimumValue may exceed MaximumValue and Count need not match how many
    /// values are set.
    /// </summary>
    internal sealed class ValueSetOptions : tlqaqu
    {
        private tlqarz? startValue;

        private tlqarz? middleValue;

        private tlqarz? endValue;

        /// <summary>
        /// Starts at 0 and accepts any int, negative included.
        /// </summary>
        private int count;

        private tlqarz? lowValue;

        private tlqarz? midValue;

        private tlqarz? highValue;

        /// <summary>
        /// Defaults to false, so a freshly built instance reads as disabled until this is set.
        /// </summary>
        private bool enabled;

        private tlqarz? minimumValue;

        private tlqarz? maximumValue;

        public tlqarz? StartValue
        {
            get
            {
                return this.startValue;
            }
            set
            {
                this.startValue = value;
            }
        }


        public tlqarz? MiddleValue
        {
            get
            {
                return this.middleValue;
            }
            set
            {
                this.middleValue = value;
            }
        }


        public tlqarz? EndValue
        {
            get
            {
                return this.endValue;
            }
            set
            {
                this.endValue = value;
            }
        }


        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }


        public tlqarz? LowValue
        {
            get
            {
                return this.lowValue;
            }
            set
            {
                this.lowValue = value;
            }
        }


        public tlqarz? MidValue
        {
            get
            {
                return this.midValue;
            }
            set
            {
                this.midValue = value;
            }
        }


        public tlqarz? HighValue
        {
            get
            {
                return this.highValue;
            }
            set
            {
                this.highValue = value;
            }
        }


        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }


        public tlqarz? MinimumValue
        {
            get
            {
                return this.minimumValue;
            }
            set
            {
                this.minimumValue = value;
            }
        }


        public tlqarz? MaximumValue
        {
            get
            {
                return this.maximumValue;
            }
            set
            {
                this.maximumValue = value;
            }
        }
    }

    /// <summary>
    /// Holds an on/off flag and a tlqarv mode.
    /// </summary>
    internal sealed class ToggleOptions : tlqaqv
    {
        private bool enabled;

        /// <summary>
        /// Mode is independent of Enabled; assigning a mode does not turn the option on.
        /// </summary>
        private tlqarv mode;

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }


        public tlqarv Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }
    }

    /// <summary>
    /// Combines an enabled flag, an optional numeric threshold and a tlqaro mode.
    /// </summary>
    internal sealed class ThresholdOptions : tlqaqw
    {
        private bool enabled;

        /// <summary>
        /// Null means no threshold was supplied; any double is stored without a range check, so
        /// setting 0.5 reads back as 0.5 and setting -1 reads back as -1.
        /// </summary>
        private double? threshold;

        private tlqaro mode;

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }


        public double? Threshold
        {
            get
            {
                return this.threshold;
            }
            set
            {
                this.threshold = value;
            }
        }


        public tlqaro Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }
    }
}
