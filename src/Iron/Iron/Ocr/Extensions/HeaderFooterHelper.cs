/*
 * Fills text templates for page headers and footers. ReplacePlaceholders substitutes page numbers,
 * titles, a url and the current date and time into caller text with plain string replacement.
 * BuildHeaderFooterHtml takes a template string, puts the header and footer markup into it, and
 * then fills width, maximum heights and divider border styles. The two methods share no state, and
 * neither calls the other.
 */
using EvtaLiaware.Drawing;
using System;
using System.Globalization;

namespace Iron.Ocr.Extensions
{
	internal static class HeaderFooterHelper
	{
		private const string PagePlaceholder = "{page}";

		private const string TotalPagesPlaceholder = "{total-pages}";

		private const string PdfTitlePlaceholder = "{pdf-title}";

		private const string HtmlTitlePlaceholder = "{html-title}";

		private const string UrlPlaceholder = "{url}";

		private const string DatePlaceholder = "{date}";

		private const string TimePlaceholder = "{time}";

		/// <summary>
		/// HTML page with two absolutely positioned iframes whose srcdoc carries the header and the
		/// footer. On load, each script resets the frame body's margin and padding, sizes the frame
		/// to its content height capped at the caret-delimited height token, and sets the divider
		/// border. A ResizeObserver on the body repeats the sizing on each resize. The iframe width
		/// is given in millimetres.
		/// </summary>
		private const string HeaderFooterTemplate = "<script>\r\n    function onHeaderFrameResize() {\r\n        var iframe = document.getElementById('topframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';\r\n    }\r\n    function onFooterFrameResize() {\r\n        var iframe = document.getElementById('bottomframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';\r\n    }\r\n    function onHeaderFrameLoad() {\r\n        var iframe = document.getElementById('topframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';\r\n        iframe.contentWindow.document.body.style.margin = '0px';\r\n        iframe.contentWindow.document.body.style.padding = '0px';\r\n        var divHeader = document.getElementById('Header');\t\tdivHeader.style.borderBottom  = '^HEADER_DIVIDER^';\r\n        var ro = new ResizeObserver(entries => {onHeaderFrameResize()});\r\n        ro.observe(document.body);\r\n    }\r\n    function onFooterFrameLoad() {\r\n        var iframe = document.getElementById('bottomframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';\r\n        iframe.contentWindow.document.body.style.margin = '0px';\r\n        iframe.contentWindow.document.body.style.padding = '0px';\r\n        var divFooter = document.getElementById('Footer');\r\n        divFooter.style.borderTop  = '^FOOTER_DIVIDER^';\r\n        var ro = new ResizeObserver(entries => {onFooterFrameResize()});\r\n        ro.observe(document.body);\r\n    }\r\n</script>\r\n<body style='margin:0px'>\r\n\t<div id='Header' style='position: absolute; left:0; width:100%; margin:0; padding:0; top:0;'>\r\n\t\t<iframe id='topframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^HEADER^' frameborder='0' scrolling='no' onload='onHeaderFrameLoad()'></iframe>\r\n\t</div>\r\n\t<div id='Footer' style='position: absolute; left:0; width:100%; margin:0; padding:0; bottom:0;'>\r\n\t\t<iframe id='bottomframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^FOOTER^' frameborder='0' scrolling='no' onload='onFooterFrameLoad()'></iframe>\r\n\t</div>\r\n</body>\r\n";

		/// <summary>
		/// Each step uses string.Replace, so every occurrence of a token is substituted and a token
		/// absent from the template is skipped. Replacements run in a fixed order, so a title or
		/// url whose text contains a token handled by a later step is altered too.
		/// </summary>
		internal static string ReplacePlaceholders(this string template, int pageNumber, int pageNumberOffset, int pageCount, string url, string htmlTitle, string pdfTitle)
		{
			// The page value is pageNumber plus pageNumberOffset minus the value returned by
			// ojvtzi.wdvcwd(1). It is formatted with the format string from ojvtzh.wdvcvz(61072).
			string text = template.Replace(ojvtzh.wdvcvz(61049), string.Format(ojvtzh.wdvcvz(61072), pageNumber + pageNumberOffset - ojvtzi.wdvcwd(1)));
			// The total is pageCount plus pageNumberOffset, and unlike the page value nothing is
			// subtracted from it.
			text = text.Replace(ojvtzh.wdvcvz(61076), string.Format(ojvtzh.wdvcvz(61072), pageCount + pageNumberOffset));
			// A null title or url removes its token rather than throwing, because string.Replace
			// treats a null replacement as empty.
			text = text.Replace(ojvtzh.wdvcvz(61068), pdfTitle);
			text = text.Replace(ojvtzh.wdvcvz(61116), htmlTitle);
			text = text.Replace(ojvtzh.wdvcvz(61097), url);
			// Now is read once, so the date and the time describe the same instant. Both use the
			// current culture's short patterns, so the output differs between machine locales.
			DateTime now = DateTime.Now;
			text = text.Replace(ojvtzh.wdvcvz(61103), now.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
			text = text.Replace(ojvtzh.wdvcvz(61142), now.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
			return text;
		}

		/// <summary>
		/// Inserts header and footer markup into the template, with single quotes encoded as
		/// character references so they stay inside the surrounding attribute.
		/// </summary>
		internal static string BuildHeaderFooterHtml(string header, string footer, double width, int headerHeight, int footerHeight, Color headerDivider, Color footerDivider)
		{
			// A null divider selects the fixed string ojvtzh.wdvcvz(61128). Otherwise the
			// divider's CSS colour code is appended to a common prefix. The two results fill the
			// last two tokens.
			string headerBorder = ((headerDivider == (Color)null) ? ojvtzh.wdvcvz(61128) : (ojvtzh.wdvcvz(61149) + headerDivider.ToHtmlCssColorCode()));
			string footerBorder = ((footerDivider == (Color)null) ? ojvtzh.wdvcvz(61128) : (ojvtzh.wdvcvz(61149) + footerDivider.ToHtmlCssColorCode()));
			// Header and footer go in first, so tokens inside them are also replaced by the later
			// steps. width.ToString uses the invariant culture, so the decimal separator is a point.
			string text = ojvtzh.wdvcvz(61133).Replace(ojvtzh.wdvcvz(62519), header?.Replace("'", "&#39;")).Replace(ojvtzh.wdvcvz(62496), footer?.Replace("'", "&#39;"))
				.Replace(ojvtzh.wdvcvz(62505), width.ToString(CultureInfo.InvariantCulture))
				.Replace(ojvtzh.wdvcvz(62545), headerHeight.ToString())
				.Replace(ojvtzh.wdvcvz(62529), footerHeight.ToString())
				.Replace(ojvtzh.wdvcvz(62577), headerBorder)
				.Replace(ojvtzh.wdvcvz(62562), footerBorder);
			// A null header or footer has already removed its token here, because ?. yields null
			// and Replace then treats the replacement as empty.
			return text;
		}
	}
}
