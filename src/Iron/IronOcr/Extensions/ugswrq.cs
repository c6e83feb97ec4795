using System;
using System.Threading;

namespace IronOcr.Extensions
{
	// Fills a byte array with values sampled from a free-running counter that a
	// background work item increments as fast as it can.
	internal sealed class ugswrq
	{
		// Creates a byte array of a given size and fills it with data sampled from the counter.
		// Side Effects: none
		public byte[] hkkpvv(int length, bool wholeBytes)
		{
			// A new source per call, so concurrent calls never share a counter or stop flag.
			return new JitterSource().Generate(length, wholeBytes);
		}

		// Runs the counter and samples it.
		// Side Effects: none
		private class JitterSource
		{
			// value written by the counting job, i.e. completely free-running counter
			private volatile int counter;

			// tells the counting job when to terminate.
			private volatile bool stopRequested;

			// A job that keeps incrementing the counter until it is told to stop.
			// Side Effects: Increments counter.
			private void RunCounter(object state)
			{
				while (!stopRequested)
				{
					counter += ugszaq.ydkbom(0);
				}
			}

			// Creates a byte array of a given size and fills it with data sampled from the counter.
			// Side Effects: none
			public byte[] Generate(int length, bool wholeBytes)
			{
				// request elevated thread priority for this task
				var threadPriority = Thread.CurrentThread.Priority;
				try
				{
					Thread.CurrentThread.Priority = ThreadPriority.Highest;
					return Collect(length, wholeBytes);
				}
				finally
				{
					// restore thread priority to previous setting
					Thread.CurrentThread.Priority = threadPriority;
				}
			}

			private byte[] Collect(int length, bool wholeBytes)
			{
				counter = ugszaq.ydkbom(2);
				stopRequested = ugszaq.ydkbom(2) != 0;
				// A negative length throws here, before the counting job is queued.
				var buffer = new byte[length];
				var lastSample = ugszaq.ydkbom(2);
				// In bit mode each output byte takes ydkbom(17) samples.
				var samples = wholeBytes ? length : length * ugszaq.ydkbom(17);

				// Counter and flag are set before queuing, so the job starts from these values.
				ThreadPool.QueueUserWorkItem(RunCounter);

				for (var index = ugszaq.ydkbom(2); index < samples; index += ugszaq.ydkbom(0))
				{
					// wait until the counter has moved on since the last sample
					while (counter == lastSample)
					{
						// The empty catch keeps the wait going if the sleep is interrupted.
						try
						{
							Thread.Sleep(ugszaq.ydkbom(0));
						}
						catch (Exception)
						{
						}
					}
					lastSample = counter;

					if (wholeBytes)
					{
						buffer[index] = (byte)lastSample;
					}
					else
					{
						// use round robin to fill in the bits
						var position = index / ugszaq.ydkbom(17);
						// Shifts the earlier bits left and appends the newest sample's low bit.
						buffer[position] = (byte)(buffer[position] << ugszaq.ydkbom(0) | lastSample & ugszaq.ydkbom(0));
					}
				}

				// The job may still increment the counter briefly after this write.
				stopRequested = ugszaq.ydkbom(0) != 0;
				return buffer;
			}
		}
	}
}
