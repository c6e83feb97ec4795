/*
 * Holds a set of integer, string, flag and reference fields behind paired getter and setter
 * methods, and writes them to a stream as fixed byte tokens interleaved with values encoded by
 * cqxeeu. xrmycz writes the full block: header tokens, type-derived values from
 * TryGetTypeCodeValue, size, number, optional flag markers, objectId, then either count or text
 * chosen by typeCode, the references, and finally the hmkdrx tail and irxjpl.ritapz. hmkdry writes
 * a shorter entry whose marker is chosen by kind and reuses hmkdrx. hmkdqk grows offset from the
 * entry linked through hmkdrp, so a chain must be settled from its first entry onward.
 */
using System.IO;
namespace IronOcr.Extensions;

internal sealed class iodgkf : iodgid, iodgib, iodgia, iodggd
{
	public const int irxjwm = 2;

	public const int irxjwn = 1;

	public const int irxjwo = 0;

	public const int irxjwp = 1000;

	public const int irxjwq = 1022;

	public const int irxjwr = 1000;

	public const int irxjws = 1023;

	public const int irxjwt = 1006;

	public const int irxjwu = 3;

	public const int irxjwv = 5;

	public const int irxjww = 1004;

	public const int irxjwx = 1002;

	public const int irxjwy = 1255;

	public const int irxjwz = 1;

	public const int irxjxa = 1005;

	public const int irxjxb = 1007;

	public const int irxjxc = -1;

	public const int irxjxd = 2;

	public const int irxjxe = 4;

	public const int irxjxf = 1003;

	public const int irxjxg = 1001;

	/// <summary>
	/// Byte sequences built once in the static constructor and written verbatim between encoded
	/// values.
	/// </summary>
	private static readonly byte[] token01;

	private static readonly byte[] token02;

	private static readonly byte[] token03;

	private static readonly byte[] token04;

	private static readonly byte[] token05;

	private static readonly byte[] token06;

	private static readonly byte[] token07;

	private static readonly byte[] token08;

	private static readonly byte[] token09;

	private static readonly byte[] token10;

	private static readonly byte[] token11;

	private static readonly byte[] token12;

	private static readonly byte[] token13;

	private static readonly byte[] token14;

	private static readonly byte[] token15;

	private static readonly byte[] token16;

	private static readonly byte[] token17;

	private static readonly byte[] token18;

	private static readonly byte[] token19;

	private static readonly byte[] token20;

	private static readonly byte[] token21;

	private static readonly byte[] token22;

	private static readonly byte[] token23;

	private static readonly byte[] token24;

	private int kind;

	private string text;

	private iodgfh group;

	private int length;

	private iodgiw primaryReference;

	private iodgiw secondaryReference;

	private bool primaryFlag;

	private bool secondaryFlag;

	private int offset;

	/// <summary>
	/// A value of -1 means absent: xrmycz writes token12 and this value only when it differs from
	/// -1; being readonly, it can only come from a constructor.
	/// </summary>
	private readonly int limit;

	private int count;

	/// <summary>
	/// Link set through hmkdrp and read only by hmkdqk, which adds this entry's offset and length
	/// to its own.
	/// </summary>
	private iodgkf previous;

	private int index;

	private int number;

	private iodgkd owner;

	private int position;

	private int level;

	/// <summary>
	/// Taken from irxjpl.ritapx in both constructors and written after token20 in xrmycz.
	/// </summary>
	private readonly int objectId;

	private int extraValue;

	private int size;

	private int typeCode;

	/// <summary>
	/// Copies every field except group, previous and objectId; reference-typed fields are assigned
	/// rather than rebuilt.
	/// </summary>
	public iodgkf(iodgkf source)
		: base(source.irxjpl)
	{
		// The copy gets a fresh id from the shared context instead of the source's, so it is
		// written under its own id.
		objectId = irxjpl.ritapx();
		secondaryReference = source.secondaryReference;
		owner = source.owner;
		position = source.position;
		index = source.index;
		primaryFlag = source.primaryFlag;
		secondaryFlag = source.secondaryFlag;
		level = source.level;
		kind = source.kind;
		length = source.length;
		primaryReference = source.primaryReference;
		offset = source.offset;
		extraValue = source.extraValue;
		number = source.number;
		text = source.text;
		typeCode = source.typeCode;
		limit = source.limit;
		size = source.size;
		count = source.count;
	}

	/// <summary>
	/// Sets defaults, binds the owner, and builds both references from new iodgfn values; objectId
	/// ends up with the value from irxjpl.ritapx, and primaryReference is wrapped through hmkdrg.
	/// </summary>
	public iodgkf(iodgkv context, iodgkd owner)
		: base(context)
	{
		text = iodiio.agynar("", 58923);
		secondaryFlag = iodiil.agynah(0) != 0;
		limit = -1;
		number = iodiil.agynah(0);
		objectId = -1;
		typeCode = -1;
		this.owner = owner;
		objectId = irxjpl.ritapx();
		hmkdrj(new iodgiw(irxjpl, new iodgfn(iodiil.agynah(11), iodiil.agynaj(101), iodiil.agynah(1), new iodgfd(iodiil.agynah(1), iodiil.agynah(1), iodiil.agynah(1)))));
		hmkdrg(new iodgfn(iodiil.agynah(6), iodiil.agynaj(101), iodiil.agynah(1), new iodgfd(iodiil.agynah(1), iodiil.agynah(1), iodiil.agynah(1))));
	}

	/// <summary>
	/// Writes nothing unless extraValue exceeds agynah(1); otherwise appends the iodgkd.irxjvy
	/// marker followed by the encoded extraValue.
	/// </summary>
	protected void hmkdqj(Stream output)
	{
		if (extraValue <= iodiil.agynah(1))
		{
			return;
		}
		output.Write(iodgkd.irxjvy, iodiil.agynah(1), iodgkd.irxjvy.Length);
		WriteBytes(output, cqxeeu(extraValue));
	}

	/// <summary>
	/// Cumulative and not idempotent: each call adds the previous entry's offset plus length again.
	/// With offset 0 and a previous entry at offset 100 with length 20, one call gives 120 and a
	/// second gives 240. Does nothing when no previous entry is linked.
	/// </summary>
	protected internal void hmkdqk()
	{
		if (previous != null)
		{
			offset = offset + previous.hmkdqq() + previous.hmkdqn();
		}
	}

	public int hmkdql()
	{
		return kind;
	}

	public string hmkdqm()
	{
		return text;
	}

	public int hmkdqn()
	{
		return length;
	}

	public iodgiw hmkdqo()
	{
		return primaryReference;
	}

	public iodgiw hmkdqp()
	{
		return secondaryReference;
	}

	public int hmkdqq()
	{
		return offset;
	}

	public int hmkdqr()
	{
		return size;
	}

	public int hmkdqs()
	{
		return count;
	}

	public int hmkdqt()
	{
		return extraValue;
	}

	public iodgkf hmkdqu()
	{
		return previous;
	}

	public int hmkdqv()
	{
		return index;
	}

	public int hmkdqw()
	{
		return number;
	}

	public int hmkdqx()
	{
		return typeCode;
	}

	public iodgkd hmkdqy()
	{
		return owner;
	}

	public int hmkdqz()
	{
		return position;
	}

	public int hmkdra()
	{
		return level;
	}

	public bool hmkdrb()
	{
		return primaryFlag;
	}

	public bool hmkdrc()
	{
		return secondaryFlag;
	}

	public void hmkdrd(int value)
	{
		kind = value;
	}

	public void hmkdre(string value)
	{
		text = value;
	}

	public void hmkdrf(iodgfh value)
	{
		group = value;
	}

	/// <summary>
	/// Wraps the value in a new iodgiw bound to irxjpl, whereas hmkdri stores a ready-made
	/// reference as given.
	/// </summary>
	public void hmkdrg(iodgfn value)
	{
		primaryReference = new iodgiw(irxjpl, value);
	}

	public void hmkdrh(int value)
	{
		length = value;
	}

	public void hmkdri(iodgiw value)
	{
		primaryReference = value;
	}

	public void hmkdrj(iodgiw value)
	{
		secondaryReference = value;
	}

	public void hmkdrk(int value)
	{
		offset = value;
	}

	public void hmkdrl(bool value)
	{
		primaryFlag = value;
	}

	public void hmkdrm(int value)
	{
		size = value;
	}

	public void hmkdrn(int value)
	{
		count = value;
	}

	public void hmkdro(int value)
	{
		extraValue = value;
	}

	public void hmkdrp(iodgkf value)
	{
		previous = value;
	}

	public void hmkdrq(int value)
	{
		index = value;
	}

	public void hmkdrr(int value)
	{
		number = value;
	}

	public void hmkdrs(int value)
	{
		typeCode = value;
	}

	public void hmkdrt(iodgkd value)
	{
		owner = value;
	}

	public void hmkdru(int value)
	{
		position = value;
	}

	public void hmkdrv(int value)
	{
		level = value;
	}

	public void hmkdrw(bool value)
	{
		secondaryFlag = value;
	}

	/// <summary>
	/// The override writes nothing; the full block is produced by xrmycz.
	/// </summary>
	public override void xrmycy(Stream output)
	{
	}

	public void xrmycz(Stream output)
	{
		WriteBytes(output, iodgid.irxjpk);
		WriteBytes(output, token01);
		WriteBytes(output, token23);
		int typeValue;
		// TryGetTypeCodeValue is called twice with the same typeCode, so either both token23 and
		// token24 are followed by the same value or neither is.
		if (TryGetTypeCodeValue(out typeValue))
		{
			WriteBytes(output, cqxeeu(typeValue));
		}
		WriteBytes(output, token24);
		if (TryGetTypeCodeValue(out typeValue))
		{
			WriteBytes(output, cqxeeu(typeValue));
		}
		WriteBytes(output, token02);
		WriteBytes(output, cqxeeu(iodiil.agynah(1)));
		WriteBytes(output, token03);
		WriteBytes(output, cqxeeu(iodiil.agynah(1)));
		WriteBytes(output, token05);
		WriteBytes(output, cqxeeu(size));
		WriteBytes(output, token14);
		WriteBytes(output, cqxeeu(number));
		// Flags add bare marker tokens with no value after them.
		if (secondaryFlag)
		{
			WriteBytes(output, token21);
		}
		if (primaryFlag)
		{
			WriteBytes(output, token07);
		}
		WriteBytes(output, token13);
		WriteBytes(output, cqxeeu(iodiil.agynah(1)));
		WriteBytes(output, token06);
		WriteBytes(output, cqxeeu(iodiil.agynah(1)));
		if (limit != -1)
		{
			WriteBytes(output, token12);
			WriteBytes(output, cqxeeu(limit));
		}
		WriteBytes(output, iodgid.irxjpk);
		WriteBytes(output, token22);
		WriteBytes(output, token20);
		WriteBytes(output, cqxeeu(objectId));
		// Records whose typeCode is not agynah(236) write count between token17 and token18; those
		// that are write text between token15 and token16 instead.
		if (typeCode != iodiil.agynah(236))
		{
			WriteBytes(output, token17);
			// When count is below agynah(50), an extra encoded value precedes count.
			if (count < iodiil.agynah(50))
			{
				WriteBytes(output, cqxeeu(iodiil.agynah(1)));
			}
			WriteBytes(output, cqxeeu(count));
			WriteBytes(output, token18);
		}
		else
		{
			WriteBytes(output, token15);
			// Text goes through irxjpl.ritapr rather than cqxeeu, with both boolean arguments
			// derived from agynah(1).
			irxjpl.ritapr(output, text, iodiil.agynah(1) != 0, iodiil.agynah(1) != 0);
			WriteBytes(output, token16);
		}
		WriteBytes(output, iodgid.irxjph);
		WriteBytes(output, iodgid.irxjpk);
		WriteBytes(output, token09);
		if (typeCode != iodiil.agynah(236))
		{
			WriteBytes(output, token11);
		}
		WriteBytes(output, token10);
		WriteBytes(output, iodgid.irxjph);
		WriteBytes(output, iodgix.irxjvi);
		// The same typeCode test picks the reference: secondaryReference for the count form,
		// primaryReference for the text form.
		if (typeCode != iodiil.agynah(236))
		{
			WriteBytes(output, cqxeeu(secondaryReference.sjqjxm()));
		}
		else
		{
			WriteBytes(output, cqxeeu(primaryReference.sjqjxm()));
		}
		WriteBytes(output, iodgfk.bdjutg(iodiio.agynar("", 60730)));
		// Writes the integer rbpwao returns for a new iodgiu built from secondaryReference's
		// yyaqtv.
		WriteBytes(output, cqxeeu(irxjpl.ritapt().rbpwao(new iodgiu(irxjpl, hmkdqp().yyaqtv))));
		hmkdrx(output);
		WriteBytes(output, iodgid.irxjph);
		// Runs after the closing irxjph, once the whole block is on the stream.
		irxjpl.ritapz(output);
	}

	/// <summary>
	/// Maps typeCode to an output value. Codes passing the first bound try two offset tables, one
	/// based at agynah(0) and one at agynah(1632); other codes are matched exactly against three
	/// values. Anything unmatched that is at least agynah(1632) yields its distance from
	/// agynah(1632): a code equal to agynah(1632) plus 9 that passes the first bound misses both
	/// tables and yields 9. Otherwise the result is false with value 0, and callers skip writing.
	/// </summary>
	private bool TryGetTypeCodeValue(out int value)
	{
		int code = typeCode;
		if (code <= iodiil.agynah(3697))
		{
			switch (code - iodiil.agynah(0))
			{
			case 0:
				value = iodiil.agynah(1);
				return true;
			case 1:
				value = iodiil.agynah(6);
				return true;
			case 2:
				value = iodiil.agynah(8);
				return true;
			case 3:
				value = iodiil.agynah(0);
				return true;
			case 4:
				value = iodiil.agynah(11);
				return true;
			}
			switch (code - iodiil.agynah(1632))
			{
			case 0:
				value = iodiil.agynah(1);
				return true;
			case 1:
				value = iodiil.agynah(0);
				return true;
			case 2:
				value = iodiil.agynah(11);
				return true;
			case 3:
				value = iodiil.agynah(6);
				return true;
			case 4:
				value = iodiil.agynah(18);
				return true;
			case 5:
				value = iodiil.agynah(8);
				return true;
			case 6:
				value = iodiil.agynah(4);
				return true;
			case 7:
				value = iodiil.agynah(7);
				return true;
			}
		}
		else if (code == iodiil.agynah(3698))
		{
			value = iodiil.agynah(92);
			return true;
		}
		else if (code == iodiil.agynah(236))
		{
			value = iodiil.agynah(94);
			return true;
		}
		else if (code == iodiil.agynah(3589))
		{
			value = iodiil.agynah(53);
			return true;
		}
		if (typeCode >= iodiil.agynah(1632))
		{
			value = typeCode - iodiil.agynah(1632);
			return true;
		}
		value = 0;
		return false;
	}

	/// <summary>
	/// Writes bytes.Length bytes starting at the index agynah(1) returns; Stream.Write throws if
	/// bytes is null.
	/// </summary>
	private static void WriteBytes(Stream output, byte[] bytes)
	{
		output.Write(bytes, iodiil.agynah(1), bytes.Length);
	}

	/// <summary>
	/// token11 and token15 come from the same argument, as do token10 and token16, so each pair
	/// holds equal bytes.
	/// </summary>
	static iodgkf()
	{
		token01 = iodgfk.bdjutg(iodiio.agynar("", 58969));
		token02 = iodgfk.bdjutg(iodiio.agynar("", 59845));
		token03 = iodgfk.bdjutg(iodiio.agynar("", 58927));
		token04 = iodgfk.bdjutg(iodiio.agynar("", 62970));
		token05 = iodgfk.bdjutg(iodiio.agynar("", 58248));
		token06 = iodgfk.bdjutg(iodiio.agynar("", 63707));
		token07 = iodgfk.bdjutg(iodiio.agynar("", 58908));
		token08 = iodgfk.bdjutg(iodiio.agynar("", 63195));
		token09 = iodgfk.bdjutg(iodiio.agynar("", 60466));
		token10 = iodgfk.bdjutg(iodiio.agynar("", 60013));
		token11 = iodgfk.bdjutg(iodiio.agynar("", 62645));
		token12 = iodgfk.bdjutg(iodiio.agynar("", 57874));
		token13 = iodgfk.bdjutg(iodiio.agynar("", 58328));
		token14 = iodgfk.bdjutg(iodiio.agynar("", 60304));
		token15 = iodgfk.bdjutg(iodiio.agynar("", 62645));
		token16 = iodgfk.bdjutg(iodiio.agynar("", 60013));
		token17 = iodgfk.bdjutg(iodiio.agynar("", 61721));
		token18 = iodgfk.bdjutg(iodiio.agynar("", 62676));
		token19 = iodgfk.bdjutg(iodiio.agynar("", 61504));
		token20 = iodgfk.bdjutg(iodiio.agynar("", 63364));
		token21 = iodgfk.bdjutg(iodiio.agynar("", 60263));
		token22 = iodgfk.bdjutg(iodiio.agynar("", 60053));
		token23 = iodgfk.bdjutg(iodiio.agynar("", 59379));
		token24 = iodgfk.bdjutg(iodiio.agynar("", 59959));
	}

	/// <summary>
	/// Writes length, offset and position separated by the iodgiy markers, then token19 and offset
	/// again; shared by xrmycz and hmkdry.
	/// </summary>
	public void hmkdrx(Stream output)
	{
		WriteBytes(output, token04);
		WriteBytes(output, cqxeeu(length));
		output.Write(iodgiy.gbbegq, iodiil.agynah(1), iodgiy.gbbegq.Length);
		WriteBytes(output, cqxeeu(offset));
		output.Write(iodgiy.gbbegr, iodiil.agynah(1), iodgiy.gbbegr.Length);
		WriteBytes(output, cqxeeu(position));
		WriteBytes(output, token19);
		WriteBytes(output, cqxeeu(offset));
	}

	/// <summary>
	/// Starts with iodgil.irxjqf, adds irxjpn when secondaryFlag is set, then a marker for kind;
	/// kinds 3 and 8 share one, and kinds outside 0 to 3 and 8 write none.
	/// </summary>
	public void hmkdry(Stream output)
	{
		WriteBytes(output, iodgil.irxjqf);
		if (secondaryFlag)
		{
			WriteBytes(output, iodgil.irxjpn);
		}
		switch (kind)
		{
		case 0:
			output.Write(iodgiy.gbbegn, iodiil.agynah(1), iodgiy.gbbegn.Length);
			break;
		case 1:
			output.Write(iodgiy.gbbegl, iodiil.agynah(1), iodgiy.gbbegl.Length);
			break;
		case 2:
			output.Write(iodgiy.gbbego, iodiil.agynah(1), iodgiy.gbbego.Length);
			break;
		case 3:
		case 8:
			output.Write(iodgiy.gbbegm, iodiil.agynah(1), iodgiy.gbbegm.Length);
			break;
		}
		hmkdrx(output);
		output.Write(iodgiw.gbbefr, iodiil.agynah(1), iodgiw.gbbefr.Length);
		// The secondary reference's sjqjxn value is scaled by agynah(11) before encoding.
		WriteBytes(output, cqxeeu(secondaryReference.sjqjxn() * iodiil.agynah(11)));
		// The trailing token19 and offset are written only when level exceeds agynah(1).
		if (level <= iodiil.agynah(1))
		{
			return;
		}
		WriteBytes(output, token19);
		WriteBytes(output, cqxeeu(offset));
	}
}
