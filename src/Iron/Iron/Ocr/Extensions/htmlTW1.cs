/*
 * Builds an HTML page that shows caller-supplied header and footer markup in two iframes pinned to
 * the top and bottom of the page, then fills the text placeholders in such a page.
 * CreateInHtmlHeaderFooterTemplate fills the caret markers for content, width and divider borders.
 * It leaves ^HEADER_HEIGHT^ and ^FOOTER_HEIGHT^, which only SetTemplatePlaceholders replaces,
 * along with the brace placeholders for titles, URL, date and time. Because the header and footer
 * are pasted into the page first, the later replacement also reaches any brace placeholders inside
 * them.
 */
using EvtaLiaware.Drawing;
using System;
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    internal static class HtmlTw1
    {
        /// <summary>
        /// Each iframe starts at height 0. On load, and whenever the outer body resizes, it is set
        /// to its content's scrollHeight, capped by the height marker. Resetting the height to 0
        /// first lets the frame shrink, because the inner document's scrollHeight cannot drop below
        /// the frame's current height. The load handlers also clear the inner body's margin and
        /// padding and draw the divider as a border on the wrapping div.
        /// </summary>
        private const string HtmlTemplate =
            "<script>\n"
            +"    function onHeaderFrameResize() {\n"
            +"        var iframe = document.getElementById('topframe');\n"
            +"        iframe.style.height = 0;\n"
            +"        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';\n"
            +"    }\n"
            +"    function onFooterFrameResize() {\n"
            +"        var iframe = document.getElementById('bottomframe');\n"
            +"        iframe.style.height = 0;\n"
            +"        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';\n"
            +"    }\n"
            +"    function onHeaderFrameLoad() {\n"
            +"        var iframe = document.getElementById('topframe');\n"
            +"        iframe.style.height = 0;\n"
            +"        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^HEADER_HEIGHT^) + 'px';\n"
            +"        iframe.contentWindow.document.body.style.margin = '0px';\n"
            +"        iframe.contentWindow.document.body.style.padding = '0px';\n"
            +"        var divHeader = document.getElementById('Header');\t\tdivHeader.style.borderBottom  = '^HEADER_DIVIDER^';\n"
            +"        var ro = new ResizeObserver(entries => {onHeaderFrameResize()});\n"
            +"        ro.observe(document.body);\n"
            +"    }\n"
            +"    function onFooterFrameLoad() {\n"
            +"        var iframe = document.getElementById('bottomframe');\n"
            +"        iframe.style.height = 0;\n"
            +"        iframe.style.height = Math.min(iframe.contentWindow.document.documentElement.scrollHeight,^FOOTER_HEIGHT^) + 'px';\n"
            +"        iframe.contentWindow.document.body.style.margin = '0px';\n"
            +"        iframe.contentWindow.document.body.style.padding = '0px';\n"
            +"        var divFooter = document.getElementById('Footer');\n"
            +"        divFooter.style.borderTop  = '^FOOTER_DIVIDER^';\n"
            +"        var ro = new ResizeObserver(entries => {onFooterFrameResize()});\n"
            +"        ro.observe(document.body);\n"
            +"    }\n"
            +"</script>\n"
            +"<body style='margin:0px'>\n"
            +"\t<div id='Header' style='position: absolute; left:0; width:100%; margin:0; padding:0; top:0;'>\n"
            +"\t\t<iframe id='topframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^HEADER^' frameborder='0' scrolling='no' onload='onHeaderFrameLoad()'></iframe>\n"
            +"\t</div>\n"
            +"\t<div id='Footer' style='position: absolute; left:0; width:100%; margin:0; padding:0; bottom:0;'>\n"
            +"\t\t<iframe id='bottomframe' style='width:^WIDTH^mm; height:0px; overflow: hidden;' srcdoc='^FOOTER^' frameborder='0' scrolling='no' onload='onFooterFrameLoad()'></iframe>\n"
            +"\t</div>\n"
            +"</body>\n";
        private const string PlaceholderShowPage = "{page}";
        private const string PlaceholderTotalPages = "{total-pages}";
        private const string PlaceholderPdfTitle = "{pdf-title}";
        private const string PlaceholderHtmlTitle = "{html-title}";
        private const string PlaceholderUrl = "{url}";
        private const string PlaceholderDate = "{date}";
        private const string PlaceholderTime = "{time}";

        internal static string SetTemplatePlaceholders(
            this string html
            , int viewportHeight
            , int pageNumber
            , int totalPages
            , string title
            , string url
            , string pdfTitle
            )
        {
            var htmlTemplate = html.Replace( "^HEADER_HEIGHT^", $"{viewportHeight + pageNumber - 1}");
            // Example: viewportHeight 100 gives 100.
            htmlTemplate = htmlTemplate.Replace("^FOOTER_HEIGHT^", $"{viewportHeight}");
            // String.Replace with a null value deletes the token, so a null title, URL or PDF
            // title leaves nothing in its place; otherwise values are inserted exactly as given.
            htmlTemplate = htmlTemplate.Replace(PlaceholderPdfTitle, pdfTitle);
            htmlTemplate = htmlTemplate.Replace(PlaceholderUrl, url);
            htmlTemplate = htmlTemplate.Replace(PlaceholderHtmlTitle, title);
            // Now is read once so the date and time come from the same instant. Both use the
            // current culture's short patterns, so the text follows the thread's culture.
            var now = DateTime.Now;
            htmlTemplate = htmlTemplate.Replace(PlaceholderDate, now.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            htmlTemplate = htmlTemplate.Replace(PlaceholderTime, now.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
            return htmlTemplate;
        }

        /// <summary>
        /// Builds the page wrapper; header and footer go into single-quoted srcdoc attributes
        /// with single quotes encoded as character references.
        /// </summary>
        internal static string CreateInHtmlHeaderFooterTemplate(
            string header
            , string footer
            , double widthInMm
            , int pageNumber
            , int totalPages
            , Color headerDivider
            , Color footerDivider
            )
        {
            // When a divider equals null the border style is an empty string and no line is drawn;
            // otherwise it becomes a 1px solid border in that colour's CSS code.
            string strHeaderDivider = null == headerDivider ? "" : $"1px solid {headerDivider.ToHtmlCssColorCode()}";
            string strFooterDivider = null == footerDivider ? "" : $"1px solid {footerDivider.ToHtmlCssColorCode()}";

            // Single quotes are encoded because srcdoc is a single-quoted attribute, and a raw
            // quote would end it. A null header or footer removes the marker and leaves an empty
            // frame. The width uses the invariant culture, so 210.5 stays 210.5 in the CSS and
            // never becomes 210,5.
            var htmlHfTemplate = HtmlTemplate.Replace("^HEADER^", header?.Replace("'", "&#39;"))
                .Replace("^FOOTER^", footer?.Replace("'", "&#39;"))
                .Replace("^WIDTH^", widthInMm.ToString(CultureInfo.InvariantCulture))
                .Replace("^PAGE^", pageNumber.ToString())
                .Replace("^TOTAL^", totalPages.ToString())
                .Replace("^HEADER_DIVIDER^", strHeaderDivider)
                .Replace("^FOOTER_DIVIDER^", strFooterDivider);

            return htmlHfTemplate;
        }
    }
}
