/*
 * Exception type that can carry a bpesfx code, a related Type and a related value alongside the
 * usual message and inner exception. The code-based constructors build the message from the code
 * with bpesgf.bjfyvg. The Type-and-value constructors take the message directly and assign the
 * value and the code inside a step loop. The serialization constructor reads the code, value and
 * Type back from SerializationInfo, and GetObjectData writes those same three entries after the
 * base data, so both must keep matching keys and types for a round trip.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IronOcr.Extensions
{
	internal class bperyt : Exception
	{
		/// <summary>
		/// Because the field is readonly, only constructors can set it; the message-only
		/// constructors leave it at the enum's default.
		/// </summary>
		private readonly bpesfx errorCode;

		private Type relatedType;

		/// <summary>
		/// This class has no accessor for the field; only GetObjectData reads it.
		/// </summary>
		private object relatedValue;

		public bpesfx hathhw => errorCode;

		public Type hathhx => relatedType;

		public bperyt()
		{
		}

		public bperyt(string message)
			: base(message)
		{
		}

		public bperyt(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// The message comes from bpesgf.bjfyvg(code), so the text follows the code and cannot be
		/// supplied separately.
		/// </summary>
		public bperyt(bpesfx code)
			: base(bpesgf.bjfyvg(code))
		{
			errorCode = code;
		}

		public bperyt(bpesfx code, Exception innerException)
			: base(bpesgf.bjfyvg(code), innerException)
		{
			errorCode = code;
		}

		public bperyt(Type type, object value, string message)
			: base(message)
		{
			// relatedType is set before the loop; relatedValue and errorCode are assigned in
			// separate cases picked by outer, and the loop stops when step becomes -1.
			relatedType = type;
			int step = 0;
			int outer = 0;
			int inner = 0;
			int selector = 0;
			while (step >= 0)
			{
				switch (step)
				{
				case 0:
					outer = bpesdm.pltmav(bpeusp.vskuhm(82));
					inner = bpeusp.vskuhm(5);
					step = 1;
					break;
				case 1:
					inner ^= bpeusp.vskuhm(82);
					step = 2;
					break;
				case 2:
					selector = bpesdm.pltmav(bpeusp.vskuhm(101));
					step = 3;
					break;
				case 3:
					selector ^= bpeusp.vskuhm(95);
					switch (selector + bpeusp.vskuhm(90))
					{
					case 0:
						step = 5;
						break;
					case 1:
						step = 7;
						break;
					case 2:
						step = 1;
						break;
					default:
						step = 2;
						break;
					}
					break;
				case 4:
					outer ^= bpeusp.vskuhm(92);
					step = 5;
					break;
				case 5:
					inner = bpesdm.pltmav(bpeusp.vskuhm(95));
					selector = bpeusp.vskuhm(109);
					step = 3;
					break;
				case 7:
					switch (inner - bpeusp.vskuhm(101))
					{
					case 0:
						switch (outer - bpeusp.vskuhm(8))
						{
						case 0:
							relatedValue = value;
							outer = bpeusp.vskuhm(3);
							step = 4;
							break;
						case 1:
							// The code here is a fixed vskuhm(1) value, not a caller argument.
							errorCode = (bpesfx)bpeusp.vskuhm(1);
							outer = bpeusp.vskuhm(0);
							step = 4;
							break;
						case 2:
							step = -1;
							break;
						default:
							inner = bpeusp.vskuhm(6);
							step = 1;
							break;
						}
						break;
					case 1:
						step = 0;
						break;
					case 2:
						step = 4;
						break;
					default:
						selector = bpeusp.vskuhm(81);
						step = 3;
						break;
					}
					break;
				}
			}
		}

		public bperyt(Type type, object value, string message, Exception innerException)
			: base(message, innerException)
		{
			// This makes the same assignments as the previous constructor, with the inner
			// exception passed on to the base.
			relatedType = type;
			int step = 0;
			int outer = 0;
			int inner = 0;
			int selector = 0;
			while (step >= 0)
			{
				switch (step)
				{
				case 0:
					outer = bpesdm.pltmav(bpeusp.vskuhm(102));
					inner = bpeusp.vskuhm(78);
					step = 1;
					break;
				case 1:
					inner ^= bpeusp.vskuhm(89);
					step = 2;
					break;
				case 2:
					selector = bpesdm.pltmav(bpeusp.vskuhm(110));
					step = 3;
					break;
				case 3:
					selector ^= bpeusp.vskuhm(89);
					switch (selector + bpeusp.vskuhm(97))
					{
					case 0:
						step = 5;
						break;
					case 1:
						step = 7;
						break;
					case 2:
						step = 1;
						break;
					default:
						step = 2;
						break;
					}
					break;
				case 4:
					outer ^= bpeusp.vskuhm(98);
					step = 5;
					break;
				case 5:
					inner = bpesdm.pltmav(bpeusp.vskuhm(98));
					selector = bpeusp.vskuhm(111);
					step = 3;
					break;
				case 7:
					switch (inner + bpeusp.vskuhm(100))
					{
					case 0:
						step = 0;
						break;
					case 1:
						switch (outer - bpeusp.vskuhm(99))
						{
						case 0:
							relatedValue = value;
							outer = bpeusp.vskuhm(0);
							step = 4;
							break;
						case 1:
							errorCode = (bpesfx)bpeusp.vskuhm(1);
							outer = bpeusp.vskuhm(2);
							step = 4;
							break;
						case 2:
							step = -1;
							break;
						default:
							inner = bpeusp.vskuhm(113);
							step = 1;
							break;
						}
						break;
					case 2:
						step = 4;
						break;
					default:
						selector = bpeusp.vskuhm(112);
						step = 3;
						break;
					}
					break;
				}
			}
		}

		protected bperyt(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The code is read back as the Int32 that GetObjectData wrote and is cast to bpesfx.
			errorCode = (bpesfx)info.GetInt32(bpespg.pyapmn(bpeuss.vskuhw("", 63330), bpeusp.vskuhm(114)));
			int step = 0;
			int outer = 0;
			int inner = 0;
			int selector = 0;
			while (step >= 0)
			{
				switch (step)
				{
				case 0:
					outer = bpescl.peeycz(bpeusp.vskuhm(97));
					inner = bpeusp.vskuhm(116);
					step = 2;
					break;
				case 1:
					outer ^= bpeusp.vskuhm(100);
					step = 8;
					break;
				case 2:
					inner ^= bpeusp.vskuhm(89);
					step = 5;
					break;
				case 3:
					selector ^= bpeusp.vskuhm(100);
					switch (selector - bpeusp.vskuhm(97))
					{
					case 0:
						step = 6;
						break;
					case 1:
						step = 8;
						break;
					case 2:
						step = 2;
						break;
					default:
						step = 5;
						break;
					}
					break;
				case 5:
					selector = bpescl.peeycz(bpeusp.vskuhm(46));
					step = 3;
					break;
				case 6:
					switch (inner + bpeusp.vskuhm(46))
					{
					case 0:
						step = 0;
						break;
					case 1:
						switch (outer - bpeusp.vskuhm(98))
						{
						case 0:
							relatedValue = info.GetValue(bpespg.pyapmn(bpeuss.vskuhw("", 61926), bpeusp.vskuhm(118)), typeof(object));
							outer = bpeusp.vskuhm(93);
							step = 1;
							break;
						case 1:
							// The stored entry is cast to Type, matching the relatedType entry
							// that GetObjectData writes.
							relatedType = (Type)info.GetValue(bpespg.pyapmn(bpeuss.vskuhw("", 59802), bpeusp.vskuhm(119)), typeof(Type));
							outer = bpeusp.vskuhm(0);
							step = 1;
							break;
						case 2:
							step = -1;
							break;
						default:
							inner = bpeusp.vskuhm(117);
							step = 2;
							break;
						}
						break;
					case 2:
						step = 1;
						break;
					default:
						selector = bpeusp.vskuhm(1);
						step = 3;
						break;
					}
					break;
				case 8:
					inner = bpescl.peeycz(bpeusp.vskuhm(115));
					selector = bpeusp.vskuhm(18);
					step = 3;
					break;
				}
			}
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data goes in first so that the message and inner exception are saved along with
			// the three extra entries.
			base.GetObjectData(info, context);
			int step = 10;
			int outer = 0;
			int inner = 0;
			int selector = 0;
			// This loop has no exit condition of its own; it leaves only through the return in
			// case 11.
			while (true)
			{
				switch (step)
				{
				case 0:
					outer ^= bpeusp.vskuhm(98);
					step = 7;
					break;
				case 1:
					inner ^= bpeusp.vskuhm(120);
					step = 4;
					break;
				case 2:
					selector ^= bpeusp.vskuhm(98);
					switch (selector - bpeusp.vskuhm(99))
					{
					case 0:
						step = 5;
						break;
					case 1:
						step = 7;
						break;
					case 2:
						step = 1;
						break;
					default:
						step = 4;
						break;
					}
					break;
				case 4:
					selector = bpesdm.pltmav(bpeusp.vskuhm(102));
					step = 2;
					break;
				case 5:
					switch (inner - bpeusp.vskuhm(120))
					{
					case 0:
						step = 10;
						break;
					case 1:
						step = 11;
						break;
					case 2:
						step = 0;
						break;
					default:
						selector = bpeusp.vskuhm(0);
						step = 2;
						break;
					}
					break;
				case 7:
					inner = bpesdm.pltmav(bpeusp.vskuhm(88));
					selector = bpeusp.vskuhm(2);
					step = 2;
					break;
				case 10:
					outer = bpesdm.pltmav(bpeusp.vskuhm(90));
					inner = bpeusp.vskuhm(1);
					step = 1;
					break;
				case 11:
					switch (outer - bpeusp.vskuhm(100))
					{
					case 0:
						// The code is stored as a plain int with typeof(int), so the serialization
						// constructor can read it back with GetInt32.
						info.AddValue(bpespg.pyapmn(bpeuss.vskuhw("", 58391), bpeusp.vskuhm(121)), (int)errorCode, typeof(int));
						outer = bpeusp.vskuhm(93);
						step = 0;
						break;
					case 1:
						info.AddValue(bpespg.pyapmn(bpeuss.vskuhw("", 62089), bpeusp.vskuhm(122)), relatedValue);
						outer = bpeusp.vskuhm(49);
						step = 0;
						break;
					case 2:
						// relatedType is written as a Type object, matching the cast in the
						// serialization constructor.
						info.AddValue(bpespg.pyapmn(bpeuss.vskuhw("", 58377), bpeusp.vskuhm(123)), relatedType);
						outer = bpeusp.vskuhm(2);
						step = 0;
						break;
					case 3:
						return;
					default:
						inner = bpeusp.vskuhm(2);
						step = 1;
						break;
					}
					break;
				}
			}
		}
	}
}
