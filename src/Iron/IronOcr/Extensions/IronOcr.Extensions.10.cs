/*
 * Holds one boolean switch that callers read and set; it starts false.
 */
namespace IronOcr.Extensions
{
	internal sealed class FlagHolder
	{
	    private bool enabled;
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
	}
}
