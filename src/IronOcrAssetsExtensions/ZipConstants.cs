/*
 * Signature numbers, AES sizes and AES algorithm identifiers, kept as fixed constants for zip
 * structures.
 */
namespace IronOcr.Assets.Extensions {
	internal static class ZipConstants {
		// Fields
		public const uint PackedToRemovableMediaSignature = 808471376u;
		public const uint Zip64EndOfCentralDirectoryRecordSignature = 101075792u;
		public const uint Zip64EndOfCentralDirectoryLocatorSignature = 117853008u;
		public const uint EndOfCentralDirectorySignature = 101010256u;
		public const int ZipEntrySignature = 67324752;
		public const int ZipEntryDataDescriptorSignature = 134695760;
		/// <summary>
		/// Has the same value as ZipEntryDataDescriptorSignature, so a match on the number alone
		/// cannot tell the two apart.
		/// </summary>
		public const int SplitArchiveSignature = 134695760;
		public const int ZipDirEntrySignature = 33639248;
		public const int AesKeySize = 192;
		public const int AesBlockSize = 128;
		/// <summary>
		/// The identifiers run consecutively, 26126, 26127 and 26128, for 128, 192 and 256.
		/// </summary>
		public const ushort AesAlgId128 = 26126;
		public const ushort AesAlgId192 = 26127;
		public const ushort AesAlgId256 = 26128;
	}
}
