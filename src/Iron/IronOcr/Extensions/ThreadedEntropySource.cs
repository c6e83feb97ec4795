/*
 * Produces bytes through a new Generator per call; Generate runs upappx with the calling thread's
 * priority changed and then restored, and SpinCounter adds to a shared volatile counter until
 * stopRequested is set.
 */
namespace IronOcr.Extensions
{
	internal sealed partial class ThreadedEntropySource
	{
		public byte[] GetBytes(int count, bool variant)
		{
			// Each call gets fresh counter and stop state.
			return new ThreadedEntropySource.Generator().Generate(count, variant);
		}

		private partial class Generator
		{
			private void SpinCounter(object state)
			{
				if (this.stopRequested)
				{
					return;
				}
				for (; ; )
				{
					this.counter += iodiil.agynah(0);
					if (this.stopRequested)
					{
						break;
					}
				}
			}

			public byte[] Generate(int count, bool variant)
			{
				System.Threading.ThreadPriority priority = System.Threading.Thread.CurrentThread.Priority;
				byte[] result;
				try
				{
					System.Threading.Thread.CurrentThread.Priority = (System.Threading.ThreadPriority)iodiil.agynah(11);
					result = this.upappx(count, variant);
				}
				finally
				{
					// In finally, so the original priority returns even when upappx throws.
					System.Threading.Thread.CurrentThread.Priority = priority;
				}
				return result;
			}

			private volatile int counter;

			private volatile bool stopRequested;
		}
	}
}
