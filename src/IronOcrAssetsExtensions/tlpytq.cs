/*
 * Resolves and caches a tlpyzf handler for each type, then asks that handler to build a tlpywr for
 * a named value. cpvbtp checks the target-type cache first. On a miss, it reads a tlpyzg attribute
 * from the type, reuses an instance from the handler-type cache or gets one from tlpyxw.ulljnq,
 * and then registers the outcome. Both static dictionaries are created lazily on the first
 * registration.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpytq
    {
        /// <summary>
        /// Maps a target type to its handler; a key whose value is null records that the lookup
        /// found no handler, so the lookup is not repeated.
        /// </summary>
        static Dictionary<Type, object> handlersByTargetType;
        static Dictionary<Type, tlpyzf> handlersByHandlerType;

        static tlpyzf GetRegisteredHandler(Type type)
        {
            if (handlersByTargetType != null)
            {
                object handler;
                if (handlersByTargetType.TryGetValue(type, out handler))
                {
                    return (tlpyzf)handler;
                }
            }
            return null;
        }
        /// <summary>
        /// Tells a cached null (looked up, no handler) apart from a type never looked up, which
        /// GetRegisteredHandler alone cannot do.
        /// </summary>
        static bool IsRegistered(Type type)
        {
            if (handlersByTargetType != null)
            {
                return handlersByTargetType.ContainsKey(type);
            }
            return false;
        }

        static tlpyzf GetHandlerInstance(Type type)
        {
            if (handlersByHandlerType != null)
            {
                tlpyzf handler;
                if (handlersByHandlerType.TryGetValue(type, out handler))
                {
                    return handler;
                }
            }
            return null;
        }

        static void Register(Type type, tlpyzf handler)
        {
            if (handlersByTargetType == null)
            {
                handlersByTargetType = new Dictionary<Type, object>();
            }
            // This runs before the null check, so a lookup that found nothing is cached as well.
            handlersByTargetType[type] = handler;
            if (handler == null)
            {
                return;
            }
            if (handlersByHandlerType == null)
            {
                handlersByHandlerType = new Dictionary<Type, tlpyzf>();
            }
            // Only non-null handlers are indexed by their own runtime type, which lets
            // GetHandlerInstance hand back an existing instance.
            handlersByHandlerType[handler.GetType()] = handler;
        }
        public static tlpywr cpvbtp(string name, tlpyub context, Type type, object value)
        {
            tlpyzf handler = GetRegisteredHandler(type);
            tlpywr result = null;
            // Both checks are needed, because a null handler for a registered type means an
            // earlier lookup already found nothing.
            if (handler == null && !IsRegistered(type))
            {
                tlpyzg attribute = (tlpyzg)tlpyxw.ulljnq(type, typeof(tlpyzg), false);
                if (attribute != null)
                {
                    _ = attribute.gxjlds;
                    handler = GetHandlerInstance(type);
                    if (handler == null)
                    {
                        handler = (tlpyzf)tlpyxw.ulljnq(type);
                    }
                }
                Register(type, handler);
            }
            if (handler != null)
            {
                // When no handler was found, result stays null.
                result = handler.gpujil(name, type, value);
            }
            return result;
        }

        public tlpytq()
        {
        }
    }

}
