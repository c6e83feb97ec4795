/*
 * Caches one handler per target type. fvgbff looks up the handler for the target type. On the
 * first request for a type it has not seen, it reads a bpesfw attribute, reuses a stored instance
 * or creates one, and records the result, even null, so later calls skip this lookup. It then
 * passes name, type and context to the handler's vgnuey, or returns null.
 */
namespace IronOcr.Extensions
{
	internal sealed class bpesag
	{
		private static System.Collections.Generic.Dictionary<System.Type, object> registeredHandlers;
		private static System.Collections.Generic.Dictionary<System.Type, bpesfv> handlerInstances;

		private static bpesfv GetRegisteredHandler(System.Type type)
		{
			object handler;
			if (registeredHandlers != null && registeredHandlers.TryGetValue(type, out handler))
			{
				return (bpesfv)handler;
			}
			return null;
		}

		private static bool IsRegistered(System.Type type)
		{
			if (registeredHandlers != null)
			{
				return registeredHandlers.ContainsKey(type);
			}
			return false;
		}

		private static bpesfv GetHandlerInstance(System.Type handlerType)
		{
			bpesfv handler;
			if (handlerInstances != null && handlerInstances.TryGetValue(handlerType, out handler))
			{
				return handler;
			}
			return null;
		}

		private static void Register(System.Type type, bpesfv handler)
		{
			if (registeredHandlers == null)
			{
				registeredHandlers = new System.Collections.Generic.Dictionary<System.Type, object>();
			}
			// A null is stored too, so the type counts as resolved and its attribute is not read
			// again.
			registeredHandlers[type] = handler;
			if (handler == null)
			{
				return;
			}
			if (handlerInstances == null)
			{
				handlerInstances = new System.Collections.Generic.Dictionary<System.Type, bpesfv>();
			}
			// This entry is keyed by the handler's runtime type, so a later handler of the same
			// type replaces it.
			handlerInstances[handler.GetType()] = handler;
		}

		public static bpesdh fvgbff(string name, bpesar owner, System.Type targetType, object context)
		{
			bpesfv handler = GetRegisteredHandler(targetType);
			// A null handler alone is ambiguous, so IsRegistered tells a type cached without a
			// handler apart from one never seen.
			if (handler == null && !IsRegistered(targetType))
			{
				bpesfw attribute = (bpesfw)bpesem.vcgfmt(targetType, typeof(bpesfw), false);
				if (attribute != null)
				{
					_ = attribute.mbrmhd;
					handler = GetHandlerInstance(targetType);
					if (handler == null)
					{
						handler = (bpesfv)bpesem.vcgfmr(targetType);
					}
				}
				Register(targetType, handler);
			}
			if (handler == null)
			{
				return null;
			}
			return handler.vgnuey(name, targetType, context);
		}
	}
}
