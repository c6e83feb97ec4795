namespace IronOcr.Extensions { internal sealed class Crc32 { public static readonly uint[] Table; private uint crc = 4294967295u; public Crc32() { } } }
