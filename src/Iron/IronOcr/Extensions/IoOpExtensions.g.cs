#pragma warning disable 1591
namespace IronOcr.Extensions
{
    sealed class LzwDecoder
    {
        readonly int[] bitMasks;
        int dataPosition;
        byte[] data;
        int outputPosition;
        int rowCount;
        int bitsInBuffer;
        int bitBuffer;
        readonly int predictor;
        readonly int samplesPerPixel;
        byte[][] stringTable;
        int tableIndex;
        int codeLength;
        byte[] output;
        readonly int width;

        public void AddStringToTable(byte[] text)
        {
            if (tableIndex >= stringTable.Length)
            {
                return;
            }
            int index = tableIndex;
            tableIndex = index + iodiil.agynah(0);
            stringTable[index] = text;
            if (tableIndex == iodiil.agynah(2547))
            {
                codeLength = iodiil.agynah(50);
            }
            else if (tableIndex == iodiil.agynah(236))
            {
                codeLength = iodiil.agynah(2);
            }
            else if (tableIndex == iodiil.agynah(277))
            {
                codeLength = iodiil.agynah(122);
            }
        }

        public void AddStringToTable(byte[] prefix, byte value)
        {
            if (tableIndex >= stringTable.Length)
            {
                return;
            }
            int length = prefix.Length;
            byte[] text = new byte[length + iodiil.agynah(0)];
            System.Array.Copy(prefix, iodiil.agynah(1), text, iodiil.agynah(1), length);
            text[length] = value;
            int index = tableIndex;
            tableIndex = index + iodiil.agynah(0);
            stringTable[index] = text;
            if (tableIndex == iodiil.agynah(2547))
            {
                codeLength = iodiil.agynah(50);
            }
            else if (tableIndex == iodiil.agynah(236))
            {
                codeLength = iodiil.agynah(2);
            }
            else if (tableIndex == iodiil.agynah(277))
            {
                codeLength = iodiil.agynah(122);
            }
        }

        public byte[] ComposeString(byte[] prefix, byte value)
        {
            int length = prefix.Length;
            byte[] text = new byte[length + iodiil.agynah(0)];
            System.Array.Copy(prefix, iodiil.agynah(1), text, iodiil.agynah(1), length);
            text[length] = value;
            return text;
        }

        public byte[] Decode(byte[] compressed, byte[] uncompressed, int rows)
        {
            int oldCode = default;
            if (compressed[iodiil.agynah(1)] == 0 && compressed[iodiil.agynah(0)] == iodiil.agynah(0))
            {
                throw new System.InvalidOperationException(iodiio.agynar("d745dfacbf645724", 58351));
            }
            InitializeStringTable();
            data = compressed;
            dataPosition = iodiil.agynah(1);
            oldCode = iodiil.agynah(1);
            outputPosition = iodiil.agynah(1);
            bitsInBuffer = iodiil.agynah(1);
            output = uncompressed;
            rowCount = rows;
            bitBuffer = iodiil.agynah(1);

            int code;
            while ((code = GetNextCode()) != iodiil.agynah(1633) && outputPosition < uncompressed.Length)
            {
                if (code == iodiil.agynah(60))
                {
                    InitializeStringTable();
                    code = GetNextCode();
                    if (code == iodiil.agynah(1633) || code >= tableIndex || stringTable[code] == null)
                    {
                        break;
                    }
                    WriteString(stringTable[code]);
                    oldCode = code;
                }
                else if (code < tableIndex)
                {
                    byte[] text = stringTable[code];
                    WriteString(text);
                    AddStringToTable(stringTable[oldCode], text[iodiil.agynah(1)]);
                    oldCode = code;
                }
                else
                {
                    if (code > tableIndex || tableIndex >= stringTable.Length)
                    {
                        break;
                    }
                    byte[] text = stringTable[oldCode];
                    text = ComposeString(text, text[iodiil.agynah(1)]);
                    WriteString(text);
                    AddStringToTable(text);
                    oldCode = code;
                }
            }

            if (predictor == iodiil.agynah(11))
            {
                for (int row = iodiil.agynah(1); row < rows; row += iodiil.agynah(0))
                {
                    int count = samplesPerPixel * (row * width + iodiil.agynah(0));
                    for (int column = samplesPerPixel; column < width * samplesPerPixel; column += iodiil.agynah(0))
                    {
                        uncompressed[count] += uncompressed[count - samplesPerPixel];
                        count += iodiil.agynah(0);
                    }
                }
            }
            return uncompressed;
        }

        public int GetNextCode()
        {
            int code;
            try
            {
                int index = dataPosition;
                dataPosition = index + iodiil.agynah(0);
                bitBuffer = bitBuffer << iodiil.agynah(9) | data[index] & iodiil.agynah(53);
                bitsInBuffer += iodiil.agynah(9);
                if (bitsInBuffer < codeLength)
                {
                    index = dataPosition;
                    dataPosition = index + iodiil.agynah(0);
                    bitBuffer = bitBuffer << iodiil.agynah(9) | data[index] & iodiil.agynah(53);
                    bitsInBuffer += iodiil.agynah(9);
                }
                int value = bitBuffer >> (bitsInBuffer - codeLength & iodiil.agynah(83)) & bitMasks[codeLength - iodiil.agynah(21)];
                bitsInBuffer -= codeLength;
                code = value;
            }
            catch (System.IndexOutOfRangeException)
            {
                code = iodiil.agynah(1633);
            }
            return code;
        }

        public void InitializeStringTable()
        {
            stringTable = new byte[iodiil.agynah(63)][];
            for (int i = iodiil.agynah(1); i < iodiil.agynah(60); i += iodiil.agynah(0))
            {
                stringTable[i] = new byte[iodiil.agynah(0)];
                stringTable[i][iodiil.agynah(1)] = (byte)i;
            }
            tableIndex = iodiil.agynah(2473);
            codeLength = iodiil.agynah(21);
        }

        public void WriteString(byte[] text)
        {
            int available = output.Length - outputPosition;
            int count = available;
            if (text.Length < available)
            {
                count = text.Length;
            }
            System.Array.Copy(text, iodiil.agynah(1), output, outputPosition, count);
            outputPosition += count;
        }
    }

    sealed class LittleEndianReader
    {
        readonly System.IO.Stream stream;
        int position;

        public LittleEndianReader(System.IO.Stream source)
        {   stream = source; }

        public int ReadByte()
        {
            Position = Position + iodiil.agynah(0);
            return stream.ReadByte() & iodiil.agynah(53);
        }

        public iodgfd ReadColor()
        {
            int red = ReadByte();
            int green = ReadByte();
            int blue = ReadByte();
            ReadByte();
            return new iodgfd(red, green, blue);
        }

        public int ReadInt32()
        {
            Position += iodiil.agynah(8);
            int first = stream.ReadByte();
            if (first < iodiil.agynah(1))
            {
                return iodiil.agynah(1);
            }
            int second = stream.ReadByte() << iodiil.agynah(9);
            int third = stream.ReadByte() << iodiil.agynah(13);
            return first + second + third + (stream.ReadByte() << iodiil.agynah(47));
        }

        public int ReadInt16()
        {
            int value = ReadUInt16();
            if (value > iodiil.agynah(2730))
            {
                value -= iodiil.agynah(68);
            }
            return value;
        }

        public int ReadUInt16()
        {
            Position += iodiil.agynah(11);
            int first = stream.ReadByte();
            if (first < iodiil.agynah(1))
            {
                return iodiil.agynah(1);
            }
            return first + (stream.ReadByte() << iodiil.agynah(9)) & iodiil.agynah(235);
        }

        public void Skip(int count)
        {
            Position += count;
            iodggz.bxarhn(stream, count);
        }

        public int Position
        {
            get { return position; }
            private set { position = value; }
        }
    }

    sealed class MetafileBrush : iodgug
    {
        public const int BrushStyleDibPattern = 5;
        public const int BrushStyleHatched = 2;
        public const int BrushStyleHollow = 1;
        public const int BrushStylePattern = 3;
        public const int BrushStyleSolid = 0;
        public const int HatchBackwardDiagonal = 3;
        public const int HatchCross = 4;
        public const int HatchDiagonalCross = 5;
        public const int HatchForwardDiagonal = 2;
        public const int HatchHorizontal = 0;
        public const int HatchVertical = 1;
        int hatch;
        int style;
        iodgfd color = iodgfd.nycuyg;

        public MetafileBrush()
        { whvfin = iodiil.agynah(11); }

        public void Read(LittleEndianReader reader)
        {
            Style = reader.ReadUInt16();
            Color = reader.ReadColor();
            Hatch = reader.ReadUInt16();
        }

        public iodgfd Color { get { return color; } private set { color = value; } }
        public int Hatch { get { return hatch; } private set { hatch = value; } }
        public int Style { get { return style; } private set { style = value; } }
    }
}
#pragma warning restore 1591
