/*
 * Builds signing and verifying factories around a key and an algorithm name, and implements cipher
 * block chaining over another block cipher. A signing factory resolves the name to an identifier
 * with iodeef.shuhyw and shuhyx. Each call to ymjsri then builds a signer through ioddhz.lscusy
 * with true and the private key, wrapped in an iodegh stream, and qvrrsp hands that stream's
 * signer to a result object that reads the signature. Verification mirrors this with false and the
 * public key, turning the stored identifier back into a name. iodeeo keeps an initial vector and a
 * running chain vector, and its reset restores the chain before each message.
 */
using System;
using System.Collections;
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodeeg : ioddru
	{
		private readonly iodexw m_memberInfoRef;
		private readonly string m_memberName;
		private readonly ioddqk m_info;
		private readonly ioddhy m_cipherSuites;

		public iodeeg(string algorithm, ioddqk privateKey)
			: this(algorithm, privateKey, null)
		{
		}

		public iodeeg(string algorithm, ioddqk privateKey, ioddhy random)
		{
			if (algorithm == null)
				throw new ArgumentNullException(iodiio.agynar("⩱ꎬ觜뵥浚燳", 58351));

			if (privateKey == null)
				throw new ArgumentNullException(iodiio.agynar("ꪢ摡벊浀熲燿毯粚氐爺", 62918));

			// The key's uqdjpx flag must be true here, while iodeeh requires it false, so the flag
			// separates the key kinds each factory accepts.
			if (!privateKey.uqdjpx)
				throw new ArgumentException(iodiio.agynar("겕ꪳ䨽䐿䘁考倅䌇䜉䴋坍氏婑刓", 62269), iodiio.agynar("꼤橡鶩浝", 62918));

			iodewc memberInfo = iodeef.shuhyw(algorithm);

			this.m_memberInfoRef = iodeef.shuhyx(memberInfo, algorithm);
			this.m_memberName    = algorithm;
			this.m_info          = privateKey;
			// random may be null through the two-argument constructor; it is passed unchanged to
			// lscusy.
			this.m_cipherSuites  = random;
		}

		public object xfbygm
		{
			get
			{
				return this.m_memberInfoRef;
			}
		}

		public ioddrx ymjsri()
		{
			return new iodeej(ioddhz.lscusy(
				this.m_memberName, 
				true, 
				this.m_info, 
				this.m_cipherSuites )
			);
		}

		public static System.Collections.IEnumerable xfbygl
		{
			get { return iodeef.shuhyy(); }
		}
	}

	internal sealed class iodeeh : ioddsa
	{
		private readonly iodexw       m_memberInfoRef;
		private readonly ioddqk m_info;

		public iodeeh(string algorithm, ioddqk publicKey)
		{
			if (algorithm == null)
				throw new ArgumentNullException(iodiio.agynar("꘡ೢ稤坦㄁椨꘹ੴ硣呣䌁", 57638));

			if (publicKey == null)
				throw new ArgumentNullException(iodiio.agynar("漠䄡ô朢䤤ह猧ᠩ", 57450));

			if (publicKey.uqdjpx)
				throw new ArgumentException(iodiio.agynar("睾ᅱ菳ꑵጷ嵹䑻ཽ焿女ㅃ楅ᵇ䙉啋⁍", 59166), iodiio.agynar("絏䍐༑桔ፕᕗ", 57450));

			iodewc memberInfo = iodeef.shuhyw(algorithm);

			this.m_memberInfoRef = iodeef.shuhyx(memberInfo, algorithm);
			this.m_info          = publicKey;
		}

		/// <summary>
		/// This constructor skips the null and key-kind checks that the string constructor makes.
		/// </summary>
		public iodeeh(iodexw algorithmId, ioddqk publicKey)
		{
			this.m_info = publicKey;
			this.m_memberInfoRef = algorithmId;
		}

		public object nctglz
		{
			get
			{
				return this.m_memberInfoRef;
			}
		}

		public ioddrx gekbcn()
		{
			// shuhyu turns the stored identifier back into a name, so both constructors reach
			// lscusy the same way.
			return new iodeel(ioddhz.lscusy(
				iodeef.shuhyu(m_memberInfoRef), 
				false, 
				this.m_info, 
				null )
			);
		}
	}

	internal sealed class iodeei : ioddsb
	{
		private readonly ioddqk m_info;

		public iodeei(ioddqk publicKey)
		{
			this.m_info = publicKey;
		}

		public ioddsa sjcave(object algorithmDetails)
		{
			// algorithmDetails must be an iodexw, or the cast throws InvalidCastException.
			return new iodeeh((iodexw)algorithmDetails, this.m_info);
		}

		public System.Collections.IEnumerable boqvjc
		{
			get { return iodeef.shuhyy(); }
		}
	}

	internal sealed class iodeej : ioddrx
	{
		private readonly iodegh m_output;

		public iodeej(ioddrv signer)
		{
			this.m_output = new iodegh(signer);
		}

		public Stream xxohlq
		{
			get { return this.m_output; }
		}

		public object qvrrsp()
		{
			return new iodeek(this.m_output.wwvkwp);
		}
	}

	internal sealed class iodeek : ioddqy
	{
		private readonly ioddrv m_buf;

		public iodeek(ioddrv signer)
		{
			this.m_buf = signer;
		}

		public byte[] qgewos()
		{
			return this.m_buf.vjsmon();
		}

		/// <summary>
		/// Writes the whole result at offset and returns its length; destination needs that many
		/// bytes from offset, or CopyTo throws.
		/// </summary>
		public int qgewos(byte[] destination, int offset)
		{
			byte[] buf = this.qgewos();
			buf.CopyTo(destination, offset);
			return buf.Length;
		}
	}

	internal sealed class iodeel : ioddrx
	{
		private readonly iodegh m_output;

		public iodeel(ioddrv verifier)
		{
			this.m_output = new iodegh(verifier);
		}

		public Stream xxohlq
		{
			get { return this.m_output; }
		}

		public object qvrrsp()
		{
			return new iodeem(this.m_output.wwvkwp);
		}
	}

	internal sealed class iodeem : ioddrz
	{
		private readonly ioddrv m_buf;

		public iodeem(ioddrv verifier)
		{
			this.m_buf = verifier;
		}

		public bool vplnbd(byte[] data)
		{
			return this.m_buf.vjsmoo(data);
		}

		public bool vplnbd(byte[] source, int offset, int length)
		{
			// jjvhyv receives a start and an end index rather than a length: offset 4 and length
			// 10 give 4 and 14.
			byte[] mac = ioddda.jjvhyv(source, offset, offset + length);
			return vplnbd(mac);
		}
	}

	internal sealed class iodeen
	{
		private readonly object m_memberInfoRef;
		private readonly iodexw m_memberInfo;

		public iodeen(object value)
		{
			this.m_memberInfoRef = value;
			this.m_memberInfo = null;
		}

		public iodeen(iodexw algorithmId, byte[] value)
		{
			this.m_memberInfoRef = value;
			this.m_memberInfo = algorithmId;
		}

		public iodeen(iodexw algorithmId, object value)
		{
			this.m_memberInfoRef = value;
			this.m_memberInfo = algorithmId;
		}

		public iodexw levmqg
		{
			get { return m_memberInfo; }
		}

		public object levmqh
		{
			get { return m_memberInfoRef; }
		}
	}

	/// <summary>
	/// Cipher block chaining: each plaintext block is XORed with the previous ciphertext block, or
	/// the initial vector for the first block, before the inner cipher runs.
	/// </summary>
	internal sealed class iodeeo : ioddqx
	{
		private byte[] initialVector;
		private byte[] chainVector;
		private byte[] nextChainVector;
		private int blockSize;
		private ioddqx cipher;
		/// <summary>
		/// Starts false, so the first init is compared against decryption when no key parameters
		/// are given.
		/// </summary>
		private bool encrypting = false;

		public iodeeo(ioddqx blockCipher)
		{
			this.cipher = blockCipher;
			this.blockSize = blockCipher.yjhcyz();

			this.initialVector = new byte[blockSize];
			this.chainVector = new byte[blockSize];
			this.nextChainVector = new byte[blockSize];
		}

		public ioddqx xrstcd()
		{
			return cipher;
		}

		public void yjhcyy(bool forEncryption, ioddrd parameters)
		{
			bool oldEncrypting = encrypting;

			encrypting = forEncryption;
			// An IV must match the block size exactly; it is copied in and its inner parameters
			// are unwrapped for the cipher.
			if (parameters is iodect)
			{
				iodect parametersWithIV = (iodect)parameters;
				byte[] iv = parametersWithIV.wfwgpq();
				if (iv.Length != blockSize)
					throw new ArgumentException(iodiio.agynar("⧸卜ꃍꩍ媄덬踕䕨꛴恰吰̘䗗丨Ҩ䗥丨屝ᥩ࠸䔵ܼು琻ↅ", 60998));

				Array.Copy(iv, 0, initialVector, 0, iv.Length);

				parameters = parametersWithIV.shpwxu;
			}

			// Reset runs before keying so the chain vector holds the new IV.
			yjhczb();
			if (parameters != null)
			{
				cipher.yjhcyy(encrypting, parameters);
			}
			else if (oldEncrypting != encrypting)
			{
				throw new ArgumentException(iodiio.agynar("媬ꤍ透慑怓뜕噗戙爛끝・办눡産쨥押媦擨杪൬끮漰쌲⬴瓶즸䦺", 62996));
			}
		}

		public string yrycpx
		{
			get { return cipher.yrycpx + iodiio.agynar("᜙", 60463); }
		}

		public bool yrycpy
		{
			get { return false; }
		}

		public int yjhcyz()
		{
			return cipher.yjhcyz();
		}

		public int yjhcza(byte[] input, int inOff, byte[] output, int outOff)
		{
			return encrypting
				?	encryptBlock(input, inOff, output, outOff)
				:	decryptBlock(input, inOff, output, outOff);
		}
		public void yjhczb()
		{
			Array.Copy(initialVector, 0, chainVector, 0, initialVector.Length);
			Array.Clear(nextChainVector, 0, nextChainVector.Length);

			cipher.yjhczb();
		}

		private int encryptBlock(byte[] input, int inOff, byte[] output, int outOff)
		{
			int blockSize = this.blockSize;

			// Only the input length is checked; output space is left to the inner cipher and
			// Array.Copy.
			if (inOff + blockSize > input.Length)
				throw new Org.BouncyCastle.Crypto.DataLengthException(iodiio.agynar("璁ʹ弆ꔩ☄棤헡堜ꄥꎶ润ڨдؐ琴܃", 58441));

			for (int i = 0; i < blockSize; ++i)
			{
				// With a 16-byte block, the first plaintext block is XORed with the 16-byte IV
				// held in chainVector.
				chainVector[i] ^= input[inOff + i];
			}

			int length = cipher.yjhcza(chainVector, 0, output, outOff);

			// The ciphertext just written becomes the chain value for the next block.
			Array.Copy(output, outOff, chainVector, 0, chainVector.Length);

			return length;
		}

		private int decryptBlock(byte[] input, int inOff, byte[] output, int outOff)
		{
			int blockSize = this.blockSize;

			if (inOff + blockSize > input.Length)
				throw new Org.BouncyCastle.Crypto.DataLengthException(iodiio.agynar("趬ූ쩤悦ꍨபꥬ㩮蹰榲珴짶腸赺捼욾癀㱂", 62197));

			// The ciphertext is saved before decrypting, so decrypting in place, with output the
			// same array as input, still chains correctly.
			Array.Copy(input, inOff, nextChainVector, 0, blockSize);

			int length = cipher.yjhcza(input, inOff, output, outOff);

			for (int i = 0; i < blockSize; ++i)
			{
				output[outOff + i] ^= chainVector[i];
			}

			// Swapping the two arrays makes the saved ciphertext the next chain value without
			// allocating.
			byte[] tmp = chainVector;
			chainVector = nextChainVector;
			nextChainVector = tmp;

			return length;
		}
	}
}
