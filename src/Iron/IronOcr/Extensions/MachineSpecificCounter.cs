using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;

namespace IronOcr.Extensions
{
    internal sealed class MachineSpecificCounter
    {
        Data data;
        string mutexName;
        bool readFailed;
        bool usedBackup;

        static bool consistencyCheckPerformed;

        public bool ReadFailed
        {
            get { return this.readFailed; }
        }

        public DateTime StartTime
        {
            get { return this.data.StartTime; }
        }

        public DateTime LastTime
        {
            get { return this.data.LastTime; }
        }

        public int Counter
        {
            get { return this.data.Counter; }
        }

        public MachineSpecificCounter(string filename)
        {
            if(filename == null)
            {
                throw new ArgumentNullException("filename");
            }

            this.data = new Data();
            this.mutexName = string.Format(@"Global\{{8CE30CFC-D074-4E4B-B4B3-{0}}}", EncryptionUtil.ComputeMD5(filename));

            this.Update();
        }

        /// <summary>
        /// This method first locks a mutex (local interprocess lock where the name identifies
        /// our file) and then does the atomic file system operations. As a result file system
        /// calls will never fail due to access violations (sharing violations) as long as
        /// all file access goes through this method.
        /// </summary>
        public void Update()
        {
            using(var mutex = new System.Threading.Mutex(false, this.mutexName))
            {
                mutex.WaitOne();

                try
                {
                    this.UpdateInternal();
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        void UpdateInternal()
        {
            using(var storage = GetIsolatedStorage())
            {
                // if data file exists then load it first
                if(storage.FileExists(this.mutexName))
                {
                    this.ReadData(storage);

                    // the stored data could not be read, leave it untouched
                    if(this.ReadFailed)
                    {
                        return;
                    }
                }

                this.UpdateData(storage);
            }
        }

        IsolatedStorageFile GetIsolatedStorage()
        {
            try
            {
                return IsolatedStorageFile.GetUserStoreForAssembly();
            }
            catch(System.Exception)
            {
                return IsolatedStorageFile.GetMachineStoreForAssembly();
            }
        }

        void ReadData(IsolatedStorageFile storage)
        {
            try
            {
                this.data = ReadCounterFile(this.mutexName, storage);
            }
            catch(System.IO.IOException)
            {
                throw;//file IO errors should be notified
            }
            catch(System.Exception)
            {
                //all other exceptions mark the stored data as unreadable
                this.readFailed = true;
            }
        }

        void UpdateData(IsolatedStorageFile storage)
        {
            UpdateCounter();
            WriteCounterFile(this.mutexName, storage);
        }

        /// <summary>
        /// Increment the Counter once per process, and adjust LastTime to reflect wall clock time. If the
        /// stored times are inconsistent or lie in the future, the data is flagged and left unchanged.
        /// </summary>
        void UpdateCounter()
        {
            if(!consistencyCheckPerformed)
            {
                this.data.Counter++;

                consistencyCheckPerformed = true;
            }

            if(this.data.StartTime.Ticks > this.data.LastTime.Ticks)
            {
                this.usedBackup = true;
                return;
            }

            var now = DateTime.UtcNow;

            if(this.data.StartTime > now || this.data.LastTime > now)
            {
                this.usedBackup = true;
                return;
            }

            // now update time
            this.data.LastTime = now;
        }

        void WriteCounterFile(string filename, IsolatedStorageFile storage)
        {
            var provider = CreateCryptoServiceProvider(filename);
            using(var file = new IsolatedStorageFileStream(filename, FileMode.Create, FileAccess.ReadWrite, storage))
            using(var stream = new CryptoStream(file, provider.CreateEncryptor(), CryptoStreamMode.Write))
            {
                var writer = new BinaryWriter(stream);
                writer.Write(this.data.StartTime.ToBinary());
                writer.Write(this.data.LastTime.ToBinary());
                writer.Write(this.data.Counter);
            }
        }

        static DESCryptoServiceProvider CreateCryptoServiceProvider(string filename)
        {
            var id = System.Text.Encoding.ASCII.GetBytes(filename);
            var provider = new DESCryptoServiceProvider();
            int length = provider.LegalKeySizes[0].MinSize / 8;

            System.Array.Resize(ref id, length);
            provider.IV = id;

            for(int i = 0; i < id.Length; ++i)
            {
                id[i] = (byte)(2 * id[i] - 4 * id[0]);
            }

            provider.Key = id;

            return provider;
        }

        static Data ReadCounterFile(string filename, IsolatedStorageFile storage)
        {
            Data d = new Data();
            var provider = CreateCryptoServiceProvider(filename);
            using(IsolatedStorageFileStream file = new IsolatedStorageFileStream(filename, FileMode.Open, FileAccess.Read, storage))
            using(var stream = new CryptoStream(file, provider.CreateDecryptor(), CryptoStreamMode.Read))
            {
                var reader = new BinaryReader(stream);
                d.StartTime = DateTime.FromBinary(reader.ReadInt64());
                d.LastTime = DateTime.FromBinary(reader.ReadInt64());
                d.Counter = reader.ReadInt32();
            }
            return d;
        }

        /// <summary>
        /// Data which is stored in our file.
        /// </summary>
        sealed class Data
        {
            public Data()
            {
                // when we have no StartTime/LastTime they should show current time
                this.StartTime = this.LastTime = DateTime.UtcNow;
            }

            public DateTime StartTime;
            public DateTime LastTime;
            public int Counter;
        }
    }
}
