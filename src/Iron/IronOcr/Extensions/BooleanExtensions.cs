/*
 * Declares two abstract holder classes that expose fixed sets of public static readonly iodewc
 * fields, read by class name. IdentifierGroup has 23 fields and IdentifierTree has 36. Neither
 * class has constructors, methods or instance members, so there is no per-object state and no
 * required call order. The fields are static, so one copy of each is shared by every user of the
 * class.
 */
namespace IronOcr.Extensions
{
	/// <summary>
	/// Being abstract, this class cannot be instantiated, so its members are reached only as
	/// IdentifierGroup.IdentifierNN.
	/// </summary>
	internal abstract class IdentifierGroup
	{
        /// <summary>
        /// As static readonly fields, these can be assigned only by an initializer or a static
        /// constructor inside this class. Everywhere else they are read-only, and a field given
        /// neither keeps the default value of iodewc.
        /// </summary>
        public static readonly iodewc Identifier01;

        public static readonly iodewc Identifier02;

        public static readonly iodewc Identifier03;

        public static readonly iodewc Identifier04;

        public static readonly iodewc Identifier05;

        public static readonly iodewc Identifier06;

        public static readonly iodewc Identifier07;

        public static readonly iodewc Identifier08;

        public static readonly iodewc Identifier09;

        public static readonly iodewc Identifier10;

        public static readonly iodewc Identifier11;

        public static readonly iodewc Identifier12;

        public static readonly iodewc Identifier13;

        public static readonly iodewc Identifier14;

        public static readonly iodewc Identifier15;

        public static readonly iodewc Identifier16;

        public static readonly iodewc Identifier17;

        public static readonly iodewc Identifier18;

        public static readonly iodewc Identifier19;

        public static readonly iodewc Identifier20;

        public static readonly iodewc Identifier21;

        public static readonly iodewc Identifier22;

        public static readonly iodewc Identifier23;
	}

	/// <summary>
	/// Follows the same pattern as IdentifierGroup, with its own separate fields Node01 through
	/// Node36.
	/// </summary>
	internal abstract class IdentifierTree
	{
		/// <summary>
		/// The same assignment rule applies here: only an initializer or a static constructor of
		/// IdentifierTree can set these fields.
		/// </summary>
		public static readonly iodewc Node01;

		public static readonly iodewc Node02;

		public static readonly iodewc Node03;

		public static readonly iodewc Node04;

		public static readonly iodewc Node05;

		public static readonly iodewc Node06;

        public static readonly iodewc Node07;

		public static readonly iodewc Node08;

		public static readonly iodewc Node09;

		public static readonly iodewc Node10;

		public static readonly iodewc Node11;

		public static readonly iodewc Node12;

		public static readonly iodewc Node13;

		public static readonly iodewc Node14;

		public static readonly iodewc Node15;

		public static readonly iodewc Node16;

		public static readonly iodewc Node17;

		public static readonly iodewc Node18;

		public static readonly iodewc Node19;

		public static readonly iodewc Node20;

		public static readonly iodewc Node21;

		public static readonly iodewc Node22;

		public static readonly iodewc Node23;

		public static readonly iodewc Node24;

		public static readonly iodewc Node25;

		public static readonly iodewc Node26;

		public static readonly iodewc Node27;

		public static readonly iodewc Node28;

		public static readonly iodewc Node29;

		public static readonly iodewc Node30;

		public static readonly iodewc Node31;

		public static readonly iodewc Node32;

		public static readonly iodewc Node33;

		public static readonly iodewc Node34;

		public static readonly iodewc Node35;

		public static readonly iodewc Node36;
	}
}
