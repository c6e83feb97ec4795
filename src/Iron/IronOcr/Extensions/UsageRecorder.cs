/*
 * Keeps a per-key usage count, plus first and last use times, in an isolated storage file
 * encrypted with DES. Constructing a recorder calls Record, which takes a named mutex so processes
 * using the same storage name do not interleave. RecordCore then loads any existing file,
 * increments and timestamps the record, and writes it back. A file that cannot be decrypted or
 * parsed marks the recorder corrupted and is left untouched. A stored time later than now, or a
 * creation time after the last access, stops LastAccess from advancing.
 */
using IronOcr.Extensions;
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace IronOcr.Extensions
{
    internal sealed class UsageRecorder
    {
        /// <summary>
        /// True once a stored record failed to load; the in-memory record then keeps its
        /// constructor values, so the date and count properties show construction time and a zero
        /// count rather than stored data.
        /// </summary>
        public bool IsCorrupted { get { return corrupted; } }

        public System.DateTime FirstUsedUtc { get { return record.Created; } }

        public System.DateTime LastUsedUtc { get { return record.LastAccess; } }

        public int UsageCount { get { return record.Count; } }

        private UsageRecord record;
        private string storageName;
        private bool corrupted;
        private bool clockRolledBack;

        private sealed class UsageRecord
        {
            public DateTime Created; //Creation time
            public DateTime LastAccess; //Last access time
            public int Count; //Usage count

            public UsageRecord()
            {
                Created = LastAccess = System.DateTime.UtcNow;
            }
        }

        public UsageRecorder(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("permitKey");
            }
            record = new UsageRecord();
            // The mutex name and the isolated storage file name are the same string, so the lock
            // covers exactly that file.
            storageName = string.Format("xmutexmarker_{0}", bpesem.vcgfmn(key));
            Record();
        }

        public void Record()
        {
            // WaitOne blocks with no timeout, and the finally releases the mutex even when loading
            // or saving throws.
            using (System.Threading.Mutex mtx = new System.Threading.Mutex(false, storageName))
            {
                mtx.WaitOne();
                try
                {
                    RecordCore();
                }
                finally
                {
                    mtx.ReleaseMutex();
                }
            }
        }

        private void RecordCore()
        {
            using (IsolatedStorageFile isoStore = OpenStore())
            {
                if (isoStore.FileExists(storageName))
                {
                    Load(isoStore);
                    // Returning here skips UpdateAndSave, so an unreadable file is neither counted
                    // nor overwritten.
                    if (corrupted)
                    {
                        return;
                    }
                }

                UpdateAndSave(isoStore);
            }
        }

        private IsolatedStorageFile OpenStore()
        {
            try
            {
                // tries to use the user store if available
                return IsolatedStorageFile.GetUserStoreForAssembly();
            }
            catch (System.Exception)
            {
                // falls back to machine store if the user store is not available
                return IsolatedStorageFile.GetMachineStoreForAssembly();
            }
        }

        private void Load(IsolatedStorageFile store)
        {
            try
            {
                record = Read(storageName, store);
            }
            catch (System.IO.IOException)
            {
                // IOException propagates out of Record; EndOfStreamException from a short file
                // derives from it, so a truncated file is rethrown rather than flagged, while
                // other failures such as a CryptographicException set corrupted.
                throw;
            }
            catch (System.Exception)
            {
                corrupted = true;
            }
        }

        private void UpdateAndSave(IsolatedStorageFile store)
        {
            Update();
            Write(storageName, store);
        }

        private void Update()
        {
            // The count increases even when a rollback is detected; only LastAccess is held back.
            // With no existing file, the default record ends up with Count 1 and equal timestamps.
            record.Count++;

            if (record.Created > record.LastAccess)
            {
                clockRolledBack = true;
                return;
            }

            var now = System.DateTime.UtcNow;

            // Either stored time lying in the future means the system clock is now earlier than at
            // the last save.
            if (record.Created > now || record.LastAccess > now)
            {
                clockRolledBack = true;
                return;
            }

            record.LastAccess = now; //last usage time
        }

        private void Write(string name, IsolatedStorageFile store)
        {
            using (DESCryptoServiceProvider des = CreateCipher(name))
            using (IsolatedStorageFileStream isoFile = new IsolatedStorageFileStream(name, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, store))
            using (CryptoStream cs = new CryptoStream(isoFile, des.CreateEncryptor(), CryptoStreamMode.Write))
            {
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(cs);

                // The layout is two Int64 values from DateTime.ToBinary followed by an Int32, read
                // back in the same order by Read.
                bw.Write(record.Created.ToBinary());
                bw.Write(record.LastAccess.ToBinary());
                bw.Write(record.Count);
            }
        }

        private static DESCryptoServiceProvider CreateCipher(string name)
        {
            var des = new DESCryptoServiceProvider();

            var key = Encoding.ASCII.GetBytes(name);
            // For DES the minimum legal size is 64 bits, so keySize is 8; the ASCII name is
            // truncated or zero-padded to 8 bytes and set as the IV before being scrambled into
            // the key.
            int keySize = des.LegalKeySizes[0].MinSize / 8;

            Array.Resize(ref key, keySize);
            des.IV = key;

            int i;
            for (i = 0; i < key.Length; i++)
            {
                // key[0] is overwritten on the first pass, so later bytes use the new value: with
                // 'x' (120) first, key[0] becomes (13*120 - 25*120) mod 256 = 96, and each later
                // byte becomes 13*key[i] - 2400 truncated to a byte.
                key[i] = (byte)(13 * key[i] - 25 * key[0]);
            }

            des.Key = key;

            return des;
        }

        private static UsageRecord Read(string name, IsolatedStorageFile store)
        {
            var data = new UsageRecord();

            using (DESCryptoServiceProvider des = CreateCipher(name))
            using (IsolatedStorageFileStream isoFile = new IsolatedStorageFileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, store))
            using (CryptoStream cs = new CryptoStream(isoFile, des.CreateDecryptor(), CryptoStreamMode.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(cs);

                data.Created = DateTime.FromBinary(br.ReadInt64());
                data.LastAccess = DateTime.FromBinary(br.ReadInt64());
                data.Count = br.ReadInt32();
            }

            return data;
        }
    }
}
