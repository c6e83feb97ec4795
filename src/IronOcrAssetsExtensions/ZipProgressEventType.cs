/*
 * Progress event kinds numbered 0 to 23 and grouped by phase: adding is 0 to 2, reading 3 to 7,
 * saving 8 to 16, extracting 17 to 22, and ErrorSaving comes last.
 */
namespace IronOcr.Assets.Extensions {
	internal enum ZipProgressEventType {
		AddingStarted = 0,
		AddingAfterAddEntry = 1,
		AddingCompleted = 2,
		ReadingStarted = 3,
		ReadingBeforeReadEntry = 4,
		ReadingAfterReadEntry = 5,
		ReadingCompleted = 6,
		ReadingArchiveBytesRead = 7,
		SavingStarted = 8,
		SavingBeforeWriteEntry = 9,
		SavingAfterWriteEntry = 10,
		SavingCompleted = 11,
		SavingAfterSaveTempArchive = 12,
		SavingBeforeRenameTempArchive = 13,
		SavingAfterRenameTempArchive = 14,
		SavingAfterCompileSelfExtractor = 15,
		SavingEntryBytesRead = 16,
		ExtractingBeforeExtractEntry = 17,
		ExtractingAfterExtractEntry = 18,
		ExtractingExtractEntryWouldOverwrite = 19,
		ExtractingEntryBytesWritten = 20,
		ExtractingBeforeExtractAll = 21,
		ExtractingAfterExtractAll = 22,
		/// <summary>
		/// ErrorSaving sits after the extracting values rather than with the saving group.
		/// </summary>
		ErrorSaving = 23
	}
}
