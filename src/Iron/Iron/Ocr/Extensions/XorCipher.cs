/*
 * Implements SymmetricAlgorithm together with its own ICryptoTransform. Each byte is XORed with a
 * key byte chosen by the IV byte at the same position. CreateEncryptor and CreateDecryptor both
 * store Key and IV on this instance and return it, so encrypting and decrypting are the same
 * operation.
 */
using System;
using System.Security.Cryptography;

namespace Iron.Ocr.Extensions;

internal sealed class XorCipher : SymmetricAlgorithm, ICryptoTransform
{
    public XorCipher()
    {
        // Key and block sizes are fixed at 128 bits, so assigning a Key or IV that is not 16 bytes
        // throws.
        LegalKeySizesValue = new KeySizes[1]
        {
            new KeySizes(128, 128, 0),
        };
        KeySize = 128;
        LegalBlockSizesValue = new KeySizes[1]
        {
            new KeySizes(128, 128, 0),
        };
        BlockSize = 128;
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
        // The returned transform is this object and reads Key and IV when it runs, so a later
        // Create call changes transforms handed out earlier.
        Key = rgbKey;
        IV = rgbIV;
        return this;
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
        Key = rgbKey;
        IV = rgbIV;
        return this;
    }

    public override void GenerateIV()
    {
        byte[] array = new byte[16];
        RandomNumberGenerator.Fill(array);
        IV = array;
    }

    public override void GenerateKey()
    {
        byte[] array = new byte[16];
        RandomNumberGenerator.Fill(array);
        Key = array;
    }

    public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
    {
        int keyLength = Key.Length;
        int ivLength = IV.Length;
        for (int i = 0; i < inputCount; i++)
        {
            int ivValue = IV[i % ivLength];
            // Positions restart at 0 on every call, whatever inputOffset is. With a 16-byte key
            // and IV[3]=35, byte 3 is XORed with Key[35 % 16], which is Key[3].
            outputBuffer[i + outputOffset] = (byte)(inputBuffer[i + inputOffset] ^ Key[ivValue % keyLength]);
        }

        return inputCount;
    }

    public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
    {
        // Returns a new array sized to inputCount, so an empty input yields an empty array.
        byte[] array = new byte[inputCount];
        TransformBlock(inputBuffer, inputOffset, inputCount, array, 0);
        return array;
    }

    public bool CanReuseTransform => true;

    public bool CanTransformMultipleBlocks => true;

    public int InputBlockSize => 16;

    public int OutputBlockSize => 16;
}
