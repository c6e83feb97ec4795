/*
 * Provides event arguments for progress messages with a cancel flag and for reported errors, and
 * two exception families under an abstract base that can carry nested errors. It also provides a
 * unit-value extension, XML helpers that turn off DTD and external resolution, big-endian readers
 * over byte arrays, a named navigable wrapper and a record decoder. ugsycf walks a byte range
 * record by record, using ugsybr to read big-endian values through its shared position field
 * vmchbs. It reads count records and point records, appends formatted text to a StringBuilder, and
 * keeps the remaining count and the first and previous point sets in fields between records.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace IronOcr.Extensions
{
   /// <summary>
   /// Event arguments for a progress step: a message, a progress value derived from index and
   /// total, and a cancel flag that handlers can set and the raiser can read back.
   /// </summary>
   internal sealed class ugsxzs : EventArgs
   {
      private readonly string text;

      private readonly ugsyfq progress;

      /// <summary>
      /// Starts false; it changes only when a handler assigns rgyhpz.
      /// </summary>
      private bool cancel;

      public ugsxzs(string message, int index, int total)
      {
         text = message;
         // The progress value is (index + ydkbom(0)) / total, scaled by ydkbop(17). Because the
         // division is done in double, a total of zero gives Infinity or NaN rather than throwing.
         progress = new ugsyfq((double)(index + ugszaq.ydkbom(0)) / (double)total * ugszaq.ydkbop(17));
      }

      public string rgyhpx
      {
         get
         {
            return text;
         }
      }

      public ugsyfq rgyhpy
      {
         get
         {
            return progress;
         }
      }

      public bool rgyhpz
      {
         get
         {
            return cancel;
         }
         set
         {
            cancel = value;
         }
      }
   }

   /// <summary>
   /// Event arguments wrapping a ugsybe error. yryydn reads the error's Message, so it throws
   /// NullReferenceException if the wrapped error is null.
   /// </summary>
   internal sealed class ugsxzt : EventArgs
   {
      private readonly ugsybe error;

      public ugsxzt(ugsybe exception)
      {
         error = exception;
      }

      public string yryydn
      {
         get
         {
            return yryydo.Message;
         }
      }

      public ugsybe yryydo
      {
         get
         {
            return error;
         }
      }
   }

   internal sealed class ugsxzu : ugsyab
   {
      public ugsxzu(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsxzv : ugsyab
   {
      public ugsxzv(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsxzw : ugsyab
   {
      public ugsxzw(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsxzx : ugsyab
   {
      public ugsxzx(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsxzy : ugsyab
   {
      public ugsxzy(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsxzz : ugsyab
   {
      public ugsxzz(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyaa : ugsyab
   {
      public ugsyaa(string message)
         : base(message)
      {
      }
   }

   /// <summary>
   /// Base class of the first exception family. Each sealed sibling above and below only forwards
   /// its message to it.
   /// </summary>
   internal class ugsyab : ugsyam
   {
      public ugsyab(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyac : ugsyab
   {
      public ugsyac(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyad : ugsyab
   {
      public ugsyad(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyae : ugsyab
   {
      public ugsyae(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyaf : ugsyab
   {
      public ugsyaf(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyag : ugsyab
   {
      public ugsyag(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyah : ugsyab
   {
      public ugsyah(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyai : ugsyab
   {
      public ugsyai(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyaj : ugsyab
   {
      public ugsyaj(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyak : ugsyab
   {
      public ugsyak(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyal : ugsyab
   {
      public ugsyal(string message)
         : base(message)
      {
      }
   }

   /// <summary>
   /// Abstract base of both exception families; it can hold a list of nested errors attached after
   /// construction.
   /// </summary>
   internal abstract class ugsyam : Exception
   {
      /// <summary>
      /// Stays null until xkhhmw is called.
      /// </summary>
      private List<ugsyam> innerErrors;

      public ugsyam(string message)
         : base(message)
      {
      }

      public IEnumerable<ugsyam> blrfmm
      {
         get
         {
            // With no list attached, each read returns a new array of length ydkbom(2). If that
            // length is non-zero, its entries are null references.
            if (innerErrors == null)
            {
               return new ugsyam[ugszaq.ydkbom(2)];
            }
            return innerErrors;
         }
      }

      /// <summary>
      /// Stores the caller's list reference as is, so later changes to that list show through
      /// blrfmm. Passing null restores the empty-array behaviour.
      /// </summary>
      public void xkhhmw(List<ugsyam> errors)
      {
         innerErrors = errors;
      }
   }

   internal sealed class ugsyan : ugsybe
   {
      public ugsyan(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyao : ugsybe
   {
      public ugsyao(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyap : ugsybe
   {
      public ugsyap(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyaq : ugsybe
   {
      public ugsyaq(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyar : ugsybe
   {
      public ugsyar(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyas : ugsybe
   {
      public ugsyas(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyat : ugsybe
   {
      public ugsyat(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyau : ugsybe
   {
      public ugsyau(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyav : ugsybe
   {
      public ugsyav(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyaw : ugsybe
   {
      public ugsyaw(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyax : ugsybe
   {
      public ugsyax(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyay : ugsybe
   {
      public ugsyay(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyaz : ugsybe
   {
      public ugsyaz(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsyba : ugsybe
   {
      public ugsyba(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsybb : ugsybe
   {
      public ugsybb(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsybc : ugsybe
   {
      public ugsybc(string message)
         : base(message)
      {
      }
   }

   internal sealed class ugsybd : ugsybe
   {
      public ugsybd(string message)
         : base(message)
      {
      }
   }

   /// <summary>
   /// Base class of the second exception family; ugsxzt carries errors of this type.
   /// </summary>
   internal class ugsybe : ugsyam
   {
      public ugsybe(string message)
         : base(message)
      {
      }
   }

   internal static class ugsybf
   {
      /// <summary>
      /// Passes source to ugsyfy.vqrlsy first. It returns a fixed ugsyfg built from ydkbop(91) when
      /// the unit is default, or when yqbant has a default pmudrk and both pmudrl and pmudrm equal
      /// ydkbop(10). Otherwise it converts through yqbant.akfywu(unit).
      /// </summary>
      public static ugsyfg bjhmcd(this ugsybt source, ugsxyi unit)
      {
         ugsyfy.vqrlsy(ugszat.ydkbow("", 61607), source);
         if (unit == default(ugsxyi))
         {
            return new ugsyfg(ugszaq.ydkbop(91));
         }
         if (source.yqbant.pmudrk == default(ugsxyi)
            && source.yqbant.pmudrl == ugszaq.ydkbop(10)
            && source.yqbant.pmudrm == ugszaq.ydkbop(10))
         {
            return new ugsyfg(ugszaq.ydkbop(91));
         }
         return source.yqbant.akfywu(unit);
      }
   }

   internal static class ugsybq
   {
      /// <summary>
      /// DTD content is ignored rather than processed, and a null resolver stops the reader from
      /// fetching external entities or schemas.
      /// </summary>
      public static XmlReaderSettings jnhfye()
      {
         return new XmlReaderSettings
         {
            DtdProcessing = DtdProcessing.Ignore,
            XmlResolver = null,
         };
      }

      /// <summary>
      /// A null XmlResolver keeps loads into this document from resolving external resources.
      /// </summary>
      public static XmlDocument jnhfyf()
      {
         return new XmlDocument
         {
            XmlResolver = null,
         };
      }

      public static XmlElement jnhfyg(XmlNode parent, string name)
      {
         // XmlDocument.OwnerDocument is null, so a document parent must be used directly. The
         // check compares the exact runtime type, not assignability.
         XmlDocument document = parent.GetType() == typeof(XmlDocument) ? (XmlDocument)parent : parent.OwnerDocument;
         XmlElement result = document.CreateElement(name);
         parent.AppendChild(result);
         return result;
      }

      /// <summary>
      /// Sets an attribute, reusing it if present or appending a new one if not, so calling it
      /// twice with the same name overwrites instead of duplicating.
      /// </summary>
      public static void jnhfyh<f>(XmlElement element, string name, f value)
      {
         XmlAttribute xmlAttribute;
         if (element.HasAttribute(name))
         {
            xmlAttribute = element.Attributes[name];
         }
         else
         {
            xmlAttribute = element.Attributes.Append(element.OwnerDocument.CreateAttribute(name));
         }
         if (typeof(f) == typeof(string))
         {
            xmlAttribute.Value = (string)(object)value;
            return;
         }
         // Non-string values are converted with the invariant culture, so a double 1.5 becomes
         // "1.5" whatever the thread culture is.
         xmlAttribute.Value = (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture);
      }
   }

   internal static class ugsybr
   {
      /// <summary>
      /// Reads a 4-byte big-endian int and advances offset by 4. If fewer than 4 bytes remain, it
      /// returns ydkbom(2) and leaves offset unchanged. Results below ydkbom(2) are replaced by
      /// ydkbom(2).
      /// </summary>
      public static int dkttrp(byte[] data, ref int offset)
      {
         if (offset + 4 > data.Length)
         {
            return ugszaq.ydkbom(2);
         }
         // C# evaluates the operands left to right, so the first byte becomes the most
         // significant. For example, bytes 00 00 01 02 give 258.
         int result = (data[offset++] << 24) | (data[offset++] << 16) | (data[offset++] << 8) | data[offset++];
         if (result >= ugszaq.ydkbom(2))
         {
            return result;
         }
         return ugszaq.ydkbom(2);
      }

      /// <summary>
      /// Reads a 2-byte big-endian value and advances offset by 2, then masks it with ydkbom(182).
      /// Bytes 01 02 give 0x0102 (258) before the mask. With fewer than 2 bytes left, it returns 0
      /// without moving offset.
      /// </summary>
      public static short dkttrq(byte[] data, ref int offset)
      {
         if (offset + 2 > data.Length)
         {
            return (short)0;
         }
         return (short)((short)((data[offset++] << 8) | data[offset++]) & ugszaq.ydkbom(182));
      }
   }

   /// <summary>
   /// Immutable pairing of a name with an IXPathNavigable, exposed through Name and xexbsc.
   /// </summary>
   internal sealed class ugsyce : ugsyci
   {
      private readonly string name;

      private readonly IXPathNavigable navigable;

      internal ugsyce(string name, IXPathNavigable navigable)
      {
         this.name = name;
         this.navigable = navigable;
      }

      public string Name
      {
         get
         {
            return name;
         }
      }

      public IXPathNavigable xexbsc
      {
         get
         {
            return navigable;
         }
      }
   }

   internal sealed partial class ugsycf
   {
      /// <summary>
      /// Height and width come from the constructor; ReadPoints uses them to scale raw coordinates.
      /// </summary>
      private readonly int vmchbp;

      private readonly int vmchbq;

      /// <summary>
      /// Point set of the first record handled while vmchbt is false; ReadKnot writes it but never
      /// reads it here.
      /// </summary>
      private ugsyfr[] vmchbr;

      /// <summary>
      /// Shared read position. ugsybr advances it through ref, and skips add to it directly.
      /// </summary>
      private int vmchbs;

      /// <summary>
      /// Chooses between the opening format and the joining formats in ReadKnot.
      /// </summary>
      private bool vmchbt;

      private StringBuilder vmchbu;

      /// <summary>
      /// Point records still expected after a count record; ReadKnot and ReadSubpathLength use it
      /// to decide whether to consume or skip a record.
      /// </summary>
      private int vmchbv;

      /// <summary>
      /// Point set of the most recent point record, compared with and joined to the next one.
      /// </summary>
      private ugsyfr[] vmchbw;

      public ugsycf(int width, int height)
      {
         vmchbq = width;
         vmchbp = height;
      }

      /// <summary>
      /// Calls oekacj(offset) before the loop, then consumes records until the position reaches
      /// offset + length. A record can carry the position past that end, which also ends the loop.
      /// The accumulated text is returned.
      /// </summary>
      public string oekacf(byte[] data, int offset, int length)
      {
         oekacj(offset);
         while (vmchbs < offset + length)
         {
            // Each record starts with a 2-byte selector that chooses its handler.
            short selector = ugsybr.dkttrq(data, ref vmchbs);
            switch (selector)
            {
               case 0:
               case 3:
                  ReadSubpathLength(data);
                  break;
               case 1:
               case 4:
               case 2:
               case 5:
                  ReadKnot(data);
                  break;
               default:
                  // Unknown selectors skip the record body by a fixed ydkbom(52) bytes.
                  vmchbs += ugszaq.ydkbom(52);
                  break;
            }
         }
         return vmchbu.ToString();
      }

      /// <summary>
      /// Handles a point record. Without a pending count, the record is skipped. Otherwise its
      /// points are read and formatted text is appended, then the count is decremented; when it
      /// reaches zero, oekach runs and vmchbt is reset.
      /// </summary>
      private void ReadKnot(byte[] data)
      {
         if (vmchbv == 0)
         {
            vmchbs += ugszaq.ydkbom(52);
            return;
         }
         ugsyfr[] points = ReadPoints(data);
         if (!vmchbt)
         {
            vmchbu.AppendFormat(CultureInfo.InvariantCulture, ugszat.ydkbow("", 58368),
               points[ugszaq.ydkbom(0)].niebyn, points[ugszaq.ydkbom(0)].niebyo);
            for (int i = ugszaq.ydkbom(2); i < ugszaq.ydkbom(4); i += ugszaq.ydkbom(0))
            {
               vmchbr[i] = points[i];
               vmchbw[i] = points[i];
            }
         }
         else
         {
            // The one-point format is used only when the previous set's point ydkbom(0) equals its
            // point ydkbom(3), and this set's point ydkbom(2) equals its point ydkbom(0).
            // Otherwise the three-point format joins the previous point ydkbom(3) with this set's
            // points ydkbom(2) and ydkbom(0).
            if (vmchbw[ugszaq.ydkbom(0)].niebyn == vmchbw[ugszaq.ydkbom(3)].niebyn
               && vmchbw[ugszaq.ydkbom(0)].niebyo == vmchbw[ugszaq.ydkbom(3)].niebyo
               && points[ugszaq.ydkbom(2)].niebyn == points[ugszaq.ydkbom(0)].niebyn
               && points[ugszaq.ydkbom(2)].niebyo == points[ugszaq.ydkbom(0)].niebyo)
            {
               vmchbu.AppendFormat(CultureInfo.InvariantCulture, ugszat.ydkbow("", 57898),
                  points[ugszaq.ydkbom(0)].niebyn, points[ugszaq.ydkbom(0)].niebyo);
            }
            else
            {
               vmchbu.AppendFormat(CultureInfo.InvariantCulture, ugszat.ydkbow("", 63533),
                  vmchbw[ugszaq.ydkbom(3)].niebyn, vmchbw[ugszaq.ydkbom(3)].niebyo,
                  points[ugszaq.ydkbom(2)].niebyn, points[ugszaq.ydkbom(2)].niebyo,
                  points[ugszaq.ydkbom(0)].niebyn, points[ugszaq.ydkbom(0)].niebyo);
            }
            // The current points become the previous set for the next comparison.
            for (int i = ugszaq.ydkbom(2); i < ugszaq.ydkbom(4); i += ugszaq.ydkbom(0))
            {
               vmchbw[i] = points[i];
            }
         }
         vmchbt = (ugszaq.ydkbom(0) != 0);
         vmchbv -= ugszaq.ydkbom(0);
         if (vmchbv == 0)
         {
            oekach();
            vmchbt = (ugszaq.ydkbom(2) != 0);
         }
      }

      /// <summary>
      /// Fills ydkbom(4) point slots, reading the vertical value before the horizontal one for
      /// each. Raw values above ydkbom(180) are adjusted by 1 - ydkbom(0) before scaling.
      /// </summary>
      private ugsyfr[] ReadPoints(byte[] data)
      {
         ugsyfr[] points = new ugsyfr[ugszaq.ydkbom(4)];
         for (int index = ugszaq.ydkbom(2); index < ugszaq.ydkbom(4); index += ugszaq.ydkbom(0))
         {
            uint rawVertical = (uint)ugsybr.dkttrp(data, ref vmchbs);
            int vertical = rawVertical <= (uint)ugszaq.ydkbom(180) ? (int)rawVertical : (int)rawVertical + 1 - ugszaq.ydkbom(0);
            uint rawHorizontal = (uint)ugsybr.dkttrp(data, ref vmchbs);
            int horizontal = rawHorizontal <= (uint)ugszaq.ydkbom(180) ? (int)rawHorizontal : (int)rawHorizontal + 1 - ugszaq.ydkbom(0);
            // Each coordinate is multiplied by width or height and divided twice by ydkbop(92).
            // For example, horizontal h with width W gives h * W / k / k, where k is ydkbop(92).
            points[index] = new ugsyfr((double)horizontal * (double)vmchbq / ugszaq.ydkbop(92) / ugszaq.ydkbop(92), (double)vertical * (double)vmchbp / ugszaq.ydkbop(92) / ugszaq.ydkbop(92));
         }
         return points;
      }

      /// <summary>
      /// A count record read while points are still pending is skipped whole, so a new count never
      /// overwrites an unfinished one.
      /// </summary>
      private void ReadSubpathLength(byte[] data)
      {
         if (vmchbv != 0)
         {
            vmchbs += ugszaq.ydkbom(52);
            return;
         }
         vmchbv = ugsybr.dkttrq(data, ref vmchbs);
         // After the 2-byte count, the rest of the record is skipped by ydkbom(95) bytes.
         vmchbs += ugszaq.ydkbom(95);
      }
   }
}
