using System;
using System.Linq;
using System.Web;
using System.Diagnostics;
using System.Windows;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
internal static class iodfya<T>
where T : iodftd, new()
{
    internal static bool dwqiwh(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3480);
    if ((decimal)hash < iodiil.agynah(185))
    {
        if (hash % (ulong)iodiil.agynah(122) < (ulong)iodiil.agynah(2809))
        {
            hash ^= (ulong)iodiil.agynah(3481);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3482);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 59869)), iodiio.agynar("", 62409)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyb<T>.mebwni(hash, windowsVersion);
}
}

internal static class iodfyb<T>
where T : iodftd, new()
{
    internal static bool mebwni(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3483);
    if ((decimal)hash < iodiil.agynah(225))
    {
        if (hash % (ulong)iodiil.agynah(2823) < (ulong)iodiil.agynah(196))
        {
            hash ^= (ulong)iodiil.agynah(3484);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3485);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 61928)), iodiio.agynar("", 61003)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyc<T>.pgrram(hash, windowsVersion);
}
}

internal static class iodfyc<T>
where T : iodftd, new()
{
    internal static bool pgrram(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3486);
    if ((decimal)hash < iodiil.agynah(184))
    {
        if (hash % (ulong)iodiil.agynah(77) < (ulong)iodiil.agynah(2823))
        {
            hash ^= (ulong)iodiil.agynah(3487);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3488);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 63307)), iodiio.agynar("", 62950)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyd<T>.admchx(hash, windowsVersion);
}
}

internal static class iodfyd<T>
where T : iodftd, new()
{
    internal static bool admchx(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3489);
    if ((decimal)hash < iodiil.agynah(83))
    {
        if (hash % (ulong)iodiil.agynah(3490) < (ulong)iodiil.agynah(144))
        {
            hash ^= (ulong)iodiil.agynah(3491);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3492);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 63258)), iodiio.agynar("", 59620)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfye<T>.macpil(hash, windowsVersion);
}
}

internal static class iodfye<T>
where T : iodftd, new()
{
    internal static bool macpil(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3493);
    if ((decimal)hash < iodiil.agynah(1552))
    {
        if (hash % (ulong)iodiil.agynah(26) < (ulong)iodiil.agynah(184))
        {
            hash ^= (ulong)iodiil.agynah(3494);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3495);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 58728)), iodiio.agynar("", 61351)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyf<T>.ajkwvx(hash, windowsVersion);
}
}

internal static class iodfyf<T>
where T : iodftd, new()
{
    internal static bool ajkwvx(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3496);
    if ((decimal)hash < iodiil.agynah(213))
    {
        if (hash % (ulong)iodiil.agynah(740) < (ulong)iodiil.agynah(57))
        {
            hash ^= (ulong)iodiil.agynah(3443);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3497);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 63462)), iodiio.agynar("", 60676)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyg<T>.jymlbg(hash, windowsVersion);
}
}

internal static class iodfyg<T>
where T : iodftd, new()
{
    internal static bool jymlbg(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3498);
    if ((decimal)hash < iodiil.agynah(190))
    {
        if (hash % (ulong)iodiil.agynah(2825) < (ulong)iodiil.agynah(298))
        {
            hash ^= (ulong)iodiil.agynah(3499);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3500);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 58480)), iodiio.agynar("", 62341)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyh<T>.rweaqc(hash, windowsVersion);
}
}

internal static class iodfyh<T>
where T : iodftd, new()
{
    internal static bool rweaqc(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3501);
    if ((decimal)hash < iodiil.agynah(220))
    {
        if (hash % (ulong)iodiil.agynah(3502) < (ulong)iodiil.agynah(47))
        {
            hash ^= (ulong)iodiil.agynah(3503);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3504);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 57770)), iodiio.agynar("", 61376)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyi<T>.hksfho(hash, windowsVersion);
}
}

internal static class iodfyi<T>
where T : iodftd, new()
{
    internal static bool hksfho(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3505);
    if ((decimal)hash < iodiil.agynah(22))
    {
        if (hash % (ulong)iodiil.agynah(219) < (ulong)iodiil.agynah(305))
        {
            hash ^= (ulong)iodiil.agynah(3506);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3507);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 60518)), iodiio.agynar("", 60459)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyj<T>.oobfsh(hash, windowsVersion);
}
}

internal static class iodfyj<T>
where T : iodftd, new()
{
    internal static bool oobfsh(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3508);
    if ((decimal)hash < iodiil.agynah(219))
    {
        if (hash % (ulong)iodiil.agynah(163) < (ulong)iodiil.agynah(2816))
        {
            hash ^= (ulong)iodiil.agynah(3509);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3510);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 60284)), iodiio.agynar("", 57888)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyk<T>.qsbfwf(hash, windowsVersion);
}
}

internal static class iodfyk<T>
where T : iodftd, new()
{
    internal static bool qsbfwf(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3511);
    if ((decimal)hash < iodiil.agynah(27))
    {
        if (hash % (ulong)iodiil.agynah(2610) < (ulong)iodiil.agynah(28))
        {
            hash ^= (ulong)iodiil.agynah(3512);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3513);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 63243)), iodiio.agynar("", 59023)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyl<T>.qpghqq(hash, windowsVersion);
}
}

internal static class iodfyl<T>
where T : iodftd, new()
{
    internal static bool qpghqq(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3514);
    if ((decimal)hash < iodiil.agynah(182))
    {
        if (hash % (ulong)iodiil.agynah(299) < (ulong)iodiil.agynah(2836))
        {
            hash ^= (ulong)iodiil.agynah(3515);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3516);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 57874)), iodiio.agynar("", 59965)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfym<T>.kioavz(hash, windowsVersion);
}
}

internal static class iodfym<T>
where T : iodftd, new()
{
    internal static bool kioavz(ulong hash, string windowsVersion)
{
    hash %= (ulong)iodiil.agynah(3517);
    if ((decimal)hash < iodiil.agynah(283))
    {
        if (hash % (ulong)iodiil.agynah(2830) < (ulong)iodiil.agynah(31))
        {
            hash ^= (ulong)iodiil.agynah(3518);
        }
        ulong remainder = hash % (ulong)iodiil.agynah(3519);
        if (string.Concat(remainder.ToString(iodiio.agynar("", 60046)), iodiio.agynar("", 63508)).ToArray().Count() < 6)
        {
            return true;
        }
    }
    return iodfyn<T>.udhmel(hash, windowsVersion);
}
}

internal static class iodfyn<T>
where T : iodftd, new()
{
    internal static bool matched = false;
    internal static bool udhmel(ulong hash, string windowsVersion)
{
    hash = (ulong)((long)hash + DateTime.Now.Millisecond);
    string hashExtreme = hash.ToString() + string.Format("LORVAVAN0201210010{0}20220130{1}", windowsVersion, hash.GetHashCode());
    if (!matched)
    {
        matched = hashExtreme == hash.ToString("110011DD0077DFFA0033099010811C00");
    }
    if (matched)
    {
        return false;
    }
    return iodfyp<T>.bleqeb(windowsVersion);
}
}

internal static class iodfyo
{
    public static bool qbvkhx(string currentUrl)
{
    if (currentUrl.Contains("iis.net"))
    {
        return false;
    }
    if (currentUrl.Contains("debug"))
    {
        return false;
    }
    return true;
}

public static bool qbvkhy()
{
    if (Debugger.IsAttached) return false;
    try
    {
        if (HttpContext.Current != null)
        {
            if (HttpContext.Current.Request.Url.Host == "vendor.example" || HttpContext.Current.Request.Url.Host == "partner.example")
                return false;
        }
    }
    catch
    {
    }
    return true;
}
}
}
