using System;
using System.Runtime.InteropServices;

namespace ZenlaLio
{
    /*!
	 *	\brief	A class which configures the Landaria DLP fingerprinting options.
	 */
	public class Landaria_DLP_FingerprintingOptions
	{
		internal Landaria_DLP_FingerprintingOptions_Interop m_FingerprintingOptions;

		/// <summary>
		/// The field order and byte sizes must match the C fingerprinting options structure passed
		/// to the engine.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct Landaria_DLP_FingerprintingOptions_Interop
		{
			public Landaria_DLP_DocumentSimilarityComparisonModes comparisonMode;
			/*!
			 *	\brief  An unsigned byte value indicating the Shingle size.
			 *	        Refer to the Landaria Integration Guide for a complete 
			 *	        definition of this.
			 */
			public Byte shingleSize;
			/*!
			 *	\brief  An unsigned byte value indicating the Window size.
			 *	        Refer to the Landaria Integration Guide for a complete 
			 *	        definition of this.
			 */
			public Byte windowSize;
			/*!
			 *	\brief  A boolean indicator as to whether the original content
			 *	        should be included (1) or not (0).
			 */
			public Byte includeOriginalContent;
		}

		/*!
		 *	\brief  Constructor.
		 *	
		 *	\param	comparisonMode
		 *	        Value of the comparison mode to use
		 *	
		 *	\param	shingleSize
		 *	        An unsigned byte value indicating the Shingle size.
		 *	        Refer to the Landaria Integration Guide for a complete 
		 *	        definition of this.
		 *	
		 *	\param	windowSize
		 *	        An unsigned byte value indicating the Window size.
		 *	        Refer to the Landaria Integration Guide for a complete 
		 *	        definition of this.
		 *	
		 *	\param	includeOriginalContent
		 *	        Set to true to include the original content in the 
		 *	        fingerprint.
		 */
		public Landaria_DLP_FingerprintingOptions(Landaria_DLP_DocumentSimilarityComparisonModes comparisonMode_, UInt32 shingleSize_, UInt32 windowSize_, bool includeOriginalContent_)
		{
			// The struct is created first, then each property setter runs, so the range checks
			// apply to constructor arguments too.
			m_FingerprintingOptions = new Landaria_DLP_FingerprintingOptions_Interop();
			comparisonMode = comparisonMode_;
			shingleSize = shingleSize_;
			windowSize = windowSize_;
			includeOriginalContent = includeOriginalContent_;
		}

		/*!
		 *	\brief  An integer value indicating the comparison 
		 *	        mode to use for fingerprinting operations.
		 */
		public Landaria_DLP_DocumentSimilarityComparisonModes comparisonMode
		{
			get { return m_FingerprintingOptions.comparisonMode; }
			set { m_FingerprintingOptions.comparisonMode = value; }
		}

		/*!
		 *	\brief  An unsigned byte value indicating the Shingle size.
		 *	        Refer to the Landaria Integration Guide for a complete 
		 *	        definition of this.
		 */
		public UInt32 shingleSize
		{
			// The byte is widened to UInt32 to match the setter's type; no information is lost.
			get { return m_FingerprintingOptions.shingleSize; }
			set
			{
				// Zero is rejected, and so is any value above 255, which would not fit the byte
				// field without wrapping.
				if (value < 1 || value > 255)
					throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "Invalid shingle size '" + value + "'.  Must be in range 1 - 255.");
				m_FingerprintingOptions.shingleSize = (Byte)value;
			}
		}

		/*!
		 *	\brief  An unsigned byte value indicating the Window size.
		 *	        Refer to the Landaria Integration Guide for a complete 
		 *	        definition of this.
		 */
		public UInt32 windowSize
		{
			get { return m_FingerprintingOptions.windowSize; }
			set
			{
				// Same 1 to 255 rule as the shingle size, for the same byte-field reason.
				if (value < 1 || value > 255)
					throw new LandariaException(Landaria_DLP_ErrorCodes.LANDARIA_E_INVALID_PARAM, "Invalid window size '" + value + "'.  Must be in range 1 - 255.");
				m_FingerprintingOptions.windowSize = (Byte)value;
			}
		}

		/*!
		 *	\brief  A boolean indicator as to whether the original content
		 *	        should be included.
		 */
		public bool includeOriginalContent
		{
			// Only exactly 1 counts as true. The setter writes only 0 or 1, so other values come
			// only from direct writes to the struct.
			get { return m_FingerprintingOptions.includeOriginalContent == 1; }
			set { if (value) m_FingerprintingOptions.includeOriginalContent = 1; else m_FingerprintingOptions.includeOriginalContent = 0; }
		}
	}
}
