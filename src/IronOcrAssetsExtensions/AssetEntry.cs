/*
 * Holds one asset record: a name, a file name, an optional integer index and an optional extra
 * string, plus a derived IsExecutable flag. Each constructor sets only some of these through the
 * properties, so skipped values keep their defaults: Index stays 0, and the strings stay null.
 */
using System;
using System.Linq;

namespace IronOcr.Assets.Extensions
{
    internal sealed class AssetEntry
    {
        private string extra;
        private string name;
        private string fileName;
        private int index;

        public AssetEntry()
        {
        }

        public AssetEntry(string name, string fileName)
        {
            Name = name;
            FileName = fileName;
        }

        public AssetEntry(string name, string fileName, int index)
        {
            Index = index;
            Name = name;
            FileName = fileName;
        }

        public AssetEntry(string name, string fileName, string extra)
        {
            Name = name;
            FileName = fileName;
            Extra = extra;
        }

        public AssetEntry(string name, string fileName, int index, string extra)
        {
            Index = index;
            Name = name;
            Extra = extra;
            FileName = fileName;
        }

        public string Extra
        {
            get
            {
                return extra;
            }

            set
            {
                extra = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }

            set
            {
                fileName = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        /// <summary>
        /// True only when Index is 0 or negative and FileName contains ".exe" anywhere, matched as
        /// a case-sensitive ordinal substring. So "a.exe.bak" with Index 0 gives true, "A.EXE"
        /// gives false, and any positive Index gives false. With Index &lt;= 0, a null FileName
        /// throws NullReferenceException.
        /// </summary>
        public bool IsExecutable
        {
            get
            {
                if (Index <= 0)
                {
                    return FileName.Contains(".exe");
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
