using System;
using System.Collections.Generic;
using System.Linq;

namespace IronOcr.Extensions
{
    /// <summary>
    /// This OCR Extension sets acceptable input characters based on a white list
    /// </summary>
	internal sealed class CharacterWhiteList : LorvaVanExtension
	{
		/// <summary>
		/// Sets the whitelist string to be a set of permissible characters inside an OCR'd document.
		/// </summary>
        internal List<string> WhiteList;
        
		/// <summary>
		/// Sets the whitelist string to be a set of permissible characters inside an OCR'd document.
		/// </summary>
        public CharacterWhiteList(List<string> whitelist)
        {
            this.WhiteList = whitelist;
        }

        /// <summary>
        /// Edits scanned words containing white listed characters
        /// </summary>
        public override IEnumerable<OcrResult.OcrWord> PerformIfWordMatch(OcrResult.OcrWord input, IEnumerable<OcrResult.OcrWord> results, OcrResult context)
        {
            yield return new OcrResult.OcrWord(context)
            {
                //enclose each whitelisted character with spaces
                Text = string.Join(string.Empty, WhiteList.Select(a => " "+a +" " )).Trim()
            };
        }
    }
}
