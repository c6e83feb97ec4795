/*
 * Implements bpesau as a singleton that exposes two string sequences fetched through bpesgg: one
 * from a word-list request with an API key argument, and one flattened from the dictionaries a
 * second request returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal sealed class bpesbp : bpesau
	{
		public IEnumerable<string> iluvys
		{
			get
			{
				string endpoint = "https://api.wordnik.com/v4/words.json/randomWords?hasDictionaryDef=true&minCorpusCount=10000&minLength=15&maxLength=15&limit=5000&api_key=";
				string[] array = new string[]
				{
					"YOUR_WORDNIK_API_KEY"
				};
				return bpesgg.fvapii(endpoint, array);
			}
		}
		public IEnumerable<string> iluvyt
		{
			get
			{
				List<string> result = new List<string>();
				foreach (Dictionary<string, object> dictionary in bpesgg.fvapij("http://checkip.dyndns.org/"))
				{
					foreach (object obj in dictionary.Values)
					{
						// Array values are cast to string[] and spread in, and any other value is
						// cast to string, so a non-string value throws InvalidCastException.
						if (obj is Array)
						{
							result.AddRange((string[])obj);
						}
						else
						{
							result.Add((string)obj);
						}
					}
				}
				return result;
			}
		}
		public static readonly bpesau knjels = new bpesbp();
	}
}
