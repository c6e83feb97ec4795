/*
 * Dispatch runs each listener's nquwee hook, then the handler that the registry finds for the
 * message's lbqpfw key, then each listener's nquwed hook. It returns one status code when a
 * handler ran and another when none was found. Static flags shared across all instances control
 * console logging of both outcomes.
 */
using System;
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed class MessageDispatcher
	{
		public MessageDispatcher(iodgje context, iodgjb owner)
		{
			this.context = context;
			this.owner = owner;
			this.registry = new HandlerRegistry(context);
		}

		/// <summary>
		/// Calls nquwed on each listener in insertion order and always returns false; a listener
		/// that adds or removes listeners during the loop makes the ArrayList enumerator throw.
		/// </summary>
		private bool NotifyAfter(iodgjy message)
		{
			IEnumerator enumerator = this.listeners.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					((iodgjx)enumerator.Current).nquwed(message);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				bool flag = disposable != null;
				if (flag)
				{
					disposable.Dispose();
				}
			}
			return false;
		}

		private bool NotifyBefore(iodgjy message)
		{
			IEnumerator enumerator = this.listeners.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					((iodgjx)enumerator.Current).nquwee(message);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				bool flag = disposable != null;
				if (flag)
				{
					disposable.Dispose();
				}
			}
			return false;
		}

		private int Handle(iodgjy message, int code)
		{
			// A null message gets the same status as a handled one.
			int result = iodiil.agynah(1);
			bool flag = message == null;
			if (flag)
			{
				return result;
			}
			// The registry falls back to its default entry, so a null handler means no default
			// exists or the lookup threw.
			iodgjz handler = this.registry.FindHandler(message.lbqpfw);
			bool flag2 = handler != null;
			if (flag2)
			{
				handler.cgabwt(message);
				bool flag3 = MessageDispatcher.LogEnabled && MessageDispatcher.LogHandled;
				if (flag3)
				{
					Console.Out.WriteLine(string.Format(iodiio.agynar(string.Empty, 62440), message.lbqpfw, message.lbqpgc, message.lbqpfy));
				}
				return result;
			}
			result = iodiil.agynah(117);
			bool flag4 = MessageDispatcher.LogEnabled && MessageDispatcher.LogUnhandled;
			if (flag4)
			{
				Console.Out.WriteLine(string.Format(iodiio.agynar(string.Empty, 59964), message.lbqpfw, message.lbqpgc, message.lbqpfy));
			}
			return result;
		}

		private bool NotifyRaised(iodgjy message)
		{
			IEnumerator enumerator = this.listeners.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					((iodgjx)enumerator.Current).nquwef(message);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				bool flag = disposable != null;
				if (flag)
				{
					disposable.Dispose();
				}
			}
			return false;
		}

		public void AddListener(iodgjx listener)
		{
			this.listeners.Add(listener);
		}

		/// <summary>
		/// Listener hooks bracket the handler; if a before-hook or the handler throws, the
		/// after-hooks are skipped.
		/// </summary>
		public int Dispatch(iodgjy message, int code)
		{
			this.NotifyBefore(message);
			int result = this.Handle(message, code);
			this.NotifyAfter(message);
			return result;
		}

		/// <summary>
		/// Removes only the first matching entry; an absent listener is ignored.
		/// </summary>
		public void RemoveListener(iodgjx listener)
		{
			this.listeners.Remove(listener);
		}

		static MessageDispatcher()
		{
			// Logging needs LogEnabled plus the per-outcome flag; these defaults can be
			// overwritten at any time since the fields are public.
			MessageDispatcher.LogEnabled = (iodiil.agynah(1) != 0);
			MessageDispatcher.LogHandled = (iodiil.agynah(1) != 0);
			MessageDispatcher.LogUnhandled = (iodiil.agynah(0) != 0);
		}

		public static bool LogEnabled;

		public static bool LogHandled;

		public static bool LogUnhandled;

		private readonly HandlerRegistry registry;

		private iodgjb owner;

		private iodgje context;

		private readonly ArrayList listeners = new ArrayList();
	}
}
