/*
 * Parses and rebuilds a binary record made of a fixed header, a fixed-size block and a
 * variable-length payload. Read checks two marker bytes and two 32-bit constants, keeps the first
 * two header words, and skips the fields that Build recomputes. Build writes the same layout and
 * derives the size and length fields from the payload. ToArray and ToString both pass through
 * Build's magic check.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace IronOcr.Assets.Extensions
{
    internal sealed class SignedBlob
    {
        /// <summary>
        /// Both properties return the stored arrays themselves, so changes made through them show
        /// up in later ToArray output.
        /// </summary>
        public byte[] Payload { get { return payload; } }
        public byte[] FixedBlock { get { return fixedBlock; } }
        #region Constructors
        /// <summary>
        /// Leaves every field at its default, so ToArray is meaningful only for instances parsed
        /// from data.
        /// </summary>
        public SignedBlob() { }
        public SignedBlob(byte[] data) 
		{ 
		this.Read(new BinaryReader(new MemoryStream(data)));		
		}
        #endregion
        #region Import and Export
        private void Read(BinaryReader reader) 
		{
            try
			{
				// The first word is kept unchecked here, but Build later rejects it unless it
				// equals the expected magic.
				magic = reader.ReadUInt32();
				headerValue = reader.ReadUInt32();
				// Ignored on read because Build recomputes it from the payload length.
				reader.ReadInt32();
				if (reader.ReadByte() != tlqbmv.cxgscu(17))
					throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 61237), tlqbmv.cxgscu(908)));
				if (
				reader.ReadByte() != tlqbmv.cxgscu(20))
						throw new InvalidOperationException( tlpziq.toyflg(tlqbmy.cxgscu("", 59537), tlqbmv.cxgscu(909)) );							
					reader.ReadUInt16();		
				// The second copy of the magic is validated here; Build writes magic in both
				// places.
				if ((int)reader.ReadUInt32() != tlqbmv.cxgscu(910))   
                    throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 58185), tlqbmv.cxgscu(765)));                                      
				if ((int)reader.ReadUInt32() != tlqbmv.cxgscu(911))
                    throw new InvalidOperationException( tlpziq.toyflg(tlqbmy.cxgscu("", 61999), tlqbmv.cxgscu(912)));
				uint lengthField = reader.ReadUInt32();                                     
				fixedBlock = tlpyxw.ulljnq(reader, tlqbmv.cxgscu(18));
				// Example: with factor f, Build stores 16·f for a 16-byte payload, and this
				// division gives back 16; integer division drops any remainder.
				payload = tlpyxw.ulljnq(reader, (int)(lengthField / (uint)tlqbmv.cxgscu(77)));
			}
			catch (IOException ex)
			{
			// EndOfStreamException from truncated input is an IOException, so short data ends up
			// here too.
			throw new InvalidOperationException(tlpziq.toyflg(tlqbmy.cxgscu("", 61724), tlqbmv.cxgscu(913)), ex);				   
			}
        }
        #endregion
        #region Export
        public byte[] ToArray()
        {
            return Build(magic, 
			headerValue, 
			payload, 
			fixedBlock);
        }
        internal static byte[] Build(uint magic, 
		uint headerValue,
		byte[] payload, byte[] fixedBlock)
        {
            if ((int)magic != tlqbmv.cxgscu(910))
                throw new ArgumentException(tlpziq.toyflg(tlqbmy.cxgscu("", 60121), tlqbmv.cxgscu(295)));

            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
			writer.Write(magic);
			writer.Write(headerValue);
			// Size field derived from the payload length; Read skips it.
			writer.Write(tlqbmv.cxgscu(25) + payload.Length);
			writer.Write((byte)tlqbmv.cxgscu(17));
			writer.Write((byte)tlqbmv.cxgscu(20));
			writer.Write((ushort)tlqbmv.cxgscu(1));                        
            writer.Write(magic);
			writer.Write((uint)tlqbmv.cxgscu(911));
			writer.Write(payload.Length * tlqbmv.cxgscu(77));			
			// Fixed block first, then payload, the same order Read uses.
			tlpyxw.ulljnq(writer, fixedBlock);
			tlpyxw.ulljnq(writer, payload);
            return stream.ToArray();
        }	        
        public override string ToString()
        {
            return tlpyxw.ulljnq(this.ToArray(), tlqbmv.cxgscu(1) != 0);
        }
        #region Data Members
        private uint magic;
        private uint headerValue;
        private byte[] payload;
        private byte[] fixedBlock;
        #endregion                      
        #endregion
    }
}
