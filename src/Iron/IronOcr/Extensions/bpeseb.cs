namespace IronOcr.Extensions;

using System;
using System.Text;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Xml.Linq;
using static System.StringComparison;
using static System.Math;

internal static class bpeseb
{
    private static readonly string alphabet;
    private static readonly int[] multipliers;
    public static string bsymqv(int seed, byte[] payload, byte[] extra)
    {
        StringBuilder key = new StringBuilder();
        int multiplierCount = multipliers.Length;
        int alphabetLength = alphabet.Length;
        if (extra == null)
        {
            extra = new byte[0];
        }
        var buffer = new byte[payload.Length + bpeusp.vskuhm(5) + extra.Length];
        int next = 0;
        int index;
        for (index = 0; index < payload.Length; index++)
        {
            int value = payload[index];
            int multiplier = multipliers[value % multiplierCount];
            char symbol = alphabet[next];
            int part0 = value ^ (multiplier & bpeusp.vskuhm(51));
            int part1 = value ^ ((multiplier >> bpeusp.vskuhm(17)) & bpeusp.vskuhm(51));
            int part2 = value ^ ((multiplier >> bpeusp.vskuhm(12)) & bpeusp.vskuhm(51));
            int part3 = value ^ ((multiplier >> bpeusp.vskuhm(52)) & bpeusp.vskuhm(51));
            next = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
            buffer[index] = (byte)(symbol & bpeusp.vskuhm(51));
            key.Append(symbol);
        }
        int check = BitConverter.ToInt32(buffer, 0) & bpeusp.vskuhm(889);
        string encodedSeed = bpesfh.xrlcio(seed ^ check, alphabet).PadLeft(bpeusp.vskuhm(5), alphabet[0]);
        for (int position = 0; position < bpeusp.vskuhm(5); position++)
        {
            char symbol = encodedSeed[position];
            buffer[index + position] = (byte)(symbol & bpeusp.vskuhm(51));
            key.Append(symbol);
        }
        for (int position = 0; position < extra.Length; position++)
        {
            byte value = extra[position];
            string encoded = bpesfh.xrlcio(value, alphabet).PadLeft(bpeusp.vskuhm(3), alphabet[0]);
            buffer[index + bpeusp.vskuhm(5) + position] = value;
            key.Append(encoded);
        }
        byte[] hash = new bpesfq(bpeusp.vskuhm(890)).kbgkqn(buffer, 0, buffer.Length);
        key.Append(alphabet[hash[0] % alphabetLength]);
        key.Append(alphabet[hash[bpeusp.vskuhm(5)] % alphabetLength]);
        key.Append(alphabet[hash[bpeusp.vskuhm(21)] % alphabetLength]);
        key.Append(alphabet[hash[bpeusp.vskuhm(105)] % alphabetLength]);
        key.Append(alphabet[hash[bpeusp.vskuhm(93)] % alphabetLength]);
        return key.ToString();
    }
    public static int bsymqw(string key)
    {
        key = key.Replace(bpespg.pyapmn(bpeuss.vskuhw("", 62882), bpeusp.vskuhm(891)), string.Empty);
        if (key.Length < bpeusp.vskuhm(88))
        {
            return -1;
        }
        byte[] head = new byte[bpeusp.vskuhm(5)];
        for (int position = 0; position < bpeusp.vskuhm(5); position++)
        {
            char symbol = key[position];
            head[position] = (byte)(symbol & bpeusp.vskuhm(51));
        }
        int check = BitConverter.ToInt32(head, 0) & bpeusp.vskuhm(889);
        int value;
        if (!bpesfh.xrlciq(key.Substring(bpeusp.vskuhm(12), bpeusp.vskuhm(5)), alphabet, out value))
        {
            return -1;
        }
        return value ^ check;
    }
    public static byte[] bsymqx(string key)
    {
        key = key.Replace(bpespg.pyapmn(bpeuss.vskuhw("", 60815), bpeusp.vskuhm(892)), string.Empty);
        int length = key.Length - bpeusp.vskuhm(88);
        if (length <= 0)
        {
            return new byte[0];
        }
        if (length % bpeusp.vskuhm(3) != 0)
        {
            return new byte[0];
        }
        byte[] result = new byte[length / bpeusp.vskuhm(3)];
        string encoded = key.Substring(bpeusp.vskuhm(8), length);
        for (int position = 0; position < encoded.Length; position += bpeusp.vskuhm(3))
        {
            int value;
            if (bpesfh.xrlciq(encoded.Substring(position, bpeusp.vskuhm(3)), alphabet, out value))
            {
                result[position / bpeusp.vskuhm(3)] = (byte)value;
            }
        }
        return result;
    }
    public static bool bsymqy(string key, byte[] payload, byte[] extra)
    {
        key = key.Replace(bpespg.pyapmn(bpeuss.vskuhw("", 62934), bpeusp.vskuhm(893)), string.Empty);
        if (key.Length < bpeusp.vskuhm(88))
        {
            return false;
        }
        if (extra == null)
        {
            extra = new byte[0];
        }
        int multiplierCount = multipliers.Length;
        int alphabetLength = alphabet.Length;
        byte[] buffer = new byte[payload.Length + bpeusp.vskuhm(5) + extra.Length];
        int next = 0;
        int index;
        for (index = 0; index < payload.Length; index++)
        {
            int value = payload[index];
            int multiplier = multipliers[value % multiplierCount];
            char symbol = alphabet[next];
            int part0 = value ^ (multiplier & bpeusp.vskuhm(51));
            int part1 = value ^ ((multiplier >> bpeusp.vskuhm(17)) & bpeusp.vskuhm(51));
            int part2 = value ^ ((multiplier >> bpeusp.vskuhm(12)) & bpeusp.vskuhm(51));
            int part3 = value ^ ((multiplier >> bpeusp.vskuhm(52)) & bpeusp.vskuhm(51));
            next = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
            if (symbol != key[index])
            {
                return false;
            }
            buffer[index] = (byte)(symbol & bpeusp.vskuhm(51));
        }
        for (int position = 0; position < bpeusp.vskuhm(5); position++)
        {
            buffer[index + position] = (byte)(key[index + position] & bpeusp.vskuhm(51));
        }
        for (int position = 0; position < extra.Length; position++)
        {
            buffer[index + bpeusp.vskuhm(5) + position] = extra[position];
        }
        byte[] hash = new bpesfq(bpeusp.vskuhm(890)).kbgkqn(buffer, 0, buffer.Length);
        int length = key.Length;
        if (alphabet[hash[0] % alphabetLength] != key[length - bpeusp.vskuhm(6)])
            return false;
        if (alphabet[hash[bpeusp.vskuhm(5)] % alphabetLength] != key[length - bpeusp.vskuhm(5)])
            return false;
        if (alphabet[hash[bpeusp.vskuhm(21)] % alphabetLength] != key[length - bpeusp.vskuhm(4)])
            return false;
        if (alphabet[hash[bpeusp.vskuhm(105)] % alphabetLength] != key[length - bpeusp.vskuhm(3)])
            return false;
        if (alphabet[hash[bpeusp.vskuhm(93)] % alphabetLength] != key[length - 1])
            return false;
        return true;
    }
    public static string bsymqz(string text, int width)
    {
        if (text == null)
        {
            throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 61371), bpeusp.vskuhm(894)));
        }
        if (width < 0)
        {
            throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 60085), bpeusp.vskuhm(708)), bpespg.pyapmn(bpeuss.vskuhw("", 57821), bpeusp.vskuhm(895)));
        }
        if (width == 0)
        {
            return text;
        }
        var result = new StringBuilder();
        int length = text.Length;
        for (int start = 0; start < length; start += width)
        {
            if (start != 0)
            {
                result.Append((char)bpeusp.vskuhm(10));
            }
            if (start + width < length)
            {
                result.Append(text.Substring(start, width));
            }
            else
            {
                result.Append(text.Substring(start, length - start));
            }
        }
        return result.ToString();
    }
    public static byte[] bsymra(bpesbe license, bpesfo fields, byte[] salt)
    {
        var parts = new System.Collections.Generic.List<string>();
        if (((int)fields & 1) == 1)
        {
            string first = license.ntljeq;
            if (first.Length == 0)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59628), bpeusp.vskuhm(896)));
            }
            parts.Add(first);
        }
        if (((int)fields & bpeusp.vskuhm(3)) == bpeusp.vskuhm(3))
        {
            string[] second = license.ntljev;
            if (second.Length == 0)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 62527), bpeusp.vskuhm(620)));
            }
            parts.AddRange(second);
        }
        if (((int)fields & bpeusp.vskuhm(5)) == bpeusp.vskuhm(5))
        {
            string[] third = license.ntljew;
            if (third.Length == 0)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 62587), bpeusp.vskuhm(897)));
            }
            parts.AddRange(third);
        }
        if (((int)fields & bpeusp.vskuhm(17)) == bpeusp.vskuhm(17))
        {
            string fourth = license.ntljex;
            if (fourth.Length == 0)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59260), bpeusp.vskuhm(898)));
            }
            parts.Add(fourth);
        }
        if (((int)fields & bpeusp.vskuhm(12)) == bpeusp.vskuhm(12))
        {
            string fifth = license.ntljey;
            if (fifth.Length == 0)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 59063), bpeusp.vskuhm(899)));
            }
            parts.Add(fifth);
        }
        if (((int)fields & bpeusp.vskuhm(46)) == bpeusp.vskuhm(46))
        {
            string sixth = license.ntljej;
            if (sixth.Length == 0)
            {
                throw new InvalidOperationException(bpespg.pyapmn(bpeuss.vskuhw("", 62961), bpeusp.vskuhm(900)));
            }
            parts.Add(sixth);
        }
        return CombineHashes(parts.ToArray(), salt);
    }
    private static byte[] CombineHashes(string[] parts, byte[] salt)
    {
        var result = new byte[bpeusp.vskuhm(12)];
        if (salt == null)
        {
            salt = new byte[0];
        }
        var hasher = new bpesfq(bpeusp.vskuhm(890));
        for (int index = 0; index < parts.Length; index++)
        {
            string part = parts[index];
            byte[] data = System.Text.Encoding.UTF8.GetBytes(part);
            data = Concat(salt, data);
            byte[] hash = hasher.kbgkqn(data, 0, data.Length);
            result = XorInto(result, hash);
        }
        return result;
    }
    private static byte[] XorInto(byte[] target, byte[] other)
    {
        int index;
        for (index = 0; index < target.Length; index++)
        {
            target[index] ^= other[index];
        }
        return target;
    }
    private static byte[] Concat(byte[] first, byte[] second)
    {
        var result = new byte[first.Length + second.Length];
        first.CopyTo(result, 0);
        second.CopyTo(result, first.Length);
        return result;
    }
}
