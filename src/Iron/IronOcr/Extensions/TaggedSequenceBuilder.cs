/*
 * Collects up to ten optional node values through chained setters, each storing its argument and
 * returning the same builder so calls can be strung together. AddTagged wraps one node in a
 * TaggedNode with its tag number and explicit flag and appends it to a vector, skipping null
 * values.
 */
namespace IronOcr.Extensions;

internal sealed class TaggedSequenceBuilder
{
    /// <summary>
    /// Each field stays null until its setter runs, and a later call to the same setter replaces
    /// the earlier value.
    /// </summary>
    private IntegerNode firstInteger;
    private IntegerNode secondInteger;
    private IdentifierNode identifier;
    private NameNode firstName;
    private TimeNode time;
    private NameNode secondName;
    private InfoNode info;
    private BitsNode firstBits;
    private BitsNode secondBits;
    private ExtensionsNode extensions;

    /// <summary>
    /// Unlike the other setters, this one takes a plain int and wraps it in a new IntegerNode
    /// itself.
    /// </summary>
    public TaggedSequenceBuilder SetFirstInteger(
        int value
    )
    {
        firstInteger = new IntegerNode(value);
        return this;
    }
    public TaggedSequenceBuilder SetSecondInteger(
        IntegerNode value
    )
    {
        secondInteger = value;
        return this;
    }
    public TaggedSequenceBuilder SetIdentifier(
        IdentifierNode value
    )
    {
        identifier = value;
        return this;
    }
    public TaggedSequenceBuilder SetFirstName(
        NameNode value
    )
    {
        firstName = value;
        return this;
    }
    public TaggedSequenceBuilder SetTime(
        TimeNode value
    )
    {
        time = value;
        return this;
    }
    public TaggedSequenceBuilder SetSecondName(
        NameNode value
    )
    {
        secondName = value;
        return this;
    }
    public TaggedSequenceBuilder SetInfo(
        InfoNode value
    )
    {
        info = value;
        return this;
    }
    public TaggedSequenceBuilder SetFirstBits(
        BitsNode value
    )
    {
        firstBits = value;
        return this;
    }
    public TaggedSequenceBuilder SetSecondBits(
        BitsNode value
    )
    {
        secondBits = value;
        return this;
    }
    public TaggedSequenceBuilder SetExtensions(
        ExtensionsNode value
    )
    {
        extensions = value;
        return this;
    }
    private void AddTagged(
        NodeVector vector,
        int tag,
        bool isExplicit,
        Node value
    )
    {
        // An unset field is null, so it adds nothing to the vector rather than an empty tagged
        // entry.
        if (value != null)
        {
            vector.Add(new TaggedNode(isExplicit, tag, value));
        }
    }
}
