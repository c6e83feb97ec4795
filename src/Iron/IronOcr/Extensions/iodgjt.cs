/*
 * Keeps a static registry of iodgjn extension objects, reached by string key. fkyqcx builds a type
 * name from its arguments, then either stores the shared iodgju or creates the type, hands it the
 * current context and stores it in two Hashtables: one keyed by registration key and one by simple
 * type name, so later registrations of that type reuse the object. fkyqcz looks up a key, falls
 * back to one of two default keys, and reapplies the context; fkyqcy and fkyqdc forward an iodgjm
 * to the found extension. fkyqda and fkyqdb lazily create the single iodgjt while holding a lock
 * on extensionsByKey, registering two entries each; fkyqdb also sets the context first.
 */
using System;
using System.Collections;
using System.Threading;
namespace IronOcr.Extensions
{
    sealed class iodgjt
    {
        public const string pevrqh = "document";
        public const string pevrqi = "null";
        /// <summary>
        /// Holds one extension object per simple type name, so every key registered for the same
        /// type gets the same object.
        /// </summary>
        static readonly Hashtable extensionsByTypeName;
        /// <summary>
        /// Maps each registration key to its extension object; fkyqda and fkyqdb also lock on this
        /// table.
        /// </summary>
        static readonly Hashtable extensionsByKey;
        /// <summary>
        /// Picks which of the two default keys fkyqcz uses when the requested key is absent.
        /// </summary>
        static readonly bool useFirstFallback;
        static iodgjt instance;
        /// <summary>
        /// This context is passed to an extension through ykdiqh at registration and again on every
        /// lookup. fkyqdd overwrites it without taking the lock.
        /// </summary>
        static iodgje currentContext;
        /// <summary>
        /// Hashtable(capacity, loadFactor) throws ArgumentOutOfRangeException unless the load
        /// factor lies from 0.1 to 1.0. String keys use default equality, so lookups are
        /// case-sensitive.
        /// </summary>
        static iodgjt()
        {
            extensionsByTypeName = new System.Collections.Hashtable
            (
                iodiil.agynah(50),
                iodiil.agynaj(99)
            );
            extensionsByKey = new System.Collections.Hashtable
            (
                iodiil.agynah(3695),
                iodiil.agynaj(99)
            );
            useFirstFallback =
            (
                iodiil.agynah(1)
                != 0
            );
        }
        /// <summary>
        /// Private, so the only instance comes from fkyqda or fkyqdb.
        /// </summary>
        iodgjt()
        {
        }
        /// <summary>
        /// Registers an extension under key, with args holding the type-name suffix and, for
        /// iodgjw, an extra string. It returns one flag value when the key is stored or already
        /// present and another when the type cannot be resolved or created.
        /// </summary>
        public static bool fkyqcx(string key, object[] args)
        {
            // A key that is already present returns at once, so a later registration never
            // replaces the first one.
            if
            (
                extensionsByKey.ContainsKey
                (
                    key
                )
            )
            {
                return iodiil.agynah(0) != 0;
            }
            // A fixed prefix is joined to one args element. A null element joins as empty, while a
            // non-string element throws InvalidCastException outside any try.
            string typeName = iodiio.agynar
            (
                "",
                60517
            ) +
            (string)args
            [
                iodiil.agynah(1)
            ];
            // When the built name contains the matched substring, the key gets the shared iodgju
            // with no type resolution. This path neither fills extensionsByTypeName nor applies
            // the context here.
            if
            (
                typeName.IndexOf
                (
                    iodiio.agynar
                    (
                        "",
                        60252
                    ),
                    (System.StringComparison)iodiil.agynah(8)
                ) >=
                iodiil.agynah(1)
            )
            {
                extensionsByKey
                [
                    key
                ] =
                iodgju
                .
                nrixcu();
                return iodiil.agynah(0) != 0;
            }
            Type type = null;
            // Type.GetType returns null for a name it cannot find and throws for some malformed
            // names; both cases end in the failure flag without storing anything.
            try
            {
                type =
                (
                    System.Type.GetType
                    (
                        typeName
                    )
                );
            }
            catch
            {
                return iodiil.agynah(1) != 0;
            }
            if
            (
                type ==
                null
            )
            {
                return iodiil.agynah(1) != 0;
            }
            iodgjn extension;
            // Reuse is keyed by the simple Name, so same-named types in different namespaces share
            // whichever object was created first.
            if
            (
                extensionsByTypeName.ContainsKey
                (
                    type.Name
                )
            )
            {
                extension = (iodgjn)extensionsByTypeName[type.Name];
            }
            else
            {
                // CreateInstance needs an accessible parameterless constructor. The cast sits
                // inside the try, so a type not derived from iodgjn also returns the failure flag.
                try
                {
                    extension =
                    (
                        iodgjn
                    )
                    System.Activator
                    .CreateInstance
                    (
                        type
                    );
                }
                catch
                {
                    return iodiil.agynah(1) != 0;
                }
            }
            // The context is applied before the type-specific setup and before anything is stored.
            extension.ykdiqh
            (
                currentContext
            );
            // The exact type comparison means subclasses of iodgjr or iodgjw skip these calls.
            if
            (
                type
                ==
                typeof
                (
                    iodgjr
                )
            )
            {
                ((iodgjr)extension)
                .grnlsk(key);
            }
            // A reused iodgjw object gets bwiiix and bwiijk called again, so it holds the values
            // from the latest key registered for it.
            if
            (
                type
                ==
                typeof
                (
                    iodgjw
                )
            )
            {
                ((iodgjw)extension)
                .bwiiix(key);
                ((iodgjw)extension)
                .bwiijk
                (
                    (string)args
                    [
                        iodiil.agynah(0)
                    ]
                );
            }
            // Both tables are written only after every earlier step has succeeded, so a failure
            // leaves them unchanged.
            extensionsByKey
            [
                key
            ] =
            extension;
            extensionsByTypeName
            [
                type.Name
            ] =
            extension;
            return iodiil.agynah(0) != 0;
        }
        /// <summary>
        /// Resolves key through fkyqcz and returns the result of xfkypt on input. The failure flag
        /// is returned only when no object is found.
        /// </summary>
        public static bool fkyqcy
        (
            string key,
            iodgjm input
        )
        {
            iodgjn extension =
                fkyqcz
                (
                    key
                );
            if (extension != null)
            {
                return extension.xfkypt
                (
                    input
                );
            }
            return iodiil.agynah(1) != 0;
        }
        /// <summary>
        /// Returns the extension for key, or the object under one of two default keys chosen by
        /// useFirstFallback, after passing it the current context.
        /// </summary>
        public static iodgjn fkyqcz
        (
            string key
        )
        {
            iodgjn extension;
            if
            (
                extensionsByKey.ContainsKey
                (
                    key
                )
            )
            {
                extension =
                (
                    iodgjn
                )
                extensionsByKey
                [
                    key
                ];
            }
            else if
            (
                useFirstFallback
            )
            {
                // The Hashtable indexer returns null rather than throwing when a key is absent.
                extension = (iodgjn)
                extensionsByKey
                [
                    iodiio.agynar
                    (
                        "",
                        61095
                    )
                ];
            }
            else
            {
                extension = (iodgjn)
                extensionsByKey
                [
                    iodiio.agynar
                    (
                        "",
                        61664
                    )
                ];
            }
            // Reapplying the context on every lookup lets an extension registered under an earlier
            // context see the latest value set by fkyqdd.
            extension.ykdiqh
            (
                currentContext
            );
            return extension;
        }
        /// <summary>
        /// Returns the single iodgjt, creating it and registering two entries on the first call.
        /// </summary>
        public static iodgjt fkyqda()
        {
            Hashtable syncRoot =
                extensionsByKey;
            // Monitor.Enter sets the flag only once the lock is held, so the finally block
            // releases only a lock actually taken. This overload requires the flag to be false on
            // entry.
            bool lockTaken =
            (
                iodiil.agynah(1)
                != 0
            );
            try
            {
                Monitor.Enter
                (
                    syncRoot,
                    ref
                    lockTaken
                );
                // The two registrations run only on the call that creates the instance; later
                // calls just return it.
                if
                (
                    instance ==
                    null
                )
                {
                    {
                        // The first registration runs before instance is assigned and the second
                        // after it.
                        string key = iodiio.agynar
                        (
                            "",
                            60729
                        );
                        object[] args = new object[
                            iodiil.agynah(11)
                        ];
                        args
                        [
                            iodiil.agynah(1)
                        ] =
                        iodiio.agynar
                        (
                            "",
                            61706
                        );
                        args
                        [
                            iodiil.agynah(0)
                        ] =
                        string.Empty;
                        fkyqcx
                        (
                            key,
                            args
                        );
                    }
                    instance = new iodgjt();
                    {
                        string key = iodiio.agynar
                        (
                            "",
                            61216
                        );
                        object[] args = new object[
                            iodiil.agynah(11)
                        ];
                        args
                        [
                            iodiil.agynah(1)
                        ] =
                        iodiio.agynar
                        (
                            "",
                            57637
                        );
                        args
                        [
                            iodiil.agynah(0)
                        ] =
                        string.Empty;
                        fkyqcx
                        (
                            key,
                            args
                        );
                    }
                }
                return instance;
            }
            finally
            {
                if
                (
                    lockTaken
                )
                {
                    Monitor.Exit
                    (
                        syncRoot
                    );
                }
            }
        }
        /// <summary>
        /// Stores context as the current context, then returns the single iodgjt, creating it and
        /// registering two entries if none exists yet.
        /// </summary>
        public static iodgjt fkyqdb
        (
            iodgje context
        )
        {
            Hashtable syncRoot =
                extensionsByKey;
            bool lockTaken =
            (
                iodiil.agynah(1)
                != 0
            );
            try
            {
                Monitor.Enter
                (
                    syncRoot,
                    ref
                    lockTaken
                );
                // The context is replaced on every call, even when the instance already exists. It
                // is set before the registrations, so new extensions receive it through ykdiqh.
                fkyqdd
                (
                    context
                );
                if
                (
                    instance ==
                    null
                )
                {
                    // Unlike fkyqda, this path assigns instance before both registrations.
                    instance =
                    (
                        new
                        iodgjt
                        (
                        )
                    );
                    {
                        string key = iodiio.agynar
                        (
                            "",
                            57931
                        );
                        object[] args = new object[
                            iodiil.agynah(11)
                        ];
                        args
                        [
                            iodiil.agynah(1)
                        ] =
                        iodiio.agynar
                        (
                            "",
                            61409
                        );
                        args
                        [
                            iodiil.agynah(0)
                        ] =
                        string.Empty;
                        fkyqcx
                        (
                            key,
                            args
                        );
                    }
                    {
                        string key = iodiio.agynar
                        (
                            "",
                            62673
                        );
                        object[] args = new object[
                            iodiil.agynah(11)
                        ];
                        args
                        [
                            iodiil.agynah(1)
                        ] =
                        iodiio.agynar
                        (
                            "",
                            58981
                        );
                        args
                        [
                            iodiil.agynah(0)
                        ] =
                        string.Empty;
                        fkyqcx
                        (
                            key,
                            args
                        );
                    }
                }
                return instance;
            }
            finally
            {
                if
                (
                    lockTaken
                )
                {
                    Monitor.Exit
                    (
                        syncRoot
                    );
                }
            }
        }
        /// <summary>
        /// Same lookup and fallback as fkyqcy, but calls xfkypv on input.
        /// </summary>
        public static bool fkyqdc
        (
            string key,
            iodgjm input
        )
        {
            iodgjn extension =
                fkyqcz
                (
                    key
                );
            if (extension != null)
            {
                return extension.xfkypv
                (
                    input
                );
            }
            return iodiil.agynah(1) != 0;
        }
        /// <summary>
        /// Plain assignment with no lock; it takes effect for the next registration or lookup.
        /// </summary>
        public static void fkyqdd
        (
            iodgje context
        )
        {
            currentContext = context;
        }
    }
}
