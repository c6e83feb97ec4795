/*
 * Builds two sets of shared read-only bpesmt values once, in static constructors, each from a
 * bpespg.pyapmn call that pairs a string from bpeuss.vskuhw with a number from bpeusp.vskuhm.
 * ComposedValues forms a three-level hierarchy in which each child's text is a prefix taken from
 * its parent followed by the child's own pyapmn result, so every parent must be assigned before
 * its children. FixedValues assigns one entry directly and the rest inside a state machine whose
 * transitions depend on numbers returned by bpeusp.vskuhm, and which leaves only through a single
 * return. Neither class has a public constructor, so callers only read the static fields.
 */
namespace IronOcr.Extensions
{
	/// <summary>
	/// Holds a hierarchy of values: Root, its four entries and two branches, each branch with its
	/// own entries.
	/// </summary>
	internal sealed class ComposedValues
	{
		/// <summary>
		/// Top of the hierarchy; RootEntry1 to RootEntry4, Branch and SecondBranch all take their
		/// prefix from it through PrefixOf.
		/// </summary>
		public static readonly bpesmt Root;

		public static readonly bpesmt RootEntry1;

		public static readonly bpesmt RootEntry2;

		public static readonly bpesmt RootEntry3;

		public static readonly bpesmt RootEntry4;

		/// <summary>
		/// Child of Root and parent of BranchEntry1 to BranchEntry21.
		/// </summary>
		public static readonly bpesmt Branch;

		public static readonly bpesmt BranchEntry1;

		public static readonly bpesmt BranchEntry2;

		public static readonly bpesmt BranchEntry3;

		public static readonly bpesmt BranchEntry4;

		public static readonly bpesmt BranchEntry5;

		public static readonly bpesmt BranchEntry6;

		public static readonly bpesmt BranchEntry7;

		public static readonly bpesmt BranchEntry8;

		public static readonly bpesmt BranchEntry9;

		public static readonly bpesmt BranchEntry10;

		public static readonly bpesmt BranchEntry11;

		public static readonly bpesmt BranchEntry12;

		public static readonly bpesmt BranchEntry13;

		public static readonly bpesmt BranchEntry14;

		public static readonly bpesmt BranchEntry15;

		public static readonly bpesmt BranchEntry16;

		public static readonly bpesmt BranchEntry17;

		public static readonly bpesmt BranchEntry18;

		public static readonly bpesmt BranchEntry19;

		public static readonly bpesmt BranchEntry20;

		public static readonly bpesmt BranchEntry21;

		/// <summary>
		/// Second child of Root; its own part is built from the same arguments as BranchEntry3, but
		/// it carries four entries of its own.
		/// </summary>
		public static readonly bpesmt SecondBranch;

		public static readonly bpesmt SecondBranchEntry1;

		public static readonly bpesmt SecondBranchEntry2;

		public static readonly bpesmt SecondBranchEntry3;

		public static readonly bpesmt SecondBranchEntry4;

		/// <summary>
		/// Private, so no instance can be created and the class serves only its static fields.
		/// </summary>
		private ComposedValues()
		{
		}

		/// <summary>
		/// Runs once, before the first use of any field, so every value is ready when first read;
		/// an exception thrown here surfaces as a TypeInitializationException.
		/// </summary>
		static ComposedValues()
		{
			// Built without PrefixOf, so its text is only its own pyapmn result.
			Root = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 59414), bpeusp.vskuhm(1703)));
			// Each entry below concatenates its parent's prefix with its own part; the parent must
			// already be assigned, so these lines cannot move above the parent's line.
			RootEntry1 = new bpesmt(PrefixOf(Root) + bpespg.pyapmn(bpeuss.vskuhw("", 57807), bpeusp.vskuhm(2146)));
			RootEntry2 = new bpesmt(PrefixOf(Root) + bpespg.pyapmn(bpeuss.vskuhw("", 57398), bpeusp.vskuhm(2147)));
			RootEntry3 = new bpesmt(PrefixOf(Root) + bpespg.pyapmn(bpeuss.vskuhw("", 59790), bpeusp.vskuhm(2148)));
			RootEntry4 = new bpesmt(PrefixOf(Root) + bpespg.pyapmn(bpeuss.vskuhw("", 58600), bpeusp.vskuhm(326)));
			Branch = new bpesmt(PrefixOf(Root) + bpespg.pyapmn(bpeuss.vskuhw("", 58870), bpeusp.vskuhm(2149)));
			// Uses the same arguments as Branch itself, so its own part repeats the parent's own
			// part after the prefix.
			BranchEntry1 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 58870), bpeusp.vskuhm(2149)));
			BranchEntry2 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 58192), bpeusp.vskuhm(795)));
			BranchEntry3 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 62812), bpeusp.vskuhm(557)));
			BranchEntry4 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 58372), bpeusp.vskuhm(2150)));
			BranchEntry5 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 57742), bpeusp.vskuhm(2151)));
			BranchEntry6 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 60079), bpeusp.vskuhm(2152)));
			BranchEntry7 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 63238), bpeusp.vskuhm(2153)));
			BranchEntry8 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 58365), bpeusp.vskuhm(2154)));
			BranchEntry9 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 59645), bpeusp.vskuhm(2155)));
			BranchEntry10 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 63248), bpeusp.vskuhm(2067)));
			BranchEntry11 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 57596), bpeusp.vskuhm(2156)));
			BranchEntry12 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 61635), bpeusp.vskuhm(2157)));
			BranchEntry13 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 59057), bpeusp.vskuhm(2158)));
			BranchEntry14 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 57808), bpeusp.vskuhm(1836)));
			BranchEntry15 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 62388), bpeusp.vskuhm(2159)));
			BranchEntry16 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 59109), bpeusp.vskuhm(2160)));
			BranchEntry17 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 62310), bpeusp.vskuhm(2161)));
			BranchEntry18 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 62878), bpeusp.vskuhm(2162)));
			BranchEntry19 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 61513), bpeusp.vskuhm(462)));
			BranchEntry20 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 61682), bpeusp.vskuhm(2163)));
			BranchEntry21 = new bpesmt(PrefixOf(Branch) + bpespg.pyapmn(bpeuss.vskuhw("", 60534), bpeusp.vskuhm(2164)));
			// Its own part uses the same arguments as BranchEntry3, so the two differ only in the
			// prefix, Root's text here against Branch's text there.
			SecondBranch = new bpesmt(PrefixOf(Root) + bpespg.pyapmn(bpeuss.vskuhw("", 62812), bpeusp.vskuhm(557)));
			// These four repeat the own parts of BranchEntry1 to BranchEntry4 under SecondBranch,
			// so each pair differs only in its prefix.
			SecondBranchEntry1 = new bpesmt(PrefixOf(SecondBranch) + bpespg.pyapmn(bpeuss.vskuhw("", 58870), bpeusp.vskuhm(2149)));
			SecondBranchEntry2 = new bpesmt(PrefixOf(SecondBranch) + bpespg.pyapmn(bpeuss.vskuhw("", 58192), bpeusp.vskuhm(795)));
			SecondBranchEntry3 = new bpesmt(PrefixOf(SecondBranch) + bpespg.pyapmn(bpeuss.vskuhw("", 62812), bpeusp.vskuhm(557)));
			SecondBranchEntry4 = new bpesmt(PrefixOf(SecondBranch) + bpespg.pyapmn(bpeuss.vskuhw("", 58372), bpeusp.vskuhm(2150)));
		}

		/// <summary>
		/// Returns the parent's text for use as a prefix, or null when the selector computed from
		/// the parent comes out zero.
		/// </summary>
		private static string PrefixOf(bpesmt parent)
		{
			int isMissing;
			if (parent != null)
			{
				isMissing = 0;
			}
			else
			{
				isMissing = 1;
			}
			// A missing parent picks bpeusp.vskuhm(2) and a present one bpeusp.vskuhm(0); which
			// path follows depends on what those calls return.
			int selector = (isMissing != 0) ? bpeusp.vskuhm(2) : bpeusp.vskuhm(0);
			if (selector == 0)
			{
				// Concatenating null with a string in C# yields just the string, so a null prefix
				// leaves the child with only its own part.
				return null;
			}
			// Reached with a null parent only when the selector for a missing parent is non-zero,
			// and then this call throws a NullReferenceException.
			return parent.ToString();
		}
	}

	/// <summary>
	/// Abstract with a protected constructor, so it is never created directly and its fields are
	/// reached through the type name.
	/// </summary>
	internal abstract class FixedValues
	{
		public static readonly bpesmt Entry1;

		public static readonly bpesmt Entry2;

		public static readonly bpesmt Entry3;

		public static readonly bpesmt Entry4;

		public static readonly bpesmt Entry5;

		public static readonly bpesmt Entry6;

		public static readonly bpesmt Entry7;

		public static readonly bpesmt Entry8;

		public static readonly bpesmt Entry9;

		public static readonly bpesmt Entry10;

		public static readonly bpesmt Entry11;

		public static readonly bpesmt Entry12;

		public static readonly bpesmt Entry13;

		public static readonly bpesmt Entry14;

		public static readonly bpesmt Entry15;

		public static readonly bpesmt Entry16;

		public static readonly bpesmt Entry17;

		public static readonly bpesmt Entry18;

		public static readonly bpesmt Entry19;

		public static readonly bpesmt Entry20;

		public static readonly bpesmt Entry21;

		/// <summary>
		/// States of the loop in the static constructor; each case sets the next step, and only one
		/// case ends the loop.
		/// </summary>
		private enum Step
		{
			Restart,
			Toggle,
			Seed,
			Mix,
			Reload,
			Route,
			Advance
		}

		protected FixedValues()
		{
		}

		/// <summary>
		/// Assigns Entry1 up front, then loops over Step states, assigning one entry each time the
		/// Route step finds the matching selector; any entry whose case is not reached before the
		/// return stays null.
		/// </summary>
		static FixedValues()
		{
			// The only entry assigned outside the loop.
			Entry1 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 58999), bpeusp.vskuhm(2165)));
			// Three counters carry the state between steps: selector picks which entry to assign
			// next, route picks the branch inside Route, and mix picks the branch inside Mix.
			int selector = 0;
			int route = 0;
			int mix = 0;
			Step step = Step.Restart;
			while (true)
			{
				switch (step)
				{
					case Step.Restart:
						// Restart resets selector to minus one and route to a value from
						// vskuhm(0), then falls into Toggle.
						selector = -1;
						route = bpeusp.vskuhm(0);
						step = Step.Toggle;
						break;
					case Step.Toggle:
						route ^= bpeusp.vskuhm(216);
						step = Step.Seed;
						break;
					case Step.Seed:
						mix = bpeusp.vskuhm(154);
						step = Step.Mix;
						break;
					case Step.Mix:
						// Mix combines mix with vskuhm(219) by XOR and adds vskuhm(29) to the
						// result; a sum of 0, 1 or 2 leads to Reload, Route or Toggle, and any
						// other sum reseeds mix.
						mix = mix ^ bpeusp.vskuhm(219);
						switch (mix + bpeusp.vskuhm(29))
						{
							case 0:
								step = Step.Reload;
								break;
							case 1:
								step = Step.Route;
								break;
							case 2:
								step = Step.Toggle;
								break;
							default:
								step = Step.Seed;
								break;
						}
						break;
					case Step.Reload:
						route = bpeusp.vskuhm(18);
						mix = bpeusp.vskuhm(140);
						step = Step.Mix;
						break;
					case Step.Advance:
						// Advance changes selector by XOR with vskuhm(218) before Reload, so the
						// next pass through Route sees a different selector than the one just set.
						selector ^= bpeusp.vskuhm(218);
						step = Step.Reload;
						break;
					case Step.Route:
						// Route compares route against vskuhm(221): equal goes on to assign an
						// entry, one more restarts, two more advances, and any other gap resets
						// mix and returns to Mix.
						switch (route - bpeusp.vskuhm(221))
						{
							case 0:
								step = Step.Advance;
								// Each case assigns one entry and sets selector for the next pass;
								// step is already set to Advance, so after the assignment control
								// goes to Advance.
								switch (selector + bpeusp.vskuhm(223))
								{
									case 0:
										Entry9 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 58496), bpeusp.vskuhm(2166)));
										selector = bpeusp.vskuhm(112);
										break;
									case 1:
										Entry13 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 59614), bpeusp.vskuhm(2167)));
										selector = bpeusp.vskuhm(117);
										break;
									case 2:
										Entry16 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 60661), bpeusp.vskuhm(557)));
										selector = bpeusp.vskuhm(127);
										break;
									case 3:
										Entry21 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 57577), bpeusp.vskuhm(2168)));
										selector = bpeusp.vskuhm(701);
										break;
									case 4:
										Entry11 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 63268), bpeusp.vskuhm(1859)));
										selector = bpeusp.vskuhm(116);
										break;
									case 5:
										Entry2 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 60545), bpeusp.vskuhm(2169)));
										selector = bpeusp.vskuhm(287);
										break;
									case 6:
										Entry5 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 60870), bpeusp.vskuhm(2170)));
										selector = bpeusp.vskuhm(289);
										break;
									case 7:
										Entry17 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 60562), bpeusp.vskuhm(1129)));
										selector = bpeusp.vskuhm(80);
										break;
									case 8:
										// Uses the same arguments as Entry21, so both entries are
										// built from identical inputs.
										Entry19 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 57577), bpeusp.vskuhm(2168)));
										selector = bpeusp.vskuhm(310);
										break;
									case 9:
										Entry7 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 63015), bpeusp.vskuhm(2171)));
										selector = bpeusp.vskuhm(78);
										break;
									case 10:
										Entry8 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 58345), bpeusp.vskuhm(2172)));
										selector = bpeusp.vskuhm(81);
										break;
									case 11:
										Entry18 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 62007), bpeusp.vskuhm(884)));
										selector = bpeusp.vskuhm(152);
										break;
									case 12:
										Entry12 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 62446), bpeusp.vskuhm(2173)));
										selector = bpeusp.vskuhm(83);
										break;
									case 13:
										Entry4 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 60824), bpeusp.vskuhm(2174)));
										selector = bpeusp.vskuhm(130);
										break;
									case 14:
										Entry14 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 58376), bpeusp.vskuhm(1055)));
										selector = bpeusp.vskuhm(288);
										break;
									case 15:
										Entry10 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 57727), bpeusp.vskuhm(2175)));
										selector = bpeusp.vskuhm(113);
										break;
									case 16:
										// Uses the same arguments as Entry18, so both entries are
										// built from identical inputs.
										Entry20 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 62007), bpeusp.vskuhm(884)));
										selector = bpeusp.vskuhm(139);
										break;
									case 17:
										Entry6 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 59111), bpeusp.vskuhm(928)));
										selector = bpeusp.vskuhm(126);
										break;
									case 18:
										Entry3 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 63240), bpeusp.vskuhm(2176)));
										selector = bpeusp.vskuhm(111);
										break;
									case 19:
										Entry15 = new bpesmt(bpespg.pyapmn(bpeuss.vskuhw("", 59979), bpeusp.vskuhm(2177)));
										selector = bpeusp.vskuhm(109);
										break;
									case 20:
										// The only way out of the loop; if the selector never
										// reaches this case, the static constructor does not
										// finish.
										return;
									default:
										// An unmatched selector replaces route and goes back to
										// Toggle, which changes route again before the next
										// attempt.
										route = bpeusp.vskuhm(1);
										step = Step.Toggle;
										break;
								}
								break;
							case 1:
								step = Step.Restart;
								break;
							case 2:
								step = Step.Advance;
								break;
							default:
								mix = bpeusp.vskuhm(109);
								step = Step.Mix;
								break;
						}
						break;
				}
			}
		}
	}
}
