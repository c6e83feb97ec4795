/*
 * Defines BSON binary subtype codes stored in a single byte; BinaryOld and UuidOld carry Obsolete,
 * so any use raises a compiler warning.
 */
using System;

namespace IronOcr.Extensions
{
    internal enum BsonBinaryType : byte
    {
        Binary = 0,
        Function = 1,
        [Obsolete("This type has been deprecated in the BSON specification. Use Binary instead.")]
        BinaryOld = 2,
        [Obsolete("This type has been deprecated in the BSON specification. Use Uuid instead.")]
        UuidOld = 3,
        Uuid = 4,
        Md5 = 5,
        /// <summary>
        /// UserDefined is 128, the first value with the high bit set, which still fits the byte
        /// base type.
        /// </summary>
        UserDefined = 128,
    }
}
