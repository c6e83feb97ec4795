namespace IronOcr.Extensions
{
    class AnalyserState
    {
        #region Fields

        private ioddgt node;
        private ioddgp newState;
        private ioddqk xpath;

        #endregion

        #region Properties

        /// <summary>
        ///     Returns the new state
        /// </summary>
        public ioddgp NewState
        {
            get
            {
                return newState;
            }
        }
        /// <summary>
        ///     Returns the Xml Node
        /// </summary>
        public ioddgt Node
        {
            get
            {
                return node;
            }
        }
        /// <summary>
        ///     Returns the XPath transition
        /// </summary>
        public ioddqk XPath
        {
            get
            {
                return xpath;
            }
        }

        #endregion

        #region Methods

        //*Constructor*//

        /// <summary>
        ///     Initializes a new instance of the <see cref="AnalyserState" /> class.
        /// </summary>
        /// <param name="node">
        ///     The node.
        /// </param>
        /// <param name="state">
        ///     The state.
        /// </param>
        /// <param name="xpath">
        ///     The XPath transition.
        /// </param>
        public AnalyserState(ioddgt node, ioddgp state, ioddqk xpath)
        {
            if (xpath == null)
            {
                throw new System.NullReferenceException(null);
            }
            if (node == null)
            {
                throw new System.NullReferenceException(null);
            }
            this.node = node;
            this.xpath = xpath;
            this.newState = state;
        }

        //*Public Methods*//
        /// <summary>
        ///     Creates a new <see cref="AnalyserState" /> that is a copy of the current instance.
        /// </summary>
        /// <returns>
        ///     A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            return new AnalyserState(Node, NewState, XPath);
        }
        /// <summary>
        ///     Returns a string that represents the AnalyserState.
        /// </summary>
        /// <returns>
        ///     A string that represents the AnalyserState.
        /// </returns>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            s.Append("");
            s.Append("Xml Node: ").Append(Node).Append(';');
            s.Append("New State: ").Append(NewState).Append(';');
            s.Append("XPath Transition: ").Append(XPath).Append(", ");

            return s.ToString();
        }

        #endregion

    }   
}
