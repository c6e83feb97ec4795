/*
 * Keeps a per-id count of uses and the first and last UTC times of use in an encrypted file in
 * isolated storage, so the figures persist across runs and processes. Constructing the tracker
 * records one use at once, and each later RecordUse call records another. Under a named mutex, the
 * file is read if it exists, the count is bumped, the last-use time is advanced unless the stored
 * times are inconsistent or in the future, and the record is written back. If the file cannot be
 * decrypted or parsed, the tracker is flagged as corrupted and the file is left untouched.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
namespace IronOcr.Assets.Extensions
{
    internal sealed class UsageTracker
    {
        /// <summary>
        /// In-memory copy of the stored record; a fresh instance starts with count zero and both
        /// times set to the same UTC moment.
        /// </summary>
        private sealed class UsageData
        {
            public DateTime FirstUse;
            public DateTime LastUse;
            public int Count;
            public UsageData()
            {
                this.FirstUse = (this.LastUse = DateTime.UtcNow);
            }
        }
        private UsageTracker.UsageData data;
        /// <summary>
        /// Used as the isolated-storage file name, the mutex name and the seed for the cipher key
        /// and IV, so one id always maps to the same file and the same key.
        /// </summary>
        private string storeName;
        private bool corrupted;
        private bool clockTampered;
        public bool IsCorrupted
        {
            get
            {
                return this.corrupted;
            }
        }
        public DateTime FirstUse
        {
            get
            {
                return this.data.FirstUse;
            }
        }
        public DateTime LastUse
        {
            get
            {
                return this.data.LastUse;
            }
        }
        public int UseCount
        {
            get
            {
                return this.data.Count;
            }
        }
        /// <summary>
        /// The id is not used directly; the store name is formatted from a value derived from it.
        /// </summary>
        public UsageTracker(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 59327), tlqbmv.cxgscu(1273)));
            }
            this.data = new UsageTracker.UsageData();
            this.storeName = string.Format(tlpziq.toyflg(tlqbmy.cxgscu("", 62830), tlqbmv.cxgscu(1274)), tlpyxw.qjo(id));
            this.RecordUse();
        }
        public void RecordUse()
        {
            // The mutex is named after the store file, so every tracker for the same id in any
            // process takes turns on the read-modify-write.
            using (Mutex mutex = new Mutex(false, this.storeName))
            {
                mutex.WaitOne();
                try
                {
                    this.LoadAndSave();
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }
        private void LoadAndSave()
        {
            using (IsolatedStorageFile store = this.GetStore())
            {
                // With no file yet, the defaults from the constructor are incremented and written,
                // giving a first record with count 1.
                if (store.FileExists(this.storeName))
                {
                    this.Load(store);
                    if (this.IsCorrupted)
                    {
                        // A corrupted file is neither updated nor overwritten; data keeps its
                        // earlier value, so a new tracker reports count zero.
                        return;
                    }
                }
                this.UpdateAndWrite(store);
            }
        }
        private IsolatedStorageFile GetStore()
        {
            IsolatedStorageFile result;
            try
            {
                result = IsolatedStorageFile.GetUserStoreForAssembly();
            }
            catch (Exception)
            {
                // Any failure to open the per-user store falls back to the per-machine store.
                result = IsolatedStorageFile.GetMachineStoreForAssembly();
            }
            return result;
        }
        private void Load(IsolatedStorageFile store)
        {
            try
            {
                this.data = UsageTracker.Read(this.storeName, store);
            }
            catch (IOException)
            {
                throw;
            }
            catch (Exception)
            {
                this.corrupted = true;
            }
        }
        private void UpdateAndWrite(IsolatedStorageFile store)
        {
            this.Update();
            this.Write(this.storeName, store);
        }
        private void Update()
        {
            // The count rises before the time checks, so it is saved even when LastUse is left
            // unchanged.
            this.data.Count += 1;
            if (this.data.FirstUse.Ticks > this.data.LastUse.Ticks)
            {
                this.clockTampered = true;
                return;
            }
            DateTime now = DateTime.UtcNow;
            // Stored times later than now also leave LastUse as it was.
            if (this.data.FirstUse > now || this.data.LastUse > now)
            {
                this.clockTampered = true;
                return;
            }
            this.data.LastUse = now;
        }
        private void Write(string name, IsolatedStorageFile store)
        {
            DESCryptoServiceProvider cipher = UsageTracker.CreateCipher(name);
            // FileMode.Create truncates the old file, so the record is rewritten whole each time.
            using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(name, FileMode.Create, FileAccess.ReadWrite, store))
            {
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, cipher.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    BinaryWriter writer = new BinaryWriter(cryptoStream);
                    // Field order here must match the reads in Read: two 64-bit time values, then
                    // the 32-bit count.
                    writer.Write(this.data.FirstUse.ToBinary());
                    writer.Write(this.data.LastUse.ToBinary());
                    writer.Write(this.data.Count);
                }
            }
        }
        private static DESCryptoServiceProvider CreateCipher(string name)
        {
            DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
            byte[] array = Encoding.ASCII.GetBytes(name);
            int length = dESCryptoServiceProvider.LegalKeySizes[0].MinSize / tlqbmv.cxgscu(77);
            // The name's ASCII bytes are cut or zero-padded to the key length, so names that share
            // this prefix get the same key and IV.
            Array.Resize<byte>(ref array, length);
            dESCryptoServiceProvider.IV = array;
            for (int i = 0; i < array.Length; i++)
            {
                // array[0] is rewritten on the first pass, so every later byte is derived from
                // that new value; the cast keeps only the low 8 bits.
                array[i] = (byte)(tlqbmv.cxgscu(20) * array[i] - tlqbmv.cxgscu(32) * array[0]);
            }
            dESCryptoServiceProvider.Key = array;
            return dESCryptoServiceProvider;
        }
        private static UsageTracker.UsageData Read(string name, IsolatedStorageFile store)
        {
            UsageTracker.UsageData usageData = new UsageTracker.UsageData();
            DESCryptoServiceProvider cipher = UsageTracker.CreateCipher(name);
            using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(name, FileMode.Open, FileAccess.Read, store))
            {
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, cipher.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    BinaryReader reader = new BinaryReader(cryptoStream);
                    usageData.FirstUse = DateTime.FromBinary(reader.ReadInt64());
                    usageData.LastUse = DateTime.FromBinary(reader.ReadInt64());
                    // A file that is too short or fails to decrypt throws here, and Load turns
                    // that into the corrupted flag.
                    usageData.Count = reader.ReadInt32();
                }
            }
            return usageData;
        }
    }
}
