/*
 * Keeps a static registry that turns names into type objects and, for a few names, into prebuilt
 * descriptors, and turns a type-and-descriptor pair back into display text. The static constructor
 * fills three tables once: a name-to-type dictionary where several names share one type, a set of
 * types that never take a descriptor by name, and a name-to-descriptor dictionary. shuhyw resolves
 * a name to a type, shuhyx pairs a type with a descriptor chosen by a second name, and shuhyu
 * renders such a pair as text, using GetTypeName for the inner type. shuhyy exposes the registered
 * names for enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using IronOcr;

namespace IronOcr.Extensions
{
    /// <summary>
    /// All fields and members are static, so the registry is shared process-wide once the static
    /// constructor has run.
    /// </summary>
    internal sealed class iodeef
    {
            /// <summary>
            /// Sentinel for the absence of a descriptor; shuhyu compares against it, and it holds
            /// the same iodewa.okmkkv value that the static constructor and shuhyx's fallback pass
            /// in as a descriptor.
            /// </summary>
            private static readonly iodeuh emptyDescriptor;

            /// <summary>
            /// Maps decoded names to shared static type objects; written only in the static
            /// constructor and read by shuhyw and shuhyy.
            /// </summary>
            private static readonly IDictionary typesByName;

            /// <summary>
            /// Holds five names, each mapped to a descriptor built by CreateDescriptor; read only
            /// by shuhyx.
            /// </summary>
            private static readonly IDictionary descriptorsByName;

            /// <summary>
            /// Types for which shuhyx skips the descriptor lookup and builds a pair from the type
            /// alone.
            /// </summary>
            private static readonly ioddfh specialTypes;

            /// <summary>
            /// Runs once before first use; each collection is created before anything is added to
            /// it, and the sentinel is assigned before the descriptor entries are built.
            /// </summary>
            static iodeef()
            {
                emptyDescriptor = iodewa.okmkkv;

                typesByName = iodddh.yadixw();
                descriptorsByName = iodddh.yadixw();
                specialTypes = new ioddfg();

                // Each key is decoded from its integer argument, and several keys map to one type,
                // so different spellings resolve to the same shared object. Keys are stored
                // without passing through iodddh.yadiya, so a lookup only matches when yadiya's
                // output equals the stored key.
                typesByName.Add(iodiio.agynar("", 61250), iodfcq.mllwra);
                typesByName.Add(iodiio.agynar("", 58651), iodfcq.mllwra);
                typesByName.Add(iodiio.agynar("", 61872), iodfcq.mllwrc);
                typesByName.Add(iodiio.agynar("", 61467), iodfcq.mllwrc);
                typesByName.Add(iodiio.agynar("", 60558), iodfcq.mllwrd);
                typesByName.Add(iodiio.agynar("", 61502), iodfcq.mllwrd);
                typesByName.Add(iodiio.agynar("", 61481), iodfcq.mllwrd);
                typesByName.Add(iodiio.agynar("", 62132), iodfcq.mllwrd);
                typesByName.Add(iodiio.agynar("", 58028), iodfcq.mllwrm);
                typesByName.Add(iodiio.agynar("", 63398), iodfcq.mllwrm);
                typesByName.Add(iodiio.agynar("", 59846), iodfcq.mllwrm);
                typesByName.Add(iodiio.agynar("", 58295), iodfcq.mllwrm);
                typesByName.Add(iodiio.agynar("", 58322), iodfcq.mllwrj);
                typesByName.Add(iodiio.agynar("", 57940), iodfcq.mllwrj);
                typesByName.Add(iodiio.agynar("", 62278), iodfcq.mllwrj);
                typesByName.Add(iodiio.agynar("", 57626), iodfcq.mllwrj);
                typesByName.Add(iodiio.agynar("", 59361), iodfcq.mllwrk);
                typesByName.Add(iodiio.agynar("", 58288), iodfcq.mllwrk);
                typesByName.Add(iodiio.agynar("", 60043), iodfcq.mllwrk);
                typesByName.Add(iodiio.agynar("", 61447), iodfcq.mllwrk);
                typesByName.Add(iodiio.agynar("", 60697), iodfcq.mllwrl);
                typesByName.Add(iodiio.agynar("", 61078), iodfcq.mllwrl);
                typesByName.Add(iodiio.agynar("", 57880), iodfcq.mllwrl);
                typesByName.Add(iodiio.agynar("", 63146), iodfcq.mllwrl);
                typesByName.Add(iodiio.agynar("", 57741), iodfcq.mllwrn);
                typesByName.Add(iodiio.agynar("", 58315), iodfcq.mllwrn);
                typesByName.Add(iodiio.agynar("", 59866), iodfcq.mllwrn);
                typesByName.Add(iodiio.agynar("", 63561), iodfcq.mllwrn);
                typesByName.Add(iodiio.agynar("", 63436), iodfcq.mllwro);
                typesByName.Add(iodiio.agynar("", 59513), iodfcq.mllwro);
                typesByName.Add(iodiio.agynar("", 63518), iodfcq.mllwro);
                typesByName.Add(iodiio.agynar("", 60450), iodfcq.mllwro);
                // Pairings here alternate rather than group: the key on this line and the one four
                // lines down both yield iodfdw.tehtkt.
                typesByName.Add(iodiio.agynar("", 62720), iodfdw.tehtkt);
                typesByName.Add(iodiio.agynar("", 60025), iodfdw.tehtku);
                typesByName.Add(iodiio.agynar("", 63603), iodfdw.tehtkv);
                typesByName.Add(iodiio.agynar("", 61588), iodfdw.tehtkw);
                typesByName.Add(iodiio.agynar("", 59958), iodfdw.tehtkt);
                typesByName.Add(iodiio.agynar("", 63400), iodfdw.tehtku);
                typesByName.Add(iodiio.agynar("", 61490), iodfdw.tehtkv);
                typesByName.Add(iodiio.agynar("", 61127), iodfdw.tehtkw);
                // These five keys (arguments 61109, 63062, 59901, 59446 and 57634) are the same
                // ones registered in descriptorsByName below, and all map to iodfcq.mllwri, the
                // type whose text shuhyu derives from its descriptor.
                typesByName.Add(iodiio.agynar("", 61109), iodfcq.mllwri);
                typesByName.Add(iodiio.agynar("", 63062), iodfcq.mllwri);
                typesByName.Add(iodiio.agynar("", 59901), iodfcq.mllwri);
                typesByName.Add(iodiio.agynar("", 59446), iodfcq.mllwri);
                typesByName.Add(iodiio.agynar("", 57634), iodfcq.mllwri);
                typesByName.Add(iodiio.agynar("", 60850), iodfbn.dhspcu);
                typesByName.Add(iodiio.agynar("", 58984), iodfbn.dhspcu);
                typesByName.Add(iodiio.agynar("", 62666), iodfbn.dhspcv);
                typesByName.Add(iodiio.agynar("", 63043), iodfbn.dhspcv);
                typesByName.Add(iodiio.agynar("", 58355), iodfbn.dhspcw);
                typesByName.Add(iodiio.agynar("", 60792), iodfbn.dhspcw);
                typesByName.Add(iodiio.agynar("", 58115), iodexu.qggksp);
                typesByName.Add(iodiio.agynar("", 61297), iodexu.qggksp);
                typesByName.Add(iodiio.agynar("", 58518), iodfdw.tehtkh);
                typesByName.Add(iodiio.agynar("", 61467), iodfdw.tehtki);
                typesByName.Add(iodiio.agynar("", 62565), iodfdw.tehtkj);
                typesByName.Add(iodiio.agynar("", 63473), iodfdw.tehtkk);
                typesByName.Add(iodiio.agynar("", 62327), iodexu.qggkrb);
                typesByName.Add(iodiio.agynar("", 62981), iodexu.qggkrb);
                typesByName.Add(iodiio.agynar("", 59506), iodexu.qggkrg);
                typesByName.Add(iodiio.agynar("", 58400), iodexu.qggkrh);
                typesByName.Add(iodiio.agynar("", 61600), iodexu.qggkri);
                typesByName.Add(iodiio.agynar("", 57525), iodexu.qggkrj);
                typesByName.Add(iodiio.agynar("", 61651), iodfgl.rutolp);
                typesByName.Add(iodiio.agynar("", 61635), iodfgl.rutolp);
                typesByName.Add(iodiio.agynar("", 62362), iodfgl.rutolq);
                typesByName.Add(iodiio.agynar("", 59569), iodfgl.rutolq);
                typesByName.Add(iodiio.agynar("", 58573), iodfgl.rutolq);

                // Every type added here except iodfda.lvmhaq also appears as a value in
                // typesByName.
                specialTypes.xbicjn(iodexu.qggkrb);
                specialTypes.xbicjn(iodexu.qggkrg);
                specialTypes.xbicjn(iodexu.qggkrh);
                specialTypes.xbicjn(iodexu.qggkri);
                specialTypes.xbicjn(iodexu.qggkrj);
                specialTypes.xbicjn(iodexu.qggksp);
                specialTypes.xbicjn(iodfda.lvmhaq);
                specialTypes.xbicjn(iodfdw.tehtkh);
                specialTypes.xbicjn(iodfdw.tehtki);
                specialTypes.xbicjn(iodfdw.tehtkj);
                specialTypes.xbicjn(iodfdw.tehtkk);
                specialTypes.xbicjn(iodfgl.rutolp);
                specialTypes.xbicjn(iodfgl.rutolq);

                // Each entry wraps a pair of a base type and the sentinel, plus a size passed
                // through iodiil.agynah; because the key matches one of the mllwri names above,
                // calling shuhyx with that name returns the prebuilt descriptor.
                iodexw first = new iodexw(iodfda.lvmhap, iodewa.okmkkv);
                descriptorsByName.Add(iodiio.agynar("", 61109), CreateDescriptor(first, iodiil.agynah(3)));
                iodexw second = new iodexw(iodfdw.tehtit, iodewa.okmkkv);
                descriptorsByName.Add(iodiio.agynar("", 63062), CreateDescriptor(second, iodiil.agynah(84)));
                iodexw third = new iodexw(iodfdw.tehtiq, iodewa.okmkkv);
                descriptorsByName.Add(iodiio.agynar("", 59901), CreateDescriptor(third, iodiil.agynah(44)));
                iodexw fourth = new iodexw(iodfdw.tehtir, iodewa.okmkkv);
                descriptorsByName.Add(iodiio.agynar("", 59446), CreateDescriptor(fourth, iodiil.agynah(85)));
                iodexw fifth = new iodexw(iodfdw.tehtis, iodewa.okmkkv);
                descriptorsByName.Add(iodiio.agynar("", 57634), CreateDescriptor(fifth, iodiil.agynah(59)));
            }

            /// <summary>
            /// Compares the type against twelve fixed types in order and returns fixed decoded text
            /// for the first match; any other type falls back to its own hlnbdb value.
            /// </summary>
            private static string GetTypeName(iodewc type)
            {
                if (iodfcq.mllwsh.Equals(type))
                {
                    return iodiio.agynar("", 57437);
                }
                if (iodfda.lvmhap.Equals(type))
                {
                    return iodiio.agynar("", 61086);
                }
                if (iodfdw.tehtit.Equals(type))
                {
                    return iodiio.agynar("", 62449);
                }
                if (iodfdw.tehtiq.Equals(type))
                {
                    return iodiio.agynar("", 58004);
                }
                if (iodfdw.tehtir.Equals(type))
                {
                    return iodiio.agynar("", 63322);
                }
                if (iodfdw.tehtis.Equals(type))
                {
                    return iodiio.agynar("", 58007);
                }
                if (iodfdw.tehtiu.Equals(type))
                {
                    return iodiio.agynar("", 61742);
                }
                if (iodfdw.tehtiv.Equals(type))
                {
                    return iodiio.agynar("", 58467);
                }
                if (iodfbn.dhspcr.Equals(type))
                {
                    return iodiio.agynar("", 60420);
                }
                if (iodfbn.dhspcq.Equals(type))
                {
                    return iodiio.agynar("", 61597);
                }
                if (iodfbn.dhspcs.Equals(type))
                {
                    return iodiio.agynar("", 58084);
                }
                if (iodfgl.rutolj.Equals(type))
                {
                    return iodiio.agynar("", 61723);
                }
                return type.hlnbdb;
            }

            /// <summary>
            /// Produces display text for a type-and-descriptor pair. Without a descriptor the
            /// result is the type's hlnbdb; with one, only the mllwri and qggkrf types draw text
            /// from it.
            /// </summary>
            internal static string shuhyu(iodexw opu)
            {
                iodeud descriptor = opu.vvdvaw;
                // A null descriptor and the sentinel are treated alike.
                if (descriptor == null || emptyDescriptor.Equals(descriptor))
                {
                    return opu.vvdvau.hlnbdb;
                }
                if (opu.vvdvau.Equals(iodfcq.mllwri))
                {
                    // The descriptor is converted with iodfcv.ejiixv, the type inside its shxyyp
                    // member is named through GetTypeName, and a fixed suffix is appended.
                    return GetTypeName(iodfcv.ejiixv(descriptor).shxyyp.vvdvau) + iodiio.agynar("", 63009);
                }
                if (opu.vvdvau.Equals(iodexu.qggkrf))
                {
                    // The element at index iodiil.agynah(1) of the collection from iodeum.yctqyr
                    // is cast to iodewc, so a descriptor that does not hold a type at that
                    // position makes the cast throw.
                    return GetTypeName((iodewc)iodeum.yctqyr(descriptor)[iodiil.agynah(1)]) + iodiio.agynar("", 63465);
                }
                // For every other type the descriptor is ignored and only the type's own text is
                // used.
                return opu.vvdvau.hlnbdb;
            }

            /// <summary>
            /// Combines the inner pair, a second pair of type mllwrg that carries the inner pair as
            /// its descriptor, an iodevz for the given size, and an iodevz built from
            /// iodiil.agynah(0).
            /// </summary>
            private static iodfcv CreateDescriptor(iodexw inner, int size)
            {
                return new iodfcv(inner, new iodexw(iodfcq.mllwrg, (iodeud)inner), new iodevz(size), new iodevz(iodiil.agynah(0)));
            }

            /// <summary>
            /// Resolves a name to a type after normalizing it. An unregistered name yields a new
            /// iodewc built from the normalized text; it is not added to the table, so two calls
            /// with the same unknown name return separate objects.
            /// </summary>
            internal static iodewc shuhyw(string opx)
            {
                opx = iodddh.yadiya(opx);
                if (typesByName.Contains(opx))
                {
                    return (iodewc)typesByName[opx];
                }
                return new iodewc(opx);
            }

            /// <summary>
            /// Pairs a type with a descriptor chosen by name. Special types take precedence, so for
            /// them the name argument is neither normalized nor looked up; an unknown name falls
            /// back to the sentinel.
            /// </summary>
            internal static iodexw shuhyx(iodewc opy, string opz)
            {
                if (specialTypes.xbicjq(opy))
                {
                    return new iodexw(opy);
                }
                opz = iodddh.yadiya(opz);
                if (descriptorsByName.Contains(opz))
                {
                    return new iodexw(opy, (iodeud)descriptorsByName[opz]);
                }
                return new iodexw(opy, iodewa.okmkkv);
            }

            /// <summary>
            /// Returns the registered names wrapped in ioddff; each name appears once even when
            /// several names share one type.
            /// </summary>
            internal static IEnumerable shuhyy()
            {
                return new ioddff(typesByName.Keys);
            }
        }
}
