/*
 * Declares an internal holder of fifty-eight static readonly fields of type iodcys, named Entry01
 * through Entry58, kept at type level rather than per object. Because the fields are readonly, C#
 * allows them to be set only by a field initializer or a static constructor of this class. After
 * that, code anywhere in the assembly can read them but cannot reassign them.
 */
namespace IronOcr.Extensions;

/// <summary>
/// Being abstract with only a protected constructor, the class cannot be created with new. Only
/// derived classes construct it, and inside them the fields can be named without the SharedEntries
/// prefix.
/// </summary>
internal abstract class SharedEntries
{
	/// <summary>
	/// Each field is static, so a single value is shared by this class and every derived class, not
	/// held per instance or per subclass.
	/// </summary>
	public static readonly iodcys Entry01;
	public static readonly iodcys Entry02;
	public static readonly iodcys Entry03;
	public static readonly iodcys Entry04;
	public static readonly iodcys Entry05;
	public static readonly iodcys Entry06;
	public static readonly iodcys Entry07;
	public static readonly iodcys Entry08;
	public static readonly iodcys Entry09;
	public static readonly iodcys Entry10;
	public static readonly iodcys Entry11;
	public static readonly iodcys Entry12;
	public static readonly iodcys Entry13;
	public static readonly iodcys Entry14;
	public static readonly iodcys Entry15;
	public static readonly iodcys Entry16;
	public static readonly iodcys Entry17;
	public static readonly iodcys Entry18;
	public static readonly iodcys Entry19;
	public static readonly iodcys Entry20;
	public static readonly iodcys Entry21;
	public static readonly iodcys Entry22;
	public static readonly iodcys Entry23;
	public static readonly iodcys Entry24;
	public static readonly iodcys Entry25;
	public static readonly iodcys Entry26;
	public static readonly iodcys Entry27;
	public static readonly iodcys Entry28;
	public static readonly iodcys Entry29;
	public static readonly iodcys Entry30;
	public static readonly iodcys Entry31;
	public static readonly iodcys Entry32;
	public static readonly iodcys Entry33;
	public static readonly iodcys Entry34;
	public static readonly iodcys Entry35;
	public static readonly iodcys Entry36;
	public static readonly iodcys Entry37;
	public static readonly iodcys Entry38;
	public static readonly iodcys Entry39;
	public static readonly iodcys Entry40;
	public static readonly iodcys Entry41;
	public static readonly iodcys Entry42;
	public static readonly iodcys Entry43;
	public static readonly iodcys Entry44;
	public static readonly iodcys Entry45;
	public static readonly iodcys Entry46;
	public static readonly iodcys Entry47;
	public static readonly iodcys Entry48;
	public static readonly iodcys Entry49;
	public static readonly iodcys Entry50;
	public static readonly iodcys Entry51;
	public static readonly iodcys Entry52;
	public static readonly iodcys Entry53;
	public static readonly iodcys Entry54;
	public static readonly iodcys Entry55;
	public static readonly iodcys Entry56;
	public static readonly iodcys Entry57;
	public static readonly iodcys Entry58;
	/// <summary>
	/// Does no work; it gives derived classes an accessible base constructor to chain to.
	/// </summary>
	protected SharedEntries()
	{
	}
}
