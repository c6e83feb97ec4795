/*
 * Turns a stream of page-content callbacks into either streamed text or hOCR lines and blocks,
 * depending on the page argument. Characters build up in one shared StringBuilder. Paragraph,
 * element and block callbacks decide when that buffer is sent through the output provider or
 * wrapped into a line inside the current block, and when that block is added to the argument's
 * document. Element callbacks also rewrite element values through the argument's value converter
 * and release or dismiss pipeline data by kind. When the argument collects blocks, the builder
 * registers itself with the pipeline at setup and removes itself in DisposeProperties, so setup
 * has to come before any callback.
 */
namespace IronOcr.Extensions
{
    using System.Collections;
    using System.Text;

    internal sealed class RackHOCRDocumentBuilder : RackPageContentHandler, IRackAttributeHandler, IRackPageContentHandler
    {
        private static ArrayList paragraphAttributes;
        /// <summary>
        /// Element names that the returnFormat 0 and 1 branches of ReturnRecognitionOrientation
        /// skip, so those elements neither flush the buffer nor emit their own text; the static
        /// constructor fills it once.
        /// </summary>
        private static readonly ArrayList checkSpaceAttribute;
        /// <summary>
        /// Shared by both the text-streaming and the block-collecting paths; ResetBuffer and
        /// receiveElement replace it rather than clearing it.
        /// </summary>
        private StringBuilder recognitionBuffer;
        /// <summary>
        /// Copied from the argument at setup and read only by the switch at the end of
        /// ReturnRecognitionOrientation: 0 and 1 emit element text, 2 returns at once, and any
        /// other value returns the opposite result.
        /// </summary>
        private int returnFormat;
        private RackHOCR xmlBuilder;
        /// <summary>
        /// The block now being filled, or null between blocks; created on demand by receiveElement,
        /// ReceiveParagraphInput and ReceiveBlockInput, and reset to null only by commitBlock.
        /// </summary>
        private RackHOCRBlock currentBlock;
        private RackDocumentOutput outputProvider;
        /// <summary>
        /// Increased by ReturnRecognitionOrientation for certain element names, and only while
        /// blocks are collected.
        /// </summary>
        private int bboxCounter;

        /// <summary>
        /// Passes no argument, so no buffer, output provider or pipeline registration exists until
        /// SetPageContentProperties runs; any callback before that finds recognitionBuffer null.
        /// </summary>
        public RackHOCRDocumentBuilder()
            : base(null)
        {
        }

        public RackHOCRDocumentBuilder(RackPageContentArgument ahfz)
            : base(ahfz)
        {
            this.outputProvider = ahfz.GetOutput();
            this.xmlBuilder = ahfz.GetDocument();
            // The buffer is reset before the builder registers with the pipeline, so it already
            // exists when the pipeline starts calling back.
            bool register = this._pageArgument.CollectsBlocks();
            this.returnFormat = ahfz.GetReturnFormat();
            this.ResetBuffer();
            if (register)
            {
                // Registration happens only in block-collecting mode; DisposeProperties undoes it.
                this._pageArgument.GetPipelineHost().Pipeline.ProcessPipelineSection(this);
            }
        }

        /// <summary>
        /// Any exception from AddBlock is swallowed, and currentBlock is cleared either way, so a
        /// block the document rejects is dropped and not retried by a later commit.
        /// </summary>
        private void commitBlock()
        {
            if (this.currentBlock != null)
            {
                try
                {
                    this._pageArgument.GetDocument().AddBlock(this.currentBlock);
                }
                catch { }
                this.currentBlock = null;
            }
        }

        /// <summary>
        /// Resets right after sending, so the same buffered text is never sent twice.
        /// </summary>
        private void sendPageOutputString()
        {
            this.sendPageOutputString(this.recognitionBuffer.ToString());
            this.ResetBuffer();
        }

        private void sendPageOutputString(string value)
        {
            // A pending space is sent first, as its own text item, so it comes before the value;
            // the flag is then overwritten from a NumberTable lookup.
            if (this._pageArgument.GetPendingSpace())
            {
                this.outputProvider.SendDocumentOutputText(new RackOutputText(StringTable.Get("", 58108)));
                this._pageArgument.SetPendingSpace(NumberTable.Get(1) != 0);
            }
            // Only values longer than the NumberTable.Get(1) threshold reach the output; shorter
            // ones are dropped without error.
            if (value.Length > NumberTable.Get(1))
            {
                this.outputProvider.SendDocumentOutputText(new RackOutputText(value));
            }
        }

        public void receiveElementStart(string name)
        {
        }

        /// <summary>
        /// Does nothing on an empty buffer. Otherwise, for a name with the given prefix, it wraps
        /// the buffer into a styled line and appends it to the current block, creating the block if
        /// needed, but does not commit the block.
        /// </summary>
        public void receiveElement(string name)
        {
            if (this.recognitionBuffer.Length == 0)
            {
                return;
            }
            if (name.StartsWith(StringTable.Get("", 61525)))
            {
                RackHOCRLine line = new RackHOCRLine();
                line.SetText(this.recognitionBuffer.ToString());
                // A new builder with a preset capacity replaces the old one, so text after this
                // element starts a new line.
                this.recognitionBuffer = new StringBuilder(NumberTable.Get(53));
                // Attributes come from the pipeline data stored under the same prefix key; a
                // missing style-name entry falls back to a default style name.
                Hashtable attributes = this._pageArgument.GetPipelineHost().Pipeline.ReceivePipelineData(StringTable.Get("", 61525));
                string text = (string)attributes[StringTable.Get("", 61574)];
                if (text == null)
                {
                    text = StringTable.Get("", 59187);
                }
                // The resource is cast to RackStyleTable, so a resource of any other type throws
                // InvalidCastException here.
                RackTextStyle baseStyle = ((RackStyleTable)this._pageArgument.GetResource(StringTable.Get("", 57588))).GetStyle(text);
                // Each attribute key that is present ORs one more bit into the flags, so the flags
                // reflect every key found and not just the first.
                int flags = NumberTable.Get(1);
                if (attributes.ContainsKey(StringTable.Get("", 60943)))
                {
                    flags |= NumberTable.Get(0);
                }
                if (attributes.ContainsKey(StringTable.Get("", 57877)))
                {
                    flags |= NumberTable.Get(11);
                }
                if (attributes.ContainsKey(StringTable.Get("", 63296)))
                {
                    flags |= NumberTable.Get(8);
                }
                // Only the family is taken from the looked-up style; size, flags and variance come
                // from this method.
                RackTextStyle style = RackTextStyles.Create(baseStyle.Family, NumberTable.Value(25), flags, new RackPageContentVariance(NumberTable.Get(1), NumberTable.Get(1), NumberTable.Get(1)));
                line.Style = style;
                if (this.currentBlock == null)
                {
                    this.currentBlock = new RackHOCRBlock();
                }
                this.currentBlock.Add(line);
            }
        }

        /// <summary>
        /// Sends any remaining text in text mode, then asks the pipeline to dismiss this section
        /// whether or not it was ever registered.
        /// </summary>
        public override bool DisposeProperties()
        {
            if (this._pageArgument.WritesText())
            {
                if (this.recognitionBuffer.Length > NumberTable.Get(1))
                {
                    this.sendPageOutputString();
                }
            }
            this._pageArgument.GetPipelineHost().Pipeline.DismissPipelineSection(this);
            return NumberTable.Get(0) != 0;
        }

        /// <summary>
        /// The character goes to the base hook first. In text mode the buffer is flushed before it
        /// passes the NumberTable.Get(286) length, which caps the size of each output chunk.
        /// </summary>
        public override bool WritePageOutputConstraints(int character)
        {
            int result = NumberTable.Get(0);
            this.receivePageCharacterInput(character);
            if (this._pageArgument.WritesText())
            {
                if (this.recognitionBuffer.Length > NumberTable.Get(286))
                {
                    this.sendPageOutputString();
                }
                this.recognitionBuffer.Append((char)character);
            }
            if (this._pageArgument.CollectsBlocks())
            {
                this.recognitionBuffer.Append((char)character);
            }
            return result != 0;
        }

        /// <summary>
        /// In text mode the buffered text is sent, then a separator string. In block mode the
        /// buffered text becomes the last line of the current block and the block is committed, so
        /// each paragraph ends a block.
        /// </summary>
        public override bool ReceiveParagraphInput()
        {
            this.receivePageParagraphInput();
            if (this._pageArgument.WritesText())
            {
                if (this.recognitionBuffer.Length > NumberTable.Get(1))
                {
                    this.sendPageOutputString();
                }
                this.sendPageOutputString(StringTable.Get("", 63594));
            }
            if (this._pageArgument.CollectsBlocks())
            {
                // A block is created only when there is text, so the line added below always has a
                // block to go into.
                if (this.recognitionBuffer.Length > NumberTable.Get(1) && this.currentBlock == null)
                {
                    this.currentBlock = new RackHOCRBlock();
                }
                if (this.recognitionBuffer.Length > NumberTable.Get(1))
                {
                    RackHOCRLine line = new RackHOCRLine();
                    line.SetText(this.recognitionBuffer.ToString());
                    this.currentBlock.Add(line);
                }
                if (this.currentBlock != null)
                {
                    this.commitBlock();
                }
            }
            return NumberTable.Get(0) != 0;
        }

        /// <summary>
        /// Changes bllm in place before it is emitted further down, so the converted values are
        /// what reach the output. One name uses ConvertPrimaryValue, one uses
        /// ConvertAlternateValue, and the rest use ConvertValue.
        /// </summary>
        public override bool ReturnRecognitionOrientation(RackPageContentOrientation bllm)
        {
            this.receivePageElementInput(bllm);
            if (this._pageArgument.WritesText())
            {
                if (bllm.Name.Equals(StringTable.Get("", 62488)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertPrimaryValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 60439)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 58336)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 57906)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 63635)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 61226)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 58688)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 60158)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 58338)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 58084)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertValue(bllm.Value);
                }
                if (bllm.Name.Equals(StringTable.Get("", 59100)))
                {
                    bllm.Value = this._pageArgument.GetValueConverter().ConvertAlternateValue(bllm.Value);
                }
            }
            if (this._pageArgument.CollectsBlocks())
            {
                // An element with this name closes the current block even when no paragraph
                // callback has arrived.
                if (bllm.Name.Equals(StringTable.Get("", 60589)))
                {
                    this.commitBlock();
                }
                if (bllm.Name.Equals(StringTable.Get("", 58717)))
                {
                    this.bboxCounter += NumberTable.Get(0);
                }
                if (bllm.Name.Equals(StringTable.Get("", 62138)))
                {
                    this.bboxCounter += NumberTable.Get(0);
                }
                if (bllm.Name.Equals(StringTable.Get("", 62138)))
                {
                    this.bboxCounter += NumberTable.Get(0);
                }
            }
            // Pipeline data is released for one kind and dismissed for two others; other kinds
            // leave it untouched.
            if (bllm.Kind == NumberTable.Get(8))
            {
                this._pageArgument.GetPipelineHost().Pipeline.ReleasePipelineData(bllm);
            }
            if (bllm.Kind == NumberTable.Get(11) || bllm.Kind == NumberTable.Get(6))
            {
                this._pageArgument.GetPipelineHost().Pipeline.DismissPipelineData(bllm);
            }
            switch (this.returnFormat)
            {
            case 0:
                {
                    // Flushing the buffer before the element's own text keeps the output in input
                    // order: text buffered before the element comes first.
                    if (!RackHOCRDocumentBuilder.checkSpaceAttribute.Contains(bllm.Name))
                    {
                        this.sendPageOutputString();
                        this.sendPageOutputString(bllm.ToString());
                    }
                    return NumberTable.Get(0) != 0;
                }
            case 1:
                {
                    if (!RackHOCRDocumentBuilder.checkSpaceAttribute.Contains(bllm.Name))
                    {
                        this.sendPageOutputString();
                        this.sendPageOutputString(bllm.ToString());
                    }
                    return NumberTable.Get(0) != 0;
                }
            case 2:
                {
                    return NumberTable.Get(0) != 0;
                }
            default:
                return NumberTable.Get(1) != 0;
            }
        }

        /// <summary>
        /// Makes sure a block exists for the lines that follow; an open block is kept, not
        /// committed.
        /// </summary>
        public override bool ReceiveBlockInput()
        {
            this.receivePageBlockInput();
            if (this._pageArgument.CollectsBlocks())
            {
                if (this.currentBlock == null)
                {
                    this.currentBlock = new RackHOCRBlock();
                }
            }
            return NumberTable.Get(0) != 0;
        }

        /// <summary>
        /// Sends only buffered text; a pending block is not committed here and waits for a
        /// paragraph callback or a closing element.
        /// </summary>
        public override bool FlushPageOutput()
        {
            if (this._pageArgument.WritesText() && this.recognitionBuffer.Length > NumberTable.Get(1))
            {
                this.sendPageOutputString();
            }
            return NumberTable.Get(0) != 0;
        }

        /// <summary>
        /// Repeats the constructor's setup for a new argument: it swaps the document, output and
        /// format, discards buffered text, and registers again if the argument collects blocks.
        /// </summary>
        public override void SetPageContentProperties(RackPageContentArgument bllv)
        {
            base._pageArgument = bllv;
            this.xmlBuilder = bllv.GetDocument();
            this.outputProvider = bllv.GetOutput();
            bool register = this._pageArgument.CollectsBlocks();
            this.returnFormat = bllv.GetReturnFormat();
            this.ResetBuffer();
            if (register)
            {
                this._pageArgument.GetPipelineHost().Pipeline.ProcessPipelineSection(this);
            }
        }

        public override void ResetBuffer()
        {
            this.recognitionBuffer = new StringBuilder();
        }

        /// <summary>
        /// Both the array sizes and the slot positions come from NumberTable lookups. Any slot left
        /// unassigned stays null, and those nulls are copied into the ArrayList as entries.
        /// </summary>
        static RackHOCRDocumentBuilder()
        {
            string[] array = new string[NumberTable.Get(0)];
            array[NumberTable.Get(1)] = StringTable.Get("", 62577);
            RackHOCRDocumentBuilder.paragraphAttributes = new ArrayList(array);
            string[] array2 = new string[NumberTable.Get(198)];
            array2[NumberTable.Get(1)] = StringTable.Get("", 62577);
            array2[NumberTable.Get(0)] = StringTable.Get("", 62955);
            array2[NumberTable.Get(11)] = StringTable.Get("", 58414);
            array2[NumberTable.Get(6)] = StringTable.Get("", 62952);
            array2[NumberTable.Get(8)] = StringTable.Get("", 58068);
            array2[NumberTable.Get(4)] = StringTable.Get("", 59584);
            array2[NumberTable.Get(7)] = StringTable.Get("", 58652);
            array2[NumberTable.Get(18)] = StringTable.Get("", 58318);
            array2[NumberTable.Get(9)] = StringTable.Get("", 63605);
            array2[NumberTable.Get(21)] = StringTable.Get("", 61919);
            array2[NumberTable.Get(50)] = StringTable.Get("", 61392);
            array2[NumberTable.Get(2)] = StringTable.Get("", 60410);
            array2[NumberTable.Get(122)] = StringTable.Get("", 58372);
            array2[NumberTable.Get(108)] = StringTable.Get("", 59682);
            array2[NumberTable.Get(46)] = StringTable.Get("", 58084);
            RackHOCRDocumentBuilder.checkSpaceAttribute = new ArrayList(array2);
        }
    }
}
