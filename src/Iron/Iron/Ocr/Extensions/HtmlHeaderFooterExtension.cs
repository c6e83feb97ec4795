/*
 * Prepares html for page headers and footers in two steps: ApplySubstitution swaps placeholder
 * tokens in a header or footer for per-page values, and MakeFrames places header and footer html
 * into a page template with their width, maximum heights and divider colours. Both methods work by
 * plain string replacement and share no state, so each call returns a new string and leaves its
 * inputs unchanged.
 */
using System;
using EvtaLiaware.Pdfium.Helpers;
using EvtaLiaware.Pdfium;
using System.Globalization;
using Iron.Ocr.Extensions;
using EvtaLiaware.Drawing;
using EvtaLiaware.Pdfium.Enums;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Substitutions and frame templates for html headers and footers
    /// </summary>
    internal static class HtmlHeaderFooterExtension
    {
        private const string PAGE_TOKEN = "{page}";
        private const string TOTAL_PAGES_TOKEN = "{total-pages}";
        private const string PDF_TITLE_TOKEN = "{pdf-title}";
        private const string HTML_TITLE_TOKEN = "{html-title}";
        private const string URL_TOKEN = "{url}";
        private const string DATE_TOKEN = "{date}";
        private const string TIME_TOKEN = "{time}";
        /// <summary>
        /// The template places the header in an iframe at the top of the page and the footer in one
        /// at the bottom, each filled through a single-quoted srcdoc attribute. On load, script
        /// zeroes the frame height, then sets it to the smaller of the content's scroll height and
        /// the ^HEADER_HEIGHT^ or ^FOOTER_HEIGHT^ cap. It also clears body margin and padding, sets
        /// the divider border, and uses a ResizeObserver to repeat the sizing whenever the body
        /// resizes.
        /// </summary>
        private const string FRAMES_TEMPLATE = "<script>\r\n    function onHeaderFrameResize() {\r\n        var iframe = document.getElementById('topframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';\r\n    }\r\n    function onFooterFrameResize() {\r\n        var iframe = document.getElementById('bottomframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';\r\n    }\r\n    function onHeaderFrameLoad() {\r\n        var iframe = document.getElementById('topframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';\r\n        iframe.contentWindow.document.body.style.margin = '0px';\r\n        iframe.contentWindow.document.body.style.padding = '0px';\r\n        var divHeader = document.getElementById('Header');\t\tdivHeader.style.borderBottom  = '^HEADER_DIVIDER^';\r\n        var ro = new ResizeObserver(entries => {onHeaderFrameResize()});\r\n        ro.observe(document.body);\r\n    }\r\n    function onFooterFrameLoad() {\r\n        var iframe = document.getElementById('bottomframe');\r\n        iframe.style.height = 0;\r\n        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';\r\n        iframe.contentWindow.document.body.style.margin = '0px';\r\n        iframe.contentWindow.document.body.style.padding = '0px';\r\n        var divFooter = document.getElementById('Footer');\r\n        divFooter.style.borderTop  = '^FOOTER_DIVIDER^';\r\n        var ro = new ResizeObserver(entries => {onFooterFrameResize()});\r\n        ro.observe(document.body);\r\n    }\r\n</script>\r\n<body style='margin:0px'>\r\n\t<div id='Header' style='position: absolute; left:0; width:100%; margin:0; padding:0; top:0;'>\r\n\t\t<iframe id='topframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^HEADER^' frameborder='0' scrolling='no' onload='onHeaderFrameLoad()'></iframe>\r\n\t</div>\r\n\t<div id='Footer' style='position: absolute; left:0; width:100%; margin:0; padding:0; bottom:0;'>\r\n\t\t<iframe id='bottomframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^FOOTER^' frameborder='0' scrolling='no' onload='onFooterFrameLoad()'></iframe>\r\n\t</div>\r\n</body>\r\n";

        /// <summary>
        /// Apply substitutions to the Header or Footer if present
        /// </summary>
        internal static string ApplySubstitution(this string someHTML, int prPageIndex, int prPageOffset, int prPageCount, string prPdfTitle, string prHtmlTitle, string prUrl)
        {
            // Page numbers are one-based and shifted by the offset: page index 0 with offset 2
            // gives 3. The number is formatted through a format string built from Strings.NP.
            string result = someHTML.Replace(Strings.HTML_PAGE, string.Format(Strings.NP + "d", prPageIndex + prPageOffset + 1));
            // The total is shifted by the offset but not by one, since the count is already a
            // count: 10 pages with offset 2 gives 12.
            result = result.Replace(Strings.HTML_TOTAL_PAGES, string.Format(Strings.NP + "d", prPageCount + prPageOffset));
            result = result.Replace(Strings.HTML_URL, prUrl);
            result = result.Replace(Strings.HTML_HTML_TITLE, prHtmlTitle);
            result = result.Replace(Strings.HTML_PDF_TITLE, prPdfTitle);
            // Reading the clock once keeps the date and time tokens consistent with each other;
            // both use the current culture's short patterns.
            DateTime dateTime = DateTime.Now;
            result = result.Replace(Strings.HTML_DATE, dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            result = result.Replace(Strings.HTML_TIME, dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
            return result;
        }

        /// <summary>
        /// Creates the template for the html headers and footers
        /// </summary>
        /// <param name="header">The header</param>
        /// <param name="footer">The footer</param>
        /// <param name="width">The width</param>
        /// <param name="headerHeight">The height of the header</param>
        /// <param name="footerHeight">The height of the footer</param>
        /// <param name="headerColor">The header color</param>
        /// <param name="footerColor">The footer color</param>
        internal static string MakeFrames(string header, string footer, double width,
            int headerHeight, int footerHeight, Color headerColor, Color footerColor)
        {
            // A null colour leaves the divider placeholder empty; otherwise the Strings.NRBGA_4C
            // prefix is joined with the colour's CSS code.
            string headerTextColor = headerColor == null ? string.Empty : Strings.NRBGA_4C + headerColor.ToHtmlCssColorCode();
            string footerTextColor = footerColor == null ? string.Empty : Strings.NRBGA_4C + footerColor.ToHtmlCssColorCode();

            // Single quotes in the header and footer become &#39; before insertion, and a null
            // header or footer makes Replace remove its placeholder. Width is written with the
            // invariant culture, so 210.5 stays 210.5 rather than taking a comma separator.
            string frames = Strings.NRHTML_BODY_4DOUTER_X_3E
                .Replace(Strings.HTML_HEADER, header?.Replace("'", "&#39;"))
                .Replace(Strings.HTML_FOOTER, footer?.Replace("'", "&#39;"))
                .Replace(Strings.HTML_WIDTH, width.ToString(CultureInfo.InvariantCulture))
                .Replace(Strings.HTML_HEADER_HEIGHT, headerHeight.ToString())
                .Replace(Strings.HTML_FOOTER_HEIGHT, footerHeight.ToString())
                .Replace(Strings.HTML_HEADER_DIVIDER, headerTextColor)
                .Replace( Strings.HTML_FOOTER_DIVIDER, footerTextColor);

            return frames;
        }
    }
}
