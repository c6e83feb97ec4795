/*
 * Defines an internal JSON serialization exception that records a path, a line number and a line
 * position alongside its message. The Create overloads chain together. The reader form passes a
 * null inner exception. The next form casts the reader to tlqath and uses its ymccjp as the path.
 * The last form formats the message through tlqatv.dqrkmy and chooses the line info. MapCode
 * stands apart and maps one integer code to another.
 */
namespace Newtonsoft.Json
{
   using System;
   using System.Runtime.Serialization;
   using IronOcr.Assets.Extensions;

   [Serializable]
   internal sealed class JsonSerializationException : JsonException
   {
      /// <summary>
      /// These three fields are set only by the five-argument constructor; the other constructors
      /// leave them at 0 and null.
      /// </summary>
      private readonly int _lineNumber;

      private readonly int _linePosition;

      private readonly string _path;

      public int LineNumber
      {
         get
         {
            return _lineNumber;
         }
      }

      public int LinePosition
      {
         get
         {
            return _linePosition;
         }
      }

      public string Path
      {
         get
         {
            return _path;
         }
      }

      public JsonSerializationException()
      {
      }

      public JsonSerializationException(string message)
            : base(message)
      {
      }

      public JsonSerializationException(string message, Exception innerException)
            : base(message, innerException)
      {
      }

      public JsonSerializationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
      {
      }

      public JsonSerializationException(string message, string path, int lineNumber, int linePosition, Exception innerException): base (message, innerException)
      {
         _path = path;
         _lineNumber = lineNumber;
         _linePosition = linePosition;
      }

		internal static JsonSerializationException Create(IronOcr.Assets.Extensions.tlqatx reader, string message)
		{
			return Create(reader, message, null);
		}

		internal static JsonSerializationException Create(IronOcr.Assets.Extensions.tlqatx reader, string message, Exception ex)
		{
			// The as cast gives null when the reader is not a tlqath, and the last overload
			// handles that null; the reader itself must be non-null because its ymccjp is read
			// here.
			return Create(reader as IronOcr.Assets.Extensions.tlqath, reader.ymccjp, message, ex);
		}

		internal static JsonSerializationException Create(global::IronOcr.Assets.Extensions.tlqath lineInfo, string path, string message, Exception ex)
		{
			int lineNumber;
			int linePosition;
			string text = IronOcr.Assets.Extensions.tlqatv.dqrkmy(lineInfo, path, message);
			message = text;
			// Line info comes from lineInfo only when it exists and yxqvac() returns true;
			// otherwise both values fall back to tlqbmv.cxgscu(1).
			if (lineInfo != null && lineInfo.yxqvac())
			{
				lineNumber = lineInfo.qmnfnx;
				linePosition = lineInfo.qmnfny;
			}
			else
			{
				lineNumber = IronOcr.Assets.Extensions.tlqbmv.cxgscu(1);
				linePosition = IronOcr.Assets.Extensions.tlqbmv.cxgscu(1);
			}
			return new JsonSerializationException(message, path, lineNumber, linePosition, ex);
		}

      	internal static int MapCode(int ien)
        {
            int value = ien;
            // This is checked before the switch, whose cases cover only 80 to 86.
            if (value == 76)
            {
                return -106;
            }

            // For example, 84 gives case 4 and returns -17, 82 returns -1, and 91 reaches default
            // and returns -110; any unmatched code returns -1.
            switch (value - 80)
            {
                case 0:
                    return -23;
                case 1:
                    return -22;
                case 4:
                    return -17;
                case 6:
                    return -109;
                case 2:
                case 3:
                case 5:
                    return -1;
                default:
                    if (value == 91)
                    {
                        return -110;
                    }
                    return -1;
            }
        }
	}
}
