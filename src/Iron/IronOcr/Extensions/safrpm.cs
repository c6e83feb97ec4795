using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

namespace IronOcr.Extensions {
  internal abstract class safrpm {
    /// <summary>
    /// Registered parsers, asked in order.
    /// </summary>
    private static readonly safrpm[] parsers;
    /// <summary>
    /// Pattern that checked values must match.
    /// </summary>
    private static readonly Regex valuePattern;
    /// <summary>
    /// Pattern that separates the parameters of a parameter list.
    /// </summary>
    private static readonly Regex parameterSeparator;
    /// <summary>
    /// Pattern that separates a parameter name from its value.
    /// </summary>
    private static readonly Regex nameValueSeparator;
    /// <summary>
    /// Parses the appropriate structure from the data, or returns null if this parser does not apply.
    /// </summary>
    /// <param name="data">Source data</param>
    public abstract safrpi wxjewg(safrhw data);
    /// <summary>
    /// Parses a data block.
    /// </summary>
    /// <remarks>
    /// Asks each registered parser in turn; the first result wins.
    /// </remarks>
    public static safrpi pymwtu(safrhw data) {
      foreach (var parser in parsers) {
        safrpi result;
        if ((result=parser.wxjewg(data))!=null) return result;
      }
      return new safrpt(data.qwejxf, null);
    }

    /// <summary>
    /// Appends a string to a string builder, prefixing a line feed, if it is not null.
    /// </summary>
    protected static void pymwtu(string value, StringBuilder builder) {
      if (value!=null) {
        builder.Append('\n');
        builder.Append(value);
      }
    }

    /// <summary>
    /// Appends the given strings to a string builder, each prefixed by a line feed.
    /// </summary>
    protected static void pymwtu(string[] values, StringBuilder builder) {
      if (values!=null) {
        for (var index=0; index<values.Length; index++) {
          builder.Append('\n');
          builder.Append(values[index]);
        }
      }
    }

    /// <summary>
    /// Creates a string array containing the single given value.
    /// If the value is null it returns null.
    /// </summary>
    protected static string[] pymwtu(string value) {
      if (value!=null) {
        var result=new string[1];
        result[0]=value;
        return result;
      }
      return null;
    }

    /// <summary>Removes the backslash escaping from a string.</summary>
    protected static string qsz(string text) {
      if (text==null) return text;
      var first=text.IndexOf('\\');
      if (first>=0) {
        var length=text.Length;
        var builder=new StringBuilder(length-1);
        var escaped=false;
        builder.Append(text.ToCharArray(), 0, first);
        for (var index=first; index<length; index++) {
          var current=text[index];
          if (escaped||current!='\\') {
            builder.Append(current);
            escaped=false;
          } else {
            escaped=true;
          }
        }
        return builder.ToString();
      }
      return text;
    }

    /// <summary>Returns the value of a hexadecimal digit, or -1 if the character is not one.</summary>
    protected static int pymwtu(char digit) {
      if (digit>='0'&&digit<='9') return digit-'0';
      if (digit>='A'&&digit<='F') return 10+(digit-'A');
      if (digit>='a'&&digit<='f') return 10+(digit-'a');
      return -1;
    }

    /// <summary>
    /// Matches a non-empty string of the given length with the value pattern.
    /// Returns true if its a match.
    /// </summary>
    internal static bool pymwtu(string value, int length) {
      if (value!=null&&length==value.Length&&length>0) return valuePattern.Match(value).Success;
      return false;
    }

    /// <summary>
    /// Matches a part of the string with the value pattern.
    /// Returns true if its a match.
    /// </summary>
    internal static bool pymwtu(string value, int start, int length) {
      if (value==null) return false;
      if (length<1) return false;
      if (value.Length>=start+length) return valuePattern.Match(value, start, length).Success;
      return false;
    }

    /// <summary>Parses the name-value pairs in a string.</summary>
    internal static IDictionary<string, string> qta(string text) {
      var start=text.IndexOf((char) safrrc.hkaley(146));
      if (start<0) return null;
      var parameters=new Dictionary<string, string>(3);
      var parts=parameterSeparator.Split(text.Substring(start+1));
      for (var index=0; index<parts.Length; index++) {
        var part=parts[index];
        ParseParameter(part, parameters);
      }
      return parameters;
    }

    private static void ParseParameter(string parameter, IDictionary<string, string> parameters) {
      string[] parts=nameValueSeparator.Split(parameter, 2);
      if (parts.Length==2) {
        string value;
        string name=parts[0];
        string encoded=parts[1];
        try {
          value=pymwtv(encoded);
        } catch (Exception exception) {
          throw new InvalidOperationException(safrrf.hkaley("", 58845), exception);
        }
        parameters[name]=value;
      }
    }

    /// <summary>Collects the values that follow a marker and end at an unescaped separator.</summary>
    internal static string[] pymwtu(string marker, string text, char separator, bool trim) {
      IList<string> values=null;
      for (int position=0; position<text.Length; ) {
        position=text.IndexOf(marker, position);
        if (position<0) break;
        position+=marker.Length;
        var start=position;
        var done=false;
        while (!done) {
          position=text.IndexOf(separator, position);
          if (position<0) {
            position=text.Length;
            done=true;
          } else if (CountPrecedingBackslashes(text, position)%2!=0) {
            position+=1;
          } else {
            if (values==null) values=new List<string>();
            string value=qsz(text.Substring(start, position-start));
            if (trim) value=value.Trim();
            if (!(string.IsNullOrEmpty(value))) values.Add(value);
            position+=1;
            done=true;
          }
        }
      }
      if (null==values||values.Count==0) return null;
      return safric.hjyeai(values);
    }

    private static int CountPrecedingBackslashes(string text, int position) {
      var count=0;
      for (var index=position-1; index>=0 && text[index]=='\\'; index--) {
        count+=1;
      }
      return count;
    }

    internal static string qtc(string marker, string text, char separator, bool trim) {
      var values=pymwtu(marker, text, separator, trim);
      if (null!=values) return values[0];
      return null;
    }

    /// <summary>
    /// Decodes an encoded value, replacing encoded characters and hexadecimal escapes.
    /// </summary>
    protected static string pymwtv(string text) {
      if (null==text) return null;
      var chars=text.ToCharArray();
      var first=FindFirstEncoded(chars);
      if (first<0) return text;
      var length=chars.Length;
      var builder=new StringBuilder(Math.Max(0, length-2));
      builder.Append(chars, 0, first);
      for (var index=first; index<length; index++) {
        var current=chars[index];
        if (current==(char) safrrc.hkaley(125)) {
          builder.Append((char) safrrc.hkaley(46));
        } else if (current==(char) safrrc.hkaley(99)) {
          if (index<length-2) {
            var high=pymwtu(chars[index+=1]);
            int low=pymwtu(chars[index+=1]);
            if (high<0 || low<0) {
              builder.Append(current);
              builder.Append(chars[index-1]);
              builder.Append(chars[index]);
            } else {
              builder.Append((char) ((high<<4)+low));
            }
          } else {
            builder.Append(current);
          }
        } else {
          builder.Append(current);
        }
      }
      return builder.ToString();
    }

    private static int FindFirstEncoded(char[] chars) {
      for (int length=chars.Length, index=0; index<length; index++) {
        var current=chars[index];
        if (current==(char) safrrc.hkaley(125)) return index;
        if (current==(char) safrrc.hkaley(99)) return index;
      }
      return -1;
    }

    static safrpm() {
      var all=new safrpm[20];
      all[0]=new safrox();
      all[1]=new safrou();
      all[2]=new safrpb();
      all[3]=new safrot();
      all[4]=new safrpx();
      all[5]=new safrow();
      all[6]=new safrpy();
      all[7]=new safrpa();
      all[8]=new safrpq();
      all[9]=new safrps();
      all[10]=new safrpn();
      all[11]=new safrpp();
      all[12]=new safrpf();
      all[13]=new safrqc();
      all[14]=new safrpw();
      all[15]=new safrpv();
      all[16]=new safrph();
      all[17]=new safrpl();
      all[18]=new safrpd();
      all[19]=new safrqa();
      parsers=all;
      parameterSeparator=new Regex(safrrf.hkaley("", 61108), RegexOptions.Compiled);
      nameValueSeparator=new Regex(safrrf.hkaley("", 60001), RegexOptions.Compiled);
      valuePattern=new Regex(safrrf.hkaley("", 63709), RegexOptions.Compiled);
    }
  }
}
