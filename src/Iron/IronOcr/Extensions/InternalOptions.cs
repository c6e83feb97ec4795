/*
 * Holds one boolean, three integer settings and one ugsyxn value as plain read-write properties,
 * with no validation or logic of its own.
 */
namespace IronOcr.Extensions
{
    internal sealed class InternalOptions
    {
        /// <summary>
        /// Until set, the flag is false and each integer setting is zero.
        /// </summary>
        private bool flag;
        private int firstSetting;
        private int secondSetting;
        private int thirdSetting;
        private ugsyxn mode;

        public bool Flag
        {
            get { return this.flag; }
            set { this.flag = value; }
        }

        /// <summary>
        /// Setters accept any value, negative ones included, so callers must keep any range rules.
        /// </summary>
        public int FirstSetting
        {
            get { return this.firstSetting; }
            set { this.firstSetting = value; }
        }

        public int SecondSetting
        {
            get { return this.secondSetting; }
            set { this.secondSetting = value; }
        }

        public int ThirdSetting
        {
            get { return this.thirdSetting; }
            set { this.thirdSetting = value; }
        }

        public ugsyxn Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }
    }
}
