namespace IronOcr.Assets.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;

    /// <summary>The collection of <see cref="T:System.Drawing.Bitmap" /> for animals.</summary>
    internal sealed class Animal : BitmapNames, ITrainingSource, IBitmapNames, IEquatable<IBitmapNames>
    {
        private Training _List;
        private string _Alpacas;
        private string _Buffalo;
        private string _Cats;
        private string _Dogs;
        private static readonly object _Locker = new object();
        private static readonly Dictionary<string, Animal> _Store = new Dictionary<string, Animal>();

        /// <summary>Constructs a value comprising a list of bitmap OCR training sets.</summary>
        /// <param name="bytes">The encoded data containing the training sets.</param>
        public Animal(byte[] bytes) :
            base(nameof (Animal), bytes) =>
            InitializeComponent();

        /// <summary>Constructs a value comprising a list of bitmap OCR training sets.</summary>
        /// <param name="stream">The encoded data containing the training sets.</param>
        public Animal(Stream stream) :
            base(nameof (Animal), stream) =>
            InitializeComponent();

        /// <summary>Constructs a value comprising a list of bitmap OCR training sets.</summary>
        /// <param name="path">The path to the encoded data containing the training sets.</param>
        public Animal(string path) :
            base(nameof (Animal), path)
        {
        }

        /// <summary>Constructs a value comprising a list of bitmap OCR training sets.</summary>
        /// <param name="path">The path to the encoded data containing the training sets.</param>
        /// <param name="bytes">The encoded data containing the training sets.</param>
        public Animal(string path, byte[] bytes) :
            base(path, bytes) =>
            InitializeComponent();

        /// <summary>Contains a training list.</summary>
        public static Animal ListSet => Get(nameof (Animal), nameof (List));

        /// <summary>Contains a bitmap training set.</summary>
        public static Animal AlpacasSet => Get(nameof (Animal), nameof (Alpacas));

        /// <summary>Contains a bitmap training set.</summary>
        public static Animal BuffaloSet => Get(nameof (Animal), nameof (Buffalo));

        /// <summary>Contains a bitmap training set.</summary>
        public static Animal CatsSet => Get(nameof (Animal), nameof (Cats));

        /// <summary>Contains a bitmap training set.</summary>
        public static Animal DogsSet => Get(nameof (Animal), nameof (Dogs));

        /// <summary>Contains a bitmap training set.</summary>
        public static Animal OtherSet => Get(nameof (Animal), "Other");

        /// <summary>
        /// Gets the training list.
        /// </summary>
        /// <value>The training list.</value>
        public Training List
        {
            get => _List;
            private set => _List = value;
        }

        /// <summary>
        /// Gets the alpacas.
        /// </summary>
        /// <value>The alpacas.</value>
        public string Alpacas
        {
            get => _Alpacas;
            private set => _Alpacas = value;
        }

        /// <summary>
        /// Gets the buffalo.
        /// </summary>
        /// <value>The buffalo.</value>
        public string Buffalo
        {
            get => _Buffalo;
            private set => _Buffalo = value;
        }

        /// <summary>
        /// Gets the cats.
        /// </summary>
        /// <value>The cats.</value>
        public string Cats
        {
            get => _Cats;
            private set => _Cats = value;
        }

        /// <summary>
        /// Gets the dogs.
        /// </summary>
        /// <value>The dogs.</value>
        public string Dogs
        {
            get => _Dogs;
            private set => _Dogs = value;
        }

        /// <summary>Gets a cached training set, loading it from the embedded resources on first use.</summary>
        /// <param name="type">The name of the resource group.</param>
        /// <param name="name">The name of the training set.</param>
        private static Animal Get(string type, string name)
        {
            lock (_Locker)
            {
                if (!_Store.ContainsKey(name))
                {
                    using (Stream stream = EmbeddedResources.GetStream(typeof (Animal), type, name))
                    {
                        _Store[name] = new Animal(stream);
                    }
                }
            }
            return _Store[name];
        }

        /// <summary>Reads the training list and entries from the encoded data.</summary>
        private void InitializeComponent()
        {
            TrainingReader reader = new TrainingReader();
            reader.Load(GetData());
            List = reader.List;
            Alpacas = reader.Alpacas;
            Buffalo = reader.Buffalo;
            Cats = reader.Cats;
            Dogs = reader.Dogs;
        }
    }
}
