/*
 * Holds four byte settings and copies them into an unmanaged block of memory whose address can be
 * handed to native code. Each call to GetPointer frees the previous block and allocates a fresh
 * one, so only the latest pointer stays valid until Dispose or the finalizer frees it.
 */
namespace Iron.Ocr.Extensions {
	internal class NativeByteSettings : EvtaLiaware.Pdfium.IMarshalableStruct, System.IDisposable {
		/// <summary>
		/// Each conversion reallocates, which invalidates any pointer obtained earlier.
		/// </summary>
		public static implicit operator nint(NativeByteSettings settings) => settings.GetPointer(null);
		private nint pointer = nint.Zero;

		private NativeStruct nativeStruct;
		public byte FirstValue { get => firstValue; set => firstValue = value; }
		private byte firstValue;
		public byte SecondValue { get => secondValue; set => secondValue = value; }
		private byte secondValue;
		public byte ThirdValue { get => thirdValue; set => thirdValue = value; }
		private byte thirdValue;
		public byte FourthValue { get => fourthValue; set => fourthValue = value; }
		private byte fourthValue;

		public NativeByteSettings() {
			FirstValue = (byte)ueuctc.gpdtll(0);
			SecondValue = (byte)ueuctc.gpdtll(0);
			ThirdValue = (byte)ueuctc.gpdtll(0);
			FourthValue = (byte)ueuctc.gpdtll(0x74);
		}
		~NativeByteSettings() {
			Dispose();
		}

		public void Dispose() {
			DeletePointer();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The passed target is overwritten by the new allocation, so its value is ignored.
		/// </summary>
		public nint GetPointer(nint? target = default) {
			DeletePointer();
			var native = new NativeStruct {
				First = FirstValue,
				Second = SecondValue,
				Third = ThirdValue,
				Fourth = FourthValue
			};
			this.nativeStruct = native;
			target = System.Runtime.InteropServices.Marshal.AllocHGlobal(
				System.Runtime.InteropServices.Marshal.SizeOf(this.nativeStruct)
			);
			this.pointer = target.Value;
			System.Runtime.InteropServices.Marshal.StructureToPtr(this.nativeStruct, target.Value
				, ueuctc.gpdtll(0) != 0
			);

			return target.Value;
		}

		public void DeletePointer() {
			if (this.pointer != nint.Zero)
				System.Runtime.InteropServices.Marshal.FreeHGlobal(this.pointer);
			// Zeroing keeps repeated calls from freeing the same block twice.
			this.pointer = nint.Zero;
		}

		/// <summary>
		/// Four byte fields marshal to four contiguous bytes.
		/// </summary>
		private struct NativeStruct {
			public byte First;
			public byte Second;
			public byte Third;
			public byte Fourth;
		}
	}
}
