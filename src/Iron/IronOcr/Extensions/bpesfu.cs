/*
 * Stores five strings and a byte array in plain get/set properties, with a copy constructor that
 * duplicates another instance field by field.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace IronOcr.Extensions {
    internal sealed class bpesfu {
        private string _value1;
        private string _value2;
        private string _value3;
        private string _name;
        private string _value4;
        private byte[] _data;
        public string ptjyok {
            get {
                return _value1;
            }
            set {
                _value1 = value;
            }
        }
        public string ptjyol {
            get {
                return _value2;
            }
            set {
                _value2 = value;
            }
        }
        public string ptjyom {
            get {
                return _value3;
            }
            set {
                _value3 = value;
            }
        }
        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }
        public string ptjyon {
            get {
                return _value4;
            }
            set {
                _value4 = value;
            }
        }
        public byte[] ptjyoo {
            get {
                return _data;
            }
            set {
                _data = value;
            }
        }
        public bpesfu() {}
        /// <summary>
        /// Copies every field from source, and throws ArgumentNullException when source is null, so
        /// a copy always starts from a real instance.
        /// </summary>
        public bpesfu(bpesfu source) {
            if (source == null) {
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("᭭᭶᭪᭧᭰", 63504), bpeusp.vskuhm(346)));
            }
            // Strings are immutable, so sharing these references with source cannot let either
            // instance change the other's text.
            _value1 = source.ptjyok;
            _value2 = source.ptjyol;
            _value3 = source.ptjyom;
            _name = source.Name;
            _value4 = source.ptjyon;
            // The byte array is cloned rather than shared, so writing into one instance's buffer
            // leaves the other's bytes untouched; a null array simply stays null.
            if (source.ptjyoo != null) {
                _data = (byte[])source.ptjyoo.Clone();
            }
        }
    }
}
