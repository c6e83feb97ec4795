/*
 * Writes a value by dispatching on its runtime type: null goes to erthulib, an axq encodes itself
 * through ywoslvsq, an axl is converted by xjtbmdab first, and anything else raises IOException.
 */
using System;
using System.IO;

internal sealed class EncodableObjectWriter : azg
{
    [Obsolete("Use version taking an Asn1Encodable arg instead")]
    public override void oyvrwpxv(object value)
    {
        if (value == null)
        {
            erthulib();
            return;
        }
        if (value is axq encodable)
        {
            encodable.ywoslvsq(this);
            return;
        }
        if (value is axl convertible)
        {
            convertible.xjtbmdab().ywoslvsq(this);
            return;
        }
        throw new IOException(bbq.mnyttvum("", 60576));
    }
}
