/*
 * Handles a stream of iodgjy items and builds one iodgkd object (iblosm) from them. Each item's
 * lbqpfw string is compared against a fixed series of iodiio.agynar strings, and the matching
 * branch either configures iblosm or the current entry iblosj taken from it. ykdiqg raises the
 * iblosl counter and ykdiqd lowers it by the same agynah(0) amount. When ykdiqd brings iblosl to
 * zero, iblosm is recorded in iblorb under the string form of iblosk and handed to
 * ibloqu.lbgell().ritapq. The branch that creates iblosm must run before any branch that uses
 * iblosm or iblosj, since both start out null.
 */
using System;

namespace IronOcr.Extensions {
	internal sealed class iodgjs : iodgjn {
		iodgkf iblosj;
		int iblosk;
		int iblosl;
		iodgjd iblorb;

		iodgkd iblosm;

		/// <summary>
		/// Index of the current entry in iblosm; it is reset to -1 whenever a new iblosm is created
		/// and advanced before each okqjwy lookup.
		/// </summary>
		int iblosi = -1;

		/// <summary>
		/// Leaves iblorb null and ibloqu unset until ykdiqh supplies an iodgje.
		/// </summary>
		public iodgjs()

			: base(null) {
		}

		public iodgjs(iodgje mNew)

			: base(mNew) {
			iblorb = mNew.lbgelh();
		}

		/// <summary>
		/// Passes any iblosm built so far to ibloqu.lbgell().ritapq before returning; this needs
		/// ibloqu to have been set, through the base constructor or ykdiqh.
		/// </summary>
		public override bool ykdiqb() {
			if (iblosm != null) {
				ibloqu.lbgell().ritapq(iblosm);
			}

			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqc(int i) {

			return iodiil.agynah(0) != 0;
		}

		public override bool ykdiqd() {
			// The subtraction mirrors the addition in ykdiqg, so iblosl reaches zero only once
			// every raise has been matched by a lowering.
			iblosl = iblosl - iodiil.agynah(0);

			if (iblosm != null && iblosl == 0) {
				// iblosk, bumped each time a new iblosm is created, gives each recorded object its
				// own key in iblorb.
				iblorb.itptfr(iblosk.ToString(), iblosm.okqjwz().ToString());
				ibloqu.lbgell().ritapq(iblosm);
			}

			return
				iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Sets done and result from the first lbqpfw match; if no match marks the item done, the
		/// fallback near the end picks result from ibloqu.lbgelc().
		/// </summary>
		public override bool ykdiqe(iodgjy Current) {
			bool result = iodiil.agynah(0) != 0;
			bool done = iodiil.agynah(1) != 0;

			if (ibloqu.lbgelw()) {
				done = iodiil.agynah(0) != 0;

				// Resets the key counter iblosk to agynah(1); later creations add to it from
				// there.
				if (Current.lbqpfw.Equals(iodiio.agynar("", 59702))) {
					result = iodiil.agynah(0) != 0;
					iblosk = iodiil.agynah(1);

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 62263))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 60132))) {
					done = iodiil.agynah(0) != 0;
					iblosm = new iodgkd(ibloqu.lbgell());
					iblosm.okqjxg(iodiil.agynah(1));
					iblosi = -1;
					iblosk += iodiil.agynah(0);
					iblosl = iodiil.agynah(1);
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 62209))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58202))) {
					// agynah(0) is chosen only when lbqpfy is set and lbqpgc equals the compared
					// string; any other combination takes agynah(1).
					if (Current.lbqpfy && Current.lbqpgc == iodiio.agynar("", 61056)) {
						iblosm.okqjxg(iodiil.agynah(0));
					} else {
						iblosm.okqjxg(iodiil.agynah(1));
					}
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 63700))) {
					iblosm.okqjxg(iodiil.agynah(11));
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 63126))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 60395))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 59903))) {
					iblosm.okqjxh(Current.lbqpgc);
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 63226))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58375))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 57747))) {
					iblosi += iodiil.agynah(0);
					iblosj = iblosm.okqjwy(iblosi);
					iblosj.hmkdrw(iodiil.agynah(1) != 0);
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58555))) {
					// Sets hmkdrd only while hmkdql() is still -1, so the first value wins; the
					// branch at 138 overwrites unconditionally. An osbmnu() outside 0 to 2 leaves
					// the value unchanged.
					if (iblosj.hmkdql() == -1) {
						switch (Current.osbmnu()) {
						case 0:
							iblosj.hmkdrd(iodiil.agynah(1));
							break;
						case 1:
							iblosj.hmkdrd(iodiil.agynah(0));
							break;
						case 2:
							iblosj.hmkdrd(iodiil.agynah(11));
							break;
						}
					}
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 59085))) {
					switch (Current.osbmnu()) {
					case 0:
						iblosj.hmkdrd(iodiil.agynah(1));
						break;
					case 1:
						iblosj.hmkdrd(iodiil.agynah(0));
						break;
					case 2:
						iblosj.hmkdrd(iodiil.agynah(11));
						break;
					}
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 60470))) {
					iblosj.hmkdrr(Current.osbmnu());
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 61871))) {
					iblosj.hmkdrw(iodiil.agynah(0) != 0);
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 62107))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58955))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 59312))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 62911))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58751))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 57733))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58922))) {
					iblosj.hmkdrm(Current.osbmnu());
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 61340))) {
					// Passes true only when lbqpgc equals the compared string, so a null or
					// different lbqpgc passes false.
					iblosj.hmkdrl(Current.lbqpgc == iodiio.agynar("", 61056));
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58719))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 59639))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 60237))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 59774))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 57722))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 59509))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 61853))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 58191))) {
					// Like the check at 122, this keeps an existing hmkdqx value; the branch at
					// 233 always replaces it. Both store osbmnu() offset by agynah(1632).
					if (iblosj.hmkdqx() == -1) {
						iblosj.hmkdrs(
							Current.osbmnu() + iodiil.agynah(1632));
					}
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 62155))) {
					iblosj.hmkdrs(
						Current.osbmnu() + iodiil.agynah(1632));
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 60318))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;

				} else if (Current.lbqpfw.Equals(iodiio.agynar("", 63387))) {
					done = iodiil.agynah(0) != 0;
					result = iodiil.agynah(0) != 0;
				}
			}

			// This check runs even when the first block already handled the item, so its
			// assignments can override the earlier done and result.
			if (ibloqu.lbgelv()) {
				if (Current.lbqpfw.Equals(iodiio.agynar("", 59548)))
					result = iodiil.agynah(0) != 0;

				if (Current.lbqpfw.Equals(iodiio.agynar("", 61912))) {
					done = iodiil.agynah(0) != 0;
					// Calls ibloqu.lbgemr() only for this one lbqpfw match.
					ibloqu.lbgemr();
					result = iodiil.agynah(0) != 0;
				}
			}

			if (!done) {
				// Cases 0, 1 and 2 all assign from agynah(0); every other lbgelc() value takes
				// agynah(1).
				switch (ibloqu.lbgelc()) {
				case 0:
					result = iodiil.agynah(0) != 0;
					break;
				case 1:
					result = iodiil.agynah(0) != 0;
					break;
				case 2:
					result = iodiil.agynah(0) != 0;
					break;
				default:
					result = iodiil.agynah(1) != 0;
					break;
				}
			}

			return result;
		}

		public override bool ykdiqf() {
			return iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Raises the counter that ykdiqd lowers; the two calls are expected to pair up.
		/// </summary>
		public override bool ykdiqg() {
			iblosl += iodiil.agynah(0);
			return
				iodiil.agynah(0) != 0;
		}

		/// <summary>
		/// Sets the inherited ibloqu and refreshes iblorb from it before calling ykdiqi; this gives
		/// the parameterless constructor's instance the state it lacks.
		/// </summary>
		public override void ykdiqh(iodgje m) {
			ibloqu = m;
			iblorb = m.lbgelh();
			ykdiqi();
		}

		public override void ykdiqi() {
		}
	}
}
