internal partial class ParameterizedKey : avd
{
    public awe Parameters => vitcchdp;

    /// <summary>
    /// The as cast accepts ParameterizedKey or any subclass; null or other types give false before
    /// EqualsKey runs.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (ReferenceEquals(obj, this))
            return true;
        ParameterizedKey other = obj as ParameterizedKey;
        if (other == null)
            return false;
        return EqualsKey(other);
    }

    /// <summary>
    /// object.Equals treats two null parameter sets as equal and avoids calling Equals on null;
    /// only matching parameters reach hiiulyvy.
    /// </summary>
    protected bool EqualsKey(ParameterizedKey other)
    {
        if (object.Equals(vitcchdp, other.vitcchdp))
            return hiiulyvy(other);
        return false;
    }

    /// <summary>
    /// A null parameter set leaves the base hash unchanged; otherwise its hash is XORed in.
    /// </summary>
    public override int GetHashCode()
    {
        int hash = base.GetHashCode();
        if (vitcchdp != null)
            hash ^= vitcchdp.GetHashCode();
        return hash;
    }
}

internal sealed partial class PublicValueKey : ParameterizedKey
{
    public atu PublicValue => vitcchdq;

    /// <summary>
    /// Because the class is sealed, the cast matches only PublicValueKey instances.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (ReferenceEquals(obj, this))
            return true;
        PublicValueKey other = obj as PublicValueKey;
        if (other == null)
            return false;
        return EqualsPublic(other);
    }

    /// <summary>
    /// The value is compared first by calling Equals on vitcchdq, so it must be non-null here;
    /// parameters are then checked by EqualsKey.
    /// </summary>
    private bool EqualsPublic(PublicValueKey other)
    {
        if (vitcchdq.Equals(other.vitcchdq))
            return EqualsKey(other);
        return false;
    }

    public override int GetHashCode() => vitcchdq.GetHashCode() ^ base.GetHashCode();
}

internal sealed partial class PrivateValueKey : ParameterizedKey
{
    public atu PrivateValue => vitcchdr;

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(obj, this))
            return true;
        PrivateValueKey other = obj as PrivateValueKey;
        if (other == null)
            return false;
        return EqualsPrivate(other);
    }

    /// <summary>
    /// Same order as the public key: vitcchdr must be non-null, then EqualsKey compares parameters.
    /// </summary>
    private bool EqualsPrivate(PrivateValueKey other)
    {
        if (vitcchdr.Equals(other.vitcchdr))
            return EqualsKey(other);
        return false;
    }

    public override int GetHashCode() => vitcchdr.GetHashCode() ^ base.GetHashCode();
}
