using System;
using Newtonsoft.Json;
using System.Linq;
using DateTime = System.DateTime;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Response from licensing server.
	/// </summary>
	internal class LicenseCheckResponse : oxyiwe
	{
		/// <summary>
		/// Each property below has an explicit JsonProperty name, so renaming a C# member does not
		/// change the JSON names read from the reply.
		/// </summary>
		private string licenseKey;

		private string message;

		/// <summary>
		/// Nullable, so a date that is missing or null in the reply stays null rather than becoming
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? dateFrom;

		private DateTime? dateTo;

		private bool internalBlockList;

		/// <summary>
		/// The license key.
		/// </summary>
		[JsonProperty("LicenseKey")]
		public string LicenseKey
		{
			get
			{
				return licenseKey;
			}
			set
			{
				licenseKey = value;
			}
		}

		/// <summary>
		/// A message from the licensing server about the status of the license key.
		/// </summary>
		[JsonProperty("Message")]
		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}

		/// <summary>
		/// License start date.
		/// </summary>
		[JsonProperty("DateFrom")]
		public DateTime? DateFrom
		{
			get
			{
				return dateFrom;
			}
			set
			{
				dateFrom = value;
			}
		}

		/// <summary>
		/// License expiration date.
		/// </summary>
		[JsonProperty("DateTo")]
		public DateTime? DateTo
		{
			get
			{
				return dateTo;
			}
			set
			{
				dateTo = value;
			}
		}

		/// <summary>
		/// A flag to indicate the current customer is on an internal block list (based on billing data).
		/// </summary>
		[JsonProperty("InternalBlockList")]
		public bool InternalBlockList
		{
			get
			{
				return internalBlockList;
			}
			set
			{
				internalBlockList = value;
			}
		}

		/// <summary>
		/// A response model for license checks.
		/// </summary>
		public LicenseCheckResponse()
		{
			// Set here because Newtonsoft.Json assigns only the properties present in the reply.
			// When InternalBlockList is absent, this value from oxyjch.gvdrlk(1) remains.
			internalBlockList = (byte)oxyjch.gvdrlk(1) != 0;
		}
	}
}
