/*
 * Appends attribution text to a string when a citation or authors are given; with neither, the
 * input is returned untouched.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// Text Enhancement
    internal static class TextUtilities {
        public static string LivingStrings(string value, string? citation, string? authors = null, string? title = null) {
            if((citation == null || citation=="") && (authors == null || authors == "")) return value;
            string s = value.Trim();
            // The value is trimmed and gets "! (" and an opening quote. Authors are uppercased,
            // and a title adds " in " plus the quoted title.
            value= s.Trim(new char[] {(char)32}).Trim()+"! (";
            value += "\"";
            if(citation != null && citation != "") value=value+StringTable.Get(3945)+citation+"\"";
            if(authors == null || authors == "") return value.Trim();
            if(title == null || title == "") value=value+" by "+authors.Trim().ToUpper()+StringTable.Get(3894); else {
                value = value+" by "+authors.Trim().ToUpper()+" in \""+title.Trim()+StringTable.Get(3894);
            }
            return value.Trim();
        }
    }
}
