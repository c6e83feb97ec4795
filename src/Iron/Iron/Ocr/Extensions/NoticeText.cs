/*
 * Builds user-facing notice strings by joining fixed text pieces with a name and one or two links
 * taken from an oxyilj value. Links pass through NormalizeLink first, except in BuildCustomNotice,
 * which uses its link argument as given. An optional extra text is appended behind its own
 * separator only when it is non-empty.
 */
using System;

namespace Iron.Ocr.Extensions
{
	internal static class NoticeText
	{
		public static string BuildDetailedNotice(oxyilj info)
		{
			return string.Concat(oxyjcg.gvdrlh(45867), info.xestlm, oxyjcg.gvdrlh(45831), NormalizeLink(info.xestln), oxyjcg.gvdrlh(46065), NormalizeLink(info.xestlr));
		}

		public static string BuildNoticeWithSecondaryLink(oxyilj info, string extra = null)
		{
			// Uses only the second link, xestlr, while BuildDetailedNotice includes both links.
			string text = oxyjcg.gvdrlh(45625) + info.xestlm + oxyjcg.gvdrlh(45662) + NormalizeLink(info.xestlr);
			if (!string.IsNullOrEmpty(extra))
			{
				text = text + oxyjcg.gvdrlh(45786) + extra;
			}
			return text;
		}

		public static string BuildNoticeWithPrimaryLink(oxyilj info, string extra = null)
		{
			string text = oxyjcg.gvdrlh(45783) + info.xestlm + oxyjcg.gvdrlh(46526) + NormalizeLink(info.xestln) + oxyjcg.gvdrlh(46543);
			if (!string.IsNullOrEmpty(extra))
			{
				text = text + oxyjcg.gvdrlh(46183) + extra;
			}
			return text;
		}

		public static string BuildNameFirstNotice(oxyilj info, string extra = null)
		{
			string text = info.xestlm + oxyjcg.gvdrlh(46157) + NormalizeLink(info.xestln) + oxyjcg.gvdrlh(47055);
			if (!string.IsNullOrEmpty(extra))
			{
				text = text + oxyjcg.gvdrlh(46706) + extra;
			}
			return text;
		}

		public static string BuildCustomNotice(string name, string link, string extra = null)
		{
			string text = oxyjcg.gvdrlh(46682) + name + oxyjcg.gvdrlh(46729) + link + oxyjcg.gvdrlh(35145);
			if (!string.IsNullOrEmpty(extra))
			{
				text = text + oxyjcg.gvdrlh(35315) + extra;
			}
			return text;
		}

		/// <summary>
		/// Only null versus non-null matters here; true and false return the same text.
		/// </summary>
		public static string GetStatusText(bool? state = null)
		{
			if (!state.HasValue)
			{
				return oxyjcg.gvdrlh(35291);
			}
			return oxyjcg.gvdrlh(34942);
		}

		public static string BuildPairNotice(string first, string second)
		{
			return oxyjcg.gvdrlh(35031) + first + oxyjcg.gvdrlh(35717) + second + oxyjcg.gvdrlh(35501);
		}

		/// <summary>
		/// Null or empty links become empty strings. A link lacking a given marker gets a fixed
		/// ending added when missing and then the marker appended, so normalising a link a second
		/// time changes nothing.
		/// </summary>
		private static string NormalizeLink(string link)
		{
			if (string.IsNullOrEmpty(link))
			{
				return string.Empty;
			}
			if (!link.Contains(oxyjcg.gvdrlh(35467)))
			{
				if (!link.EndsWith(oxyjcg.gvdrlh(35581)))
				{
					link += oxyjcg.gvdrlh(35581);
				}
				link += oxyjcg.gvdrlh(35467);
			}
			return link;
		}
	}
}
