/*
 * Holds settings for an inference device: a device name, a string-to-string property bag and a
 * factory delegate. The typed properties keep no fields of their own; each get parses its entry
 * from the bag and each set writes text back, so any getter can throw if its entry holds text it
 * does not recognise. Equality, hashing and Clone all use the same four things: the contract type,
 * the device string, the dictionary reference and the delegate. ToString reads every typed getter
 * through PrintMembers, so it can throw the same exceptions.
 */
using System.Collections.Generic;
using System.Text;

namespace Iron.Ocr.Extensions {
    internal class DeviceOptions : System.IEquatable<DeviceOptions>
    {
        private string _device;
        public const string DefaultDevice = "AUTO";
        private Dictionary<string, string> _properties;
        /// <summary>
        /// Equals requires both sides to report the same contract type, so an instance of a type
        /// that overrides this never equals a plain DeviceOptions with the same fields.
        /// </summary>
        protected virtual System.Type EqualityContract => typeof(DeviceOptions);
        public string Device
        {
            get => _device;
            set => _device = value;
        }
        public Dictionary<string, string> Properties
        {
            get => _properties;
            set => _properties = value;
        }
        /// <summary>
        /// Starts every instance with its own empty dictionary, so the typed setters can write
        /// without a null check.
        /// </summary>
        public DeviceOptions(string device = DefaultDevice)
            : this(device, new Dictionary<string, string>())
        {
        }

        /// <summary>
        /// This initializer runs before either public constructor body. The protected copy
        /// constructor overwrites it with the original's delegate.
        /// </summary>
        private System.Func<ueucqg> _factory = CreateDefault;

        /// <summary>
        /// The dictionary is stored by reference, not copied, so the caller keeps a live view of
        /// it. Passing null makes every typed getter and setter throw NullReferenceException.
        /// </summary>
        public DeviceOptions(string device, Dictionary<string, string> properties)
        {
            Device = device;
            Properties = properties;
        }

        public int? ThreadCount
        {
            get
            {
                // int.Parse throws FormatException if the stored text is not an integer, and the
                // value is parsed again on every read.
                if (Properties.TryGetValue(ueuctb.gpdtli(93816), out var value)) return int.Parse(value);
                return null;
            }
            set
            {
                if (value.HasValue) Properties[ueuctb.gpdtli(93742)] = value.Value.ToString();
                else Properties.Remove(ueuctb.gpdtli(93742));
            }
        }

        public ueucqu? InferencePrecision
        {
            get
            {
                // Returns null when the entry is missing. A present entry is parsed through
                // ueucqu.rpvdcb on each read.
                if (Properties.TryGetValue(ueuctb.gpdtli(93704), out var value)) return ueucqu.rpvdcb(value);
                return null;
            }
            set
            {
                if (value.HasValue) Properties[ueuctb.gpdtli(93720)] = value.Value.ToString();
                else Properties.Remove(ueuctb.gpdtli(93720));
            }
        }
        
        public EvtaLiaware.ML.Native.PerformanceMode PerformanceMode 
        {
            get
            {
                // A missing entry reads as Auto. A present entry must match one of three
                // recognised strings, otherwise the getter throws NotSupportedException naming the
                // stored text.
                if (Properties.TryGetValue(ueuctb.gpdtli(93928), out var mode))
                {
                    if (mode == ueuctb.gpdtli(93836))
                        return EvtaLiaware.ML.Native.PerformanceMode.Auto;
                    else if (mode == ueuctb.gpdtli(94064))
                        return EvtaLiaware.ML.Native.PerformanceMode.HighPerformance;
                    else if (mode == ueuctb.gpdtli(94075))
                        return EvtaLiaware.ML.Native.PerformanceMode.LowPower;
                    else
                        throw new System.NotSupportedException(ueuctb.gpdtli(94033) + mode + ueuctb.gpdtli(93986));
                }
                else return EvtaLiaware.ML.Native.PerformanceMode.Auto;
            }
            set 
            {
                // An enum value outside the three named members, such as an int cast to the enum,
                // throws ArgumentOutOfRangeException before anything is written.
                var val = value switch
                {
                    EvtaLiaware.ML.Native.PerformanceMode.Auto => ueuctb.gpdtli(94013),
                    EvtaLiaware.ML.Native.PerformanceMode.HighPerformance => ueuctb.gpdtli(93959),
                    EvtaLiaware.ML.Native.PerformanceMode.LowPower => ueuctb.gpdtli(93962),
                    _ => throw new System.ArgumentOutOfRangeException(ueuctb.gpdtli(94101)),
                };
                Properties[ueuctb.gpdtli(90213)] = val;
            }
        }

        public EvtaLiaware.ML.Native.SchedulingCoreType SchedulingCoreType 
        {
            get
            {
                // Same scheme as PerformanceMode: a missing entry reads as AnyCore, and any
                // unrecognised text throws NotSupportedException.
                if (Properties.TryGetValue(ueuctb.gpdtli(90230), out var mode))
                {
                    if (mode == ueuctb.gpdtli(90153))
                        return EvtaLiaware.ML.Native.SchedulingCoreType.AnyCore;
                    else if (mode == ueuctb.gpdtli(90162))
                        return EvtaLiaware.ML.Native.SchedulingCoreType.PCoresOnly;
                    else if (mode == ueuctb.gpdtli(90115))
                        return EvtaLiaware.ML.Native.SchedulingCoreType.ECoresOnly;
                    else
                        throw new System.NotSupportedException(ueuctb.gpdtli(90359) + mode + ueuctb.gpdtli(90307));
                }
                else return EvtaLiaware.ML.Native.SchedulingCoreType.AnyCore;
            }
            set
            {
                // The switch is evaluated before the indexer assignment, so an undefined value
                // throws and leaves the bag unchanged.
                Properties[ueuctb.gpdtli(90441)] = value switch
                {
                    EvtaLiaware.ML.Native.SchedulingCoreType.AnyCore => ueuctb.gpdtli(90303),
                    EvtaLiaware.ML.Native.SchedulingCoreType.PCoresOnly => ueuctb.gpdtli(90469),
                    EvtaLiaware.ML.Native.SchedulingCoreType.ECoresOnly => ueuctb.gpdtli(90472),
                    _ => throw new System.ArgumentOutOfRangeException(ueuctb.gpdtli(90483)),
                };
            }
        }

        public bool EnableHyperThreading 
        {
            get
            {
                // Starts as null so that a missing entry falls through to the ?? below and reads
                // as false.
                bool? result = null;
                if (Properties.TryGetValue(ueuctb.gpdtli(90413), out var mode))
                {
                    if (mode == ueuctb.gpdtli(90370)) result = ueuctc.gpdtll(1) != 0;
                    else if (mode == ueuctb.gpdtli(90382)) result = ueuctc.gpdtll(0) != 0;
                    else throw new System.NotSupportedException(ueuctb.gpdtli(90377) + mode + ueuctb.gpdtli(90606));
                }
                return result ?? false;
            }
            set
            {
                // Writing false removes the entry instead of storing text. An entry can only be
                // added here when the value is true.
                if (value) Properties[ueuctb.gpdtli(90573)] = value ? ueuctb.gpdtli(90566) : ueuctb.gpdtli(90562);
                else Properties.Remove(ueuctb.gpdtli(90573));
            }
        }

        public System.Func<ueucqg> Factory
        {
            get => _factory;
            set => _factory = value;
        }

        /// <summary>
        /// The default factory returns ueucqg.ibykoz. A static method group gives delegates that
        /// compare equal across instances, so fresh instances do not differ on this field.
        /// </summary>
        private static ueucqg CreateDefault() => ueucqg.ibykoz;

        public override string ToString()
        {
            var builder = new StringBuilder();

            builder.Append(ueuctb.gpdtli(90532));
            builder.Append(ueuctb.gpdtli(90538));

            // The separator character is appended only when PrintMembers reports that it wrote
            // members.
            if (PrintMembers(builder)) builder.Append((char)ueuctc.gpdtll(27));

            builder.Append((char)ueuctc.gpdtll(53));

            return builder.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // instead of overflowing during printing.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append(ueuctb.gpdtli(90550));
            builder.Append(Device);

            builder.Append(ueuctb.gpdtli(90500));
            // Dictionary does not override ToString, so this writes the dictionary's type name,
            // not its entries.
            builder.Append(Properties);
            
            builder.Append(ueuctb.gpdtli(90516));
            builder.Append(ThreadCount.ToString());

            builder.Append(ueuctb.gpdtli(90733));
            builder.Append(InferencePrecision.ToString());

            builder.Append(ueuctb.gpdtli(90749));
            builder.Append(PerformanceMode.ToString());

            builder.Append(ueuctb.gpdtli(90698));
            builder.Append(SchedulingCoreType.ToString());

            builder.Append(ueuctb.gpdtli(90658));
            builder.Append(EnableHyperThreading.ToString());

            builder.Append(ueuctb.gpdtli(90628));
            builder.Append(Factory);

            return ueuctc.gpdtll(1) != 0;
        }
        
        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(DeviceOptions left, DeviceOptions right) => (left == right ? 1 : 0) == 
            ueuctc.gpdtll(0);

        public static bool operator ==(DeviceOptions left, DeviceOptions right)
        {
            // Identical references, including two nulls, skip to the result below. Otherwise the
            // left operand's Equals decides, and a null left operand falls back to the ?? value.
            if (!ReferenceEquals(left, right)) return left?.Equals(right) ?? 
                ueuctc.gpdtll(0) != 0;
            return ueuctc.gpdtll(1) != 0;
        }

        public override int GetHashCode()
        {
            // Folds the hash of each field that Equals compares into a running value by
            // multiply-and-add, so equal instances hash alike. The dictionary's hash is
            // reference-based, so a copy with the same entries hashes differently.
            return (((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) *
                    ueuctc.gpdtll(3)) + EqualityComparer<string>.Default.GetHashCode(_device)) *
                    ueuctc.gpdtll(3) + EqualityComparer<Dictionary<string, string>>.Default.GetHashCode(_properties)) *
                    ueuctc.gpdtll(3) + EqualityComparer<System.Func<ueucqg>>.Default.GetHashCode(_factory);
        }
        
        public override bool Equals(object obj) => Equals(obj as DeviceOptions);

        public virtual bool Equals(DeviceOptions other)
        {
            // The dictionary is compared by reference. Two instances holding separate dictionaries
            // with identical entries are therefore unequal, while a Clone, which shares the
            // dictionary, is equal.
            if (!ReferenceEquals(this, other))
                return !ReferenceEquals(other, null) && EqualityContract == other.EqualityContract &&
                    EqualityComparer<string>.Default.Equals(_device, other._device) &&
                    EqualityComparer<Dictionary<string, string>>.Default.Equals(_properties, other._properties) &&
                    EqualityComparer<System.Func<ueucqg>>.Default.Equals(_factory, other._factory);
            return ueuctc.gpdtll(1) != 0;
        }

        /// <summary>
        /// Virtual so that a derived type can return its own copy through its own protected
        /// constructor.
        /// </summary>
        public virtual DeviceOptions Clone() => new DeviceOptions(this);
        
        protected DeviceOptions(DeviceOptions original)
        {
            _device = original._device;
            // The copy shares the dictionary, so setting a typed property on the clone also
            // changes the original.
            _properties = original._properties;
            _factory = original._factory;
        }
    }
}
