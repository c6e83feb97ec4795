/*
 * Stores eight values for one entry and, in the constructor, writes them in a fixed order into the
 * base-class field ewcjks through ugsyyw.jkluur. The shorter constructors chain into the
 * eight-argument one. The three-argument form supplies the default flag ugszaq.ydkbom(2) != 0, and
 * the four-argument form passes null for destination, feedback, parameters and style.
 */
using System.Security;
using System.Text;

namespace IronOcr.Extensions
{
    internal sealed class ugsyzp : ugsyyw
    {
        public ugsyzp(string classificationReasoning, string category, string tag) : this(classificationReasoning, category, tag, ugszaq.ydkbom(2) != 0) { }

        public ugsyzp(string classificationReasoning, string category, string tag, bool isPlaceholder) : this(classificationReasoning, category, tag, isPlaceholder, null, null, null, null) { }

        public ugsyzp(string classificationReasoning, string category, string tag, bool isPlaceholder, string destination, string feedback, string parameter, string style) : base((ugsyyx) ugszaq.ydkbom(21))
        {
            _category = category;
            _classificationReasoning = classificationReasoning;
            _tag = tag;
            _isPlaceholder = isPlaceholder;
            _destination = destination;
            _feedback = feedback;
            _parameters = parameter;
            _style = style;

            // Values are appended in this order: category, reasoning, tag, flag, destination,
            // feedback, parameters, style. Reordering these calls changes the resulting ewcjks
            // text.
            var builder = new StringBuilder(ugszaq.ydkbom(207));
            ugsyyw.jkluur(_category, builder);
            ugsyyw.jkluur(_classificationReasoning, builder);
            ugsyyw.jkluur(_tag, builder);
            // The flag is appended as its bool.ToString text, True or False.
            var placeholder = _isPlaceholder;
            ugsyyw.jkluur(placeholder.ToString(), builder);
            ugsyyw.jkluur(_destination, builder);
            ugsyyw.jkluur(_feedback, builder);
            ugsyyw.jkluur(_parameters, builder);
            ugsyyw.jkluur(_style, builder);
            ewcjks = builder.ToString();
        }

        /// <summary>
        /// These setters are private, and only the constructor assigns them, so ewcjks stays in
        /// step with these values.
        /// </summary>
        public string _category { get; private set; }

        public string _classificationReasoning { get; private set; }

        public string _tag { get; private set; }

        public bool _isPlaceholder { get; private set; }

        public string _destination { get; private set; }

        public string _feedback { get; private set; }

        public string _parameters { get; private set; }

        public string _style { get; private set; }
    }
}
