/*
 * Holds one node's name, value, text and index as settable fields, next to its child list,
 * attributes, owner document, parent and first and last child, which are readonly and exposed only
 * through getters.
 */
using System.ComponentModel;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// These attributes hide the class from the property grid, data binding and the editor's member
    /// lists.
    /// </summary>
    [Browsable(false)]
    [Bindable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class Node : INode
    {
        /// <summary>
        /// The readonly fields can only be assigned during construction, so these references cannot
        /// be replaced afterwards.
        /// </summary>
        private readonly NodeList _childNodes;
        private readonly NodeDocument _ownerDocument;
        /// <summary>
        /// FirstChild and LastChild are stored apart from ChildNodes, and nothing in this class
        /// keeps them in step with the list.
        /// </summary>
        private readonly INode _firstChild;
        private readonly INode _lastChild;
        /// <summary>
        /// The Name, Value, Index and Text setters store whatever they receive, including null,
        /// empty or negative values, without checks.
        /// </summary>
        private string _name;
        private string _value;
        /// <summary>
        /// Setting Index changes only this field; nothing here reorders the parent's ChildNodes to
        /// match.
        /// </summary>
        private int _index;
        private readonly INode _parent;
        private readonly NodeList _attributes;
        private string _text;

        public NodeList ChildNodes
        {
            get
            {
                return _childNodes;
            }
        }

        public NodeDocument OwnerDocument
        {
            get
            {
                return _ownerDocument;
            }
        }

        public INode FirstChild
        {
            get
            {
                return _firstChild;
            }
        }

        public INode LastChild
        {
            get
            {
                return _lastChild;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public INode Parent
        {
            get
            {
                return _parent;
            }
        }

        public NodeList Attributes
        {
            get
            {
                return _attributes;
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
    }
}
