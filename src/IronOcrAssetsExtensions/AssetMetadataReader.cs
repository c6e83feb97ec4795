/*
 * Reads an asset's type and up to four text entries out of a byte buffer. Load wraps the buffer in
 * a tlqaot and then, sharing that one reader, runs ReadAssetType and ReadEntries in turn.
 * ReadAssetType maps a tag string to a tlqakh value through ParseAssetType. ReadEntries walks a
 * counted list of id/offset/length records, following each known id through ReadEntry,
 * ReadEntryText and one of the two text readers. Parts missing from the buffer leave the
 * properties as they were, while an entry that fails to read sets its property to null.
 */
using System;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AssetMetadataReader
    {
        /// <summary>
        /// Created anew on each Load that gets past the buffer check and null until then; every
        /// private reading method assumes it is set.
        /// </summary>
        private tlqaot reader;

        private tlqakh assetType;

        private string firstEntry;

        private string secondEntry;

        private string thirdEntry;

        private string fourthEntry;

        public tlqakh AssetType
        {
            get
            {
                return assetType;
            }
            private set
            {
                assetType = value;
            }
        }

        public string FirstEntry
        {
            get
            {
                return firstEntry;
            }
            private set
            {
                firstEntry = value;
            }
        }

        public string SecondEntry
        {
            get
            {
                return secondEntry;
            }
            private set
            {
                secondEntry = value;
            }
        }

        public string ThirdEntry
        {
            get
            {
                return thirdEntry;
            }
            private set
            {
                thirdEntry = value;
            }
        }

        public string FourthEntry
        {
            get
            {
                return fourthEntry;
            }
            private set
            {
                fourthEntry = value;
            }
        }

        /// <summary>
        /// Does nothing for a null or too-short buffer. Properties are never reset here, so values
        /// from an earlier Load survive a rejected buffer and any entry ids absent from the new
        /// one.
        /// </summary>
        public void Load(byte[] hrv)
        {
            if (hrv == null || hrv.Length < tlqbmv.cxgscu(25))
            {
                return;
            }
            reader = new tlqaot(hrv);
            ReadAssetType();
            ReadEntries();
        }

        /// <summary>
        /// Compares the tag against eleven encoded strings in turn and returns the tlqakh cast from
        /// the matching branch. An unrecognised tag throws NotSupportedException carrying the tag,
        /// and that exception propagates out of Load before any entries are read.
        /// </summary>
        private static tlqakh ParseAssetType(string hrw)
        {
            if (hrw == tlqbmy.cxgscu("", 59853))
            {
                return (tlqakh)tlqbmv.cxgscu(0);
            }
            if (hrw == tlqbmy.cxgscu("", 60984))
            {
                return (tlqakh)tlqbmv.cxgscu(20);
            }
            if (hrw == tlqbmy.cxgscu("", 63546))
            {
                return (tlqakh)tlqbmv.cxgscu(5);
            }
            if (hrw == tlqbmy.cxgscu("", 62973))
            {
                return (tlqakh)tlqbmv.cxgscu(77);
            }
            if (hrw == tlqbmy.cxgscu("", 57978))
            {
                return (tlqakh)tlqbmv.cxgscu(78);
            }
            if (hrw == tlqbmy.cxgscu("", 59477))
            {
                return (tlqakh)tlqbmv.cxgscu(86);
            }
            if (hrw == tlqbmy.cxgscu("", 59429))
            {
                return (tlqakh)tlqbmv.cxgscu(56);
            }
            if (hrw == tlqbmy.cxgscu("", 62832))
            {
                return (tlqakh)tlqbmv.cxgscu(29);
            }
            if (hrw == tlqbmy.cxgscu("", 58181))
            {
                return (tlqakh)tlqbmv.cxgscu(42);
            }
            if (hrw == tlqbmy.cxgscu("", 59557))
            {
                return (tlqakh)tlqbmv.cxgscu(15);
            }
            if (hrw == tlqbmy.cxgscu("", 59482))
            {
                return (tlqakh)tlqbmv.cxgscu(24);
            }
            throw new NotSupportedException(hrw);
        }

        private void ReadAssetType()
        {
            reader.jwgibt((uint)tlqbmv.cxgscu(122));
            // TrimEnd receives a freshly allocated char array, so each of its elements is '\0' and
            // trailing characters of that value are stripped before parsing.
            string text = reader.qve((uint)tlqbmv.cxgscu(18)).TrimEnd(new char[tlqbmv.cxgscu(1)]);
            AssetType = ParseAssetType(text);
        }

        private void ReadEntries()
        {
            // When jwgibt reports false, no entries are read and all four entry properties keep
            // their prior values.
            bool flag = reader.jwgibt((uint)tlqbmv.cxgscu(80));
            if (!flag)
            {
                return;
            }
            // A null count makes the loop condition false at once, so no records are read.
            System.Nullable<uint> count = reader.qvj();
            for (int index = tlqbmv.cxgscu(1); count.HasValue && index < count.Value; index += tlqbmv.cxgscu(0))
            {
                System.Nullable<uint> entryId = reader.qvj();
                // A record without an id gets the same jwgibu call as an unknown id before the
                // loop moves on.
                if (!entryId.HasValue)
                {
                    reader.jwgibu((uint)tlqbmv.cxgscu(77));
                    continue;
                }
                uint id = entryId.Value;
                // Each id selects one property, and a repeated id overwrites the value read
                // earlier. FourthEntry's branch comes before ThirdEntry's, so go by the id
                // argument rather than branch order when adding or moving a property.
                if (id == (uint)tlqbmv.cxgscu(2980))
                {
                    FirstEntry = ReadEntry();
                }
                else if (id == (uint)tlqbmv.cxgscu(2979))
                {
                    SecondEntry = ReadEntry();
                }
                else if (id == (uint)tlqbmv.cxgscu(2981))
                {
                    FourthEntry = ReadEntry();
                }
                else if (id == (uint)tlqbmv.cxgscu(2982))
                {
                    ThirdEntry = ReadEntry();
                }
                else
                {
                    reader.jwgibu((uint)tlqbmv.cxgscu(77));
                }
            }
        }

        private string ReadEntry()
        {
            // Both values are read before either is checked, so the pair is consumed even when the
            // first one is null.
            System.Nullable<uint> offset = reader.qvj();
            System.Nullable<uint> length = reader.qvj();
            if (!offset.HasValue || !length.HasValue)
            {
                return null;
            }
            // The pnfcri value is saved before jumping to the offset and passed back to jwgibt
            // once the text is read, so the ReadEntries loop resumes after this pair; when the
            // jump itself fails, null is returned without that restore.
            uint position = reader.pnfcri;
            if (!reader.jwgibt(offset.Value))
            {
                return null;
            }
            string text = ReadEntryText(length.Value);
            reader.jwgibt(position);
            return text;
        }

        private string ReadEntryText(uint hrx)
        {
            // Takes the same argument as the asset-type tag read in ReadAssetType. One recognised
            // kind reads its own length from the data, the other uses hrx from the entry record; a
            // null or any other kind yields null.
            string kind = reader.qve((uint)tlqbmv.cxgscu(18));
            if (kind == null)
            {
                return null;
            }
            if (kind == tlqbmy.cxgscu("", 61229))
            {
                return ReadPrefixedText();
            }
            if (kind == tlqbmy.cxgscu("", 61370))
            {
                return ReadFixedText(hrx);
            }
            return null;
        }

        private string ReadPrefixedText()
        {
            // Both text readers first call jwgibu with the same argument and give up with null
            // when it reports false.
            if (!reader.jwgibu((uint)tlqbmv.cxgscu(18)))
            {
                return null;
            }
            // A null length prefix yields null instead of a partial string.
            System.Nullable<uint> length = reader.qvj();
            if (!length.HasValue)
            {
                return null;
            }
            return reader.qve(length.Value);
        }

        private string ReadFixedText(uint hry)
        {
            // Unlike ReadPrefixedText, the length hry comes from the entry record rather than from
            // the data itself.
            if (!reader.jwgibu((uint)tlqbmv.cxgscu(18)))
            {
                return null;
            }
            return reader.qve(hry);
        }
    }
}
