/*
 * Defines the two immutable result types that PdfInterop returns. RenderedPage holds a rendered
 * image with its text, its page info and its index in the rendered copy, and PageImage holds a
 * converted page image with its media box and rotation. Both follow the same record-like pattern:
 * read-only fields set once by a constructor, a protected copy constructor behind Clone, a hash
 * that starts from a per-type EqualityContract, ToString built through PrintMembers, and
 * Deconstruct in constructor parameter order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using SixLabors.ImageSharp;

namespace Iron.Ocr.Extensions
{
    static partial class PdfInterop
    {
        #region nested classes

        internal partial class RenderedPage : IEquatable<RenderedPage>
        {
            /// <summary>
            /// The backing fields are hidden from the debugger so each value appears once, under
            /// its property.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly PixImage _Image;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly string _Text;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly int _PageIndex;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly PdfPageInfo _PageInfo;

            /// <summary>
            /// The arguments are stored exactly as given, and none of them is checked for null.
            /// </summary>
            public RenderedPage(PixImage Image, string Text, PdfPageInfo PageInfo, int PageIndex)
            {
                _Image = Image;
                _Text = Text;
                _PageIndex = PageIndex;
                _PageInfo = PageInfo;
            }

            /// <summary>
            /// This is folded into the hash first, so a subclass that overrides it hashes
            /// differently from a RenderedPage with the same fields.
            /// </summary>
            protected virtual Type EqualityContract => typeof(RenderedPage);

            public PixImage Image => _Image;

            public string Text => _Text;

            public int PageIndex => _PageIndex;

            public PdfPageInfo PageInfo => _PageInfo;

            /// <summary>
            /// This produces text such as "RenderedPage { Image = ..., Text = ..., PageIndex = 0,
            /// PageInfo = ... }". The space before the closing brace is added only because
            /// PrintMembers returns true.
            /// </summary>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("RenderedPage");
                builder.Append(" { ");
                if (PrintMembers(builder))
                    builder.Append(' ');
                builder.Append('}');
                return builder.ToString();
            }

            protected virtual bool PrintMembers(StringBuilder builder)
            {
                // This throws InsufficientExecutionStackException when the stack is nearly
                // exhausted, which guards against deep recursion through the members' own ToString
                // calls.
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append("Image = ");
                builder.Append(Image);
                builder.Append(", Text = ");
                // The full page text is appended as it is, so the length of ToString output grows
                // with the amount of text on the page.
                builder.Append(Text);
                builder.Append(", PageIndex = ");
                builder.Append(PageIndex.ToString());
                builder.Append(", PageInfo = ");
                builder.Append(PageInfo);
                return true;
            }

            public static bool operator !=(RenderedPage left, RenderedPage right) => !(left == right);

            /// <summary>
            /// The contract and the four fields are combined by repeated multiply-and-add with the
            /// same constant, in the order image, text, index, info, so swapping two field values
            /// changes the hash.
            /// </summary>
            public override int GetHashCode() => (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<PixImage>.Default.GetHashCode(_Image)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_Text)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(_PageIndex)) * -1521134295 + EqualityComparer<PdfPageInfo>.Default.GetHashCode(_PageInfo);

            /// <summary>
            /// A null, or an object of another type, becomes null through the as cast before the
            /// typed Equals sees it.
            /// </summary>
            public override bool Equals(object obj) => Equals(obj as RenderedPage);

            /// <summary>
            /// The clone receives the same field values through the protected copy constructor,
            /// which subclasses can chain to.
            /// </summary>
            public virtual RenderedPage Clone() => new RenderedPage(this);

            protected RenderedPage(RenderedPage original)
            {
                _Image = original._Image;
                _Text = original._Text;
                _PageIndex = original._PageIndex;
                _PageInfo = original._PageInfo;
            }

            /// <summary>
            /// The outputs follow the constructor's parameter order (image, text, info, index), not
            /// the order the hash uses.
            /// </summary>
            public void Deconstruct(out PixImage Image, out string Text, out PdfPageInfo PageInfo, out int PageIndex)
            {
                Image = this.Image;
                Text = this.Text;
                PageInfo = this.PageInfo;
                PageIndex = this.PageIndex;
            }
        }

        internal partial class PageImage : IEquatable<PageImage>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly PixImage _Image;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly RectangleF _MediaBox;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private readonly int _Rotation;

            /// <summary>
            /// The arguments are stored unchanged, and Rotation keeps whatever integer the engine
            /// reported for the page.
            /// </summary>
            public PageImage(PixImage Image, RectangleF MediaBox, int Rotation)
            {
                _Image = Image;
                _MediaBox = MediaBox;
                _Rotation = Rotation;
            }

            protected virtual Type EqualityContract => typeof(PageImage);

            public PixImage Image => _Image;

            public RectangleF MediaBox => _MediaBox;

            public int Rotation => _Rotation;

            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("PageImage");
                builder.Append(" { ");
                if (PrintMembers(builder))
                    builder.Append(' ');
                builder.Append('}');
                return builder.ToString();
            }

            protected virtual bool PrintMembers(StringBuilder builder)
            {
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append("Image = ");
                builder.Append(Image);
                builder.Append(", MediaBox = ");
                builder.Append(MediaBox.ToString());
                builder.Append(", Rotation = ");
                builder.Append(Rotation.ToString());
                return true;
            }

            public static bool operator !=(PageImage left, PageImage right) => !(left == right);

            /// <summary>
            /// This uses the same multiply-and-add scheme as RenderedPage, over contract, image,
            /// media box and rotation in that order.
            /// </summary>
            public override int GetHashCode() => ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<PixImage>.Default.GetHashCode(_Image)) * -1521134295 + EqualityComparer<RectangleF>.Default.GetHashCode(_MediaBox)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(_Rotation);

            public override bool Equals(object obj) => Equals(obj as PageImage);

            public virtual PageImage Clone() => new PageImage(this);

            protected PageImage(PageImage original)
            {
                _Image = original._Image;
                _MediaBox = original._MediaBox;
                _Rotation = original._Rotation;
            }

            /// <summary>
            /// The outputs match the constructor order: image, media box, rotation.
            /// </summary>
            public void Deconstruct(out PixImage Image, out RectangleF MediaBox, out int Rotation)
            {
                Image = this.Image;
                MediaBox = this.MediaBox;
                Rotation = this.Rotation;
            }
        }

        #endregion
    }
}
