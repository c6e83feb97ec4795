/*
 * Decides whether to allow a request: yntfcb gets a bpesam service from its bpesar argument and
 * returns bpesdg.Deny unless the values that service reports fit the configured settings, and
 * otherwise hands the call to the base yntfcb. Three settings drive it: two lists separated by
 * commas or slashes, matched without regard to case against service.twnwdl(yug) and
 * service.tcfynw, and a nullable flag that, when false, denies whenever service.tcfyns is true. A
 * null or empty list, or an unset flag, skips its check. Property getters call yntfca before
 * returning their field.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class bpesdn : bpesdh
    {
        private string allowedValues;

        private string allowedSecondaryValues;

        private System.Nullable<bool> allowMarked;

        public override string Name
        {
            get
            {
                return bpespg.pyapmn(bpeuss.vskuhw("", 58085), bpeusp.vskuhm(482));
            }
        }

        public string qwmsxf
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 61174), bpeusp.vskuhm(824)) });
                return this.allowedValues;
            }
            set
            {
                this.allowedValues = value;
            }
        }

        public string qwmsxg
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 57721), bpeusp.vskuhm(825)) });
                return this.allowedSecondaryValues;
            }
            set
            {
                this.allowedSecondaryValues = value;
            }
        }

        public System.Nullable<bool> qwmsxh
        {
            get
            {
		        this.yntfca(new object[] { this.Name, bpespg.pyapmn(bpeuss.vskuhw("", 60352), bpeusp.vskuhm(826)) });
                return this.allowMarked;
            }
            set
            {
                this.allowMarked = value;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns Deny at once, so tcfynw and
        /// tcfyns are read only when the earlier checks pass; yuh and yui are not examined here and
        /// go straight to the base call.
        /// </summary>
        public override bpesdg yntfcb(bpesar yug, System.Type yuh, object yui)
        {
            #region Input validation

	        if (yug == null)
			{
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57428), bpeusp.vskuhm(827)));
            }

            // ykuaed is given the requested Type; a null result leads to the
            // InvalidOperationException below rather than letting the request through.
            var service = (bpesam)yug.ykuaed(typeof(bpesam));

            if (service == null)
			{
                throw new System.InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 62935), bpeusp.vskuhm(828)));
            }

            string allowedList = allowedValues;

            if(!string.IsNullOrEmpty(allowedList))
            {
                // Example: "Admin, user/Guest" yields "Admin", " user" and "Guest"; entries are
                // trimmed before comparing, so an actual value of "USER" matches the second. An
                // empty entry from ",," trims to "" and matches only an empty actual value, and a
                // null actual value matches nothing.
                string[] allowedItems = allowedList.Split(',','/');

                string actual = service.twnwdl(yug);

                int index;

                for(index = 0; index < allowedItems.Length; index++)
                {
                    if (string.Equals(allowedItems[index].Trim(), actual, System.StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                }

                // The loop stops early only on a match, so an index equal to the item count means
                // no entry matched.
                if (index == allowedItems.Length)
                {
                    return bpesdg.Deny;
                }
            }

            string secondaryList = allowedSecondaryValues;

            if (!string.IsNullOrEmpty(secondaryList))
            {
                string[] secondaryItems = secondaryList.Split(',', '/');

                string secondaryActual = service.tcfynw;

                int secondaryIndex;

                for(secondaryIndex = 0; secondaryIndex < secondaryItems.Length; secondaryIndex++)
                {
                    if (string.Equals(secondaryItems[secondaryIndex].Trim(), secondaryActual, System.StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                }

                if (secondaryIndex == secondaryItems.Length)
                {
                    return bpesdg.Deny;
                }
            }

            // Null and true both skip this check; only an explicit false denies when tcfyns is
            // true.
            if (allowMarked.HasValue && !allowMarked.Value)
            {
                if (service.tcfyns)
                {
                    return bpesdg.Deny;
                }
            }

            #endregion

            // Reached only when every configured check has passed.
            return base.yntfcb(yug, yuh, yui);
        }
    }
}
