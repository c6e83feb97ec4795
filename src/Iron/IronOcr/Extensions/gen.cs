/*
 * Holds option state and offers three helpers. DocumentOptions stores a set of flags, a mode, a
 * level, several item and name collections, two rule lists, and two cloneable objects (a template
 * and an override). Its setters check element types before replacing a field, and its getters hand
 * out new wrappers or clones rather than the stored fields. OptionNode is a tree node that knows
 * its parent and children, renders itself as indented text, and can deep-copy its subtree. FlagSet
 * wraps an int bitmask with OR, AND and difference tests against a static All mask.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections;
    using System.Text;

    /// <summary>
    /// Clone depends on the constructor and CopyFrom running in that order: the constructor builds
    /// every collection, and CopyFrom then overwrites each field from the source.
    /// </summary>
    internal class DocumentOptions
    {
        public const int Disabled = 0;
        public const int Enabled = 1;

        /// <summary>
        /// Never null after construction, because the constructor routes its argument through
        /// SetPrimaryItems, which throws on null.
        /// </summary>
        private ioddfh primaryItems;
        private ioddfa mode;
        private IList entries;
        private bool firstFlag;
        private ioddfh names;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private bool fifthFlag;
        private ioddcn template;
        private IList primaryRules;
        private ioddcn overrideValue;
        private bool stateFlag;
        private IList secondaryRules;
        private ioddfh secondaryItems;
        private ioddfh includedNames;
        private ioddfh excludedNames;
        private ioddfh groups;
        private int level;
        private bool extraFlag;

        public DocumentOptions(ioddfh items)
        {
            // Only firstFlag and fifthFlag get a value from iodiil.agynah; the other bool fields
            // keep the default false.
            firstFlag = iodiil.agynah(0) != 0;
            fifthFlag = iodiil.agynah(0) != 0;
            // This is a virtual call made from inside the constructor, so an override in a
            // subclass runs before that subclass's own constructor body.
            SetPrimaryItems(items);
            names = new ioddfg();
            groups = new ioddfg();
            includedNames = new ioddfg();
            secondaryItems = new ioddfg();
            primaryRules = iodddh.yadixs();
            secondaryRules = iodddh.yadixs();
            excludedNames = new ioddfg();
            entries = iodddh.yadixs();
        }

        public virtual bool FirstFlag
        {
            get { return firstFlag; }
            set { firstFlag = value; }
        }

        public virtual bool SecondFlag
        {
            get { return secondFlag; }
            set { secondFlag = value; }
        }

        public virtual bool ThirdFlag
        {
            get { return thirdFlag; }
            set { thirdFlag = value; }
        }

        public virtual bool FourthFlag
        {
            get { return fourthFlag; }
            set { fourthFlag = value; }
        }

        public virtual bool FifthFlag
        {
            get { return fifthFlag; }
            set { fifthFlag = value; }
        }

        public virtual ioddfa Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Wraps the stored set in a new ioddfg, so adding to the result does not add to
        /// primaryItems.
        /// </summary>
        public virtual ioddfh GetPrimaryItems()
        {
            return new ioddfg((System.Collections.IEnumerable)primaryItems);
        }

        /// <summary>
        /// Rejects a null or vustnh input before touching the field, then rebuilds the set and
        /// skips null elements. For example, {a, null, b} is stored as {a, b}.
        /// </summary>
        public virtual void SetPrimaryItems(ioddfh items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(iodiio.agynar("", 58358));
            }
            if (items.vustnh)
            {
                throw new ArgumentException(iodiio.agynar("", 60127), iodiio.agynar("", 58358));
            }
            primaryItems = new ioddfg();
            foreach (ioddgt item in items)
            {
                if (item != null)
                {
                    primaryItems.xbicjn(item);
                }
            }
        }

        /// <summary>
        /// Callers get template.Clone(), cast to ioddcs, rather than the stored instance, and null
        /// when no template is set.
        /// </summary>
        public virtual ioddcs GetTemplate()
        {
            if (template == null)
            {
                return null;
            }
            return (ioddcs)template.Clone();
        }

        /// <summary>
        /// Stores a clone of the argument, so later changes the caller makes to its own object do
        /// not reach this field; null clears the field.
        /// </summary>
        public virtual void SetTemplate(ioddcn value)
        {
            if (value == null)
            {
                template = null;
                return;
            }
            template = (ioddcn)value.Clone();
        }

        /// <summary>
        /// Builds a new ioddfg from names; the null branch falls back to an empty set.
        /// </summary>
        public virtual ioddfh GetNames()
        {
            ioddfh result = names;
            if (names == null)
            {
                result = new ioddfg();
            }
            return new ioddfg((System.Collections.IEnumerable)result);
        }

        /// <summary>
        /// Replaces the field even when value is null, which leaves an empty set, and drops null
        /// strings from the input.
        /// </summary>
        public virtual void SetNames(ioddfh value)
        {
            names = new ioddfg();
            if (value != null)
            {
                foreach (string name in value)
                {
                    if (name != null)
                    {
                        names.xbicjn(name);
                    }
                }
            }
        }

        /// <summary>
        /// Each entry goes through mkdmuu before it is stored, and GetEntries does the same on the
        /// way out, so a CopyFrom round trip passes each entry through mkdmuu twice.
        /// </summary>
        public virtual void SetEntries(IList value)
        {
            entries = iodddh.yadixs();
            if (value != null)
            {
                foreach (ioddgi entry in value)
                {
                    entries.Add(entry.mkdmuu());
                }
            }
        }

        public virtual IList GetEntries()
        {
            IList result = iodddh.yadixs();
            foreach (ioddgi entry in entries)
            {
                result.Add(entry.mkdmuu());
            }
            return result;
        }

        /// <summary>
        /// Null entries are ignored rather than stored.
        /// </summary>
        public virtual void AddEntry(ioddgi entry)
        {
            if (entry != null)
            {
                entries.Add(entry.mkdmuu());
            }
        }

        public virtual object Clone()
        {
            // The source's primary items go to the constructor first because it requires a
            // non-null, non-vustnh set; CopyFrom then sets them again.
            DocumentOptions copy = new DocumentOptions(GetPrimaryItems());
            copy.CopyFrom(this);
            return copy;
        }

        /// <summary>
        /// Settings with public setters are copied through them; level, extraFlag, stateFlag and
        /// the remaining collections are read and written as fields directly.
        /// </summary>
        protected virtual void CopyFrom(DocumentOptions source)
        {
            Mode = source.Mode;
            ThirdFlag = source.ThirdFlag;
            SetEntries(source.GetEntries());
            level = source.level;
            FourthFlag = source.FourthFlag;
            SetNames(source.GetNames());
            SetTemplate(source.GetTemplate());
            SecondFlag = source.SecondFlag;
            SetPrimaryItems(source.GetPrimaryItems());
            FifthFlag = source.FifthFlag;
            FirstFlag = source.FirstFlag;
            extraFlag = source.extraFlag;
            stateFlag = source.stateFlag;
            // The override is cloned here as well, so the copy never shares an override object
            // with the source.
            overrideValue = source.overrideValue != null ? (ioddcn)source.overrideValue.Clone() : null;
            includedNames = new ioddfg((System.Collections.IEnumerable)source.includedNames);
            groups = new ioddfg((System.Collections.IEnumerable)source.groups);
            secondaryItems = new ioddfg((System.Collections.IEnumerable)source.secondaryItems);
            excludedNames = new ioddfg((System.Collections.IEnumerable)source.excludedNames);
            primaryRules = iodddh.yadixu(source.primaryRules);
            secondaryRules = iodddh.yadixu(source.secondaryRules);
        }

        public virtual bool ExtraFlag
        {
            get { return extraFlag; }
            set { extraFlag = value; }
        }

        public virtual int Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// Checks every element first and assigns only when all of them are ioddco, so a bad
        /// element throws InvalidCastException and leaves the existing rules in place. Null resets
        /// the list to empty.
        /// </summary>
        public virtual void SetPrimaryRules(IList rules)
        {
            if (rules == null)
            {
                primaryRules = iodddh.yadixs();
                return;
            }
            foreach (object rule in rules)
            {
                if (!(rule is ioddco))
                {
                    throw new InvalidCastException(iodiio.agynar("", 57390) + typeof(ioddco).FullName);
                }
            }
            primaryRules = iodddh.yadixu(rules);
        }

        /// <summary>
        /// Unlike SetPrimaryRules, this appends to the current list, and a null rule is skipped.
        /// </summary>
        public virtual void AddPrimaryRule(ioddco rule)
        {
            if (rule != null)
            {
                primaryRules.Add(rule);
            }
        }

        public virtual void AddSecondaryRule(ioddco rule)
        {
            if (rule != null)
            {
                secondaryRules.Add(rule);
            }
        }

        /// <summary>
        /// Returns the list that iodddh.yadixu builds from secondaryRules, not the field itself.
        /// </summary>
        public virtual IList GetSecondaryRules()
        {
            return iodddh.yadixu(secondaryRules);
        }

        public virtual IList GetPrimaryRules()
        {
            return iodddh.yadixu(primaryRules);
        }

        /// <summary>
        /// Read-only; the value changes only through SetStateFlag or when CopyFrom copies it.
        /// </summary>
        public virtual bool StateFlag
        {
            get { return stateFlag; }
        }

        public virtual void SetStateFlag(bool value)
        {
            stateFlag = value;
        }

        /// <summary>
        /// Returns a clone so callers cannot change the stored override through the returned
        /// object.
        /// </summary>
        public virtual ioddcn GetOverride()
        {
            if (overrideValue != null)
            {
                return (ioddcn)overrideValue.Clone();
            }
            return null;
        }

        public virtual void SetOverride(ioddcn value)
        {
            if (value != null)
            {
                overrideValue = (ioddcn)value.Clone();
                return;
            }
            overrideValue = null;
        }

        public virtual ioddfh GetSecondaryItems()
        {
            return new ioddfg((System.Collections.IEnumerable)secondaryItems);
        }

        /// <summary>
        /// Follows the same check-then-assign pattern as SetPrimaryRules: every element must be an
        /// ioddgt before the field changes, and null gives an empty set.
        /// </summary>
        public virtual void SetSecondaryItems(ioddfh items)
        {
            if (items == null)
            {
                secondaryItems = new ioddfg();
                return;
            }
            foreach (object item in items)
            {
                if (!(item is ioddgt))
                {
                    throw new InvalidCastException(iodiio.agynar("", 59103) + typeof(ioddgt).FullName + iodiio.agynar("", 62219));
                }
            }
            secondaryItems = new ioddfg((System.Collections.IEnumerable)items);
        }

        public virtual ioddfh GetIncludedNames()
        {
            return new ioddfg((System.Collections.IEnumerable)includedNames);
        }

        /// <summary>
        /// Every element must be a string, or nothing is replaced; SetExcludedNames applies the
        /// same rule to excludedNames.
        /// </summary>
        public virtual void SetIncludedNames(ioddfh value)
        {
            if (value == null)
            {
                includedNames = new ioddfg();
                return;
            }
            foreach (object item in value)
            {
                if (!(item is string))
                {
                    throw new InvalidCastException(iodiio.agynar("", 57466));
                }
            }
            includedNames = new ioddfg((System.Collections.IEnumerable)value);
        }

        public virtual ioddfh GetExcludedNames()
        {
            return new ioddfg((System.Collections.IEnumerable)excludedNames);
        }

        public virtual void SetExcludedNames(ioddfh value)
        {
            if (value == null)
            {
                excludedNames = new ioddfg();
                return;
            }
            foreach (object item in value)
            {
                if (!(item is string))
                {
                    throw new InvalidCastException(iodiio.agynar("", 62290));
                }
            }
            excludedNames = new ioddfg((System.Collections.IEnumerable)value);
        }

        public virtual ioddfh GetGroups()
        {
            return new ioddfg((System.Collections.IEnumerable)groups);
        }

        /// <summary>
        /// Elements must be ioddgc; the type name is built into the exception message.
        /// </summary>
        public virtual void SetGroups(ioddfh value)
        {
            if (value == null)
            {
                groups = new ioddfg();
                return;
            }
            foreach (object item in value)
            {
                if (!(item is ioddgc))
                {
                    throw new InvalidCastException(iodiio.agynar("", 62196) + typeof(ioddgc).FullName + iodiio.agynar("", 62593));
                }
            }
            groups = new ioddfg((System.Collections.IEnumerable)value);
        }
    }

    /// <summary>
    /// Children are stored as an IList and exposed only through the ioddff wrapper returned by
    /// Children, so changes go through AddChild and RemoveChild.
    /// </summary>
    internal sealed class OptionNode
    {
        protected IList children;
        protected int level;
        protected ioddfh values;
        protected OptionNode parent;
        protected ioddfh attributes;
        protected string name;
        protected bool selected;

        public int Level
        {
            get { return level; }
        }

        public IEnumerable Children
        {
            get { return new ioddff(children); }
        }

        public bool IsSelected
        {
            get { return selected; }
            set { selected = value; }
        }

        public ioddfh Attributes
        {
            get { return new ioddfg((System.Collections.IEnumerable)attributes); }
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Casting to uint makes a negative threshold compare as a very large number.
        /// </summary>
        public bool HasChildren
        {
            get { return (uint)children.Count > (uint)iodiil.agynah(1); }
        }

        public ioddfh Values
        {
            get { return new ioddfg((System.Collections.IEnumerable)values); }
            set { values = new ioddfg((System.Collections.IEnumerable)value); }
        }

        public OptionNode Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// A null childNodes becomes an empty list, so children is never null. values and
        /// attributes are stored as given, unlike the Values setter, which wraps its input in a new
        /// ioddfg.
        /// </summary>
        public OptionNode(IList childNodes, int nodeLevel, ioddfh nodeValues, OptionNode parentNode, ioddfh nodeAttributes, string nodeName, bool isSelected)
        {
            if (childNodes == null)
            {
                children = iodddh.yadixs();
            }
            else
            {
                children = iodddh.yadixu(childNodes);
            }
            level = nodeLevel;
            parent = parentNode;
            name = nodeName;
            selected = isSelected;
            values = nodeValues;
            attributes = nodeAttributes;
        }

        /// <summary>
        /// Sets the child's Parent to this node before adding it, but does not remove the child
        /// from any earlier parent's list.
        /// </summary>
        public void AddChild(OptionNode child)
        {
            child.Parent = this;
            children.Add(child);
        }

        /// <summary>
        /// The removed child's Parent still points to this node afterward.
        /// </summary>
        public void RemoveChild(OptionNode child)
        {
            children.Remove(child);
        }

        public override string ToString()
        {
            return ToString("");
        }

        /// <summary>
        /// Writes indent, a marker, the name and iodddh.svwpqy, then each child with indent
        /// extended by one more unit, then a closing line at the original indent. A node two levels
        /// deep is therefore prefixed by the extension applied twice.
        /// </summary>
        public string ToString(string indent)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(indent);
            builder.Append(iodiio.agynar("", 57567));
            builder.Append(name);
            builder.Append(iodddh.svwpqy);
            foreach (OptionNode child in children)
            {
                builder.Append(child.ToString(indent + iodiio.agynar("", 60665)));
            }
            builder.Append(indent);
            builder.Append(iodiio.agynar("", 60145));
            builder.Append(iodddh.svwpqy);
            return builder.ToString();
        }

        public object Clone()
        {
            return DeepCopy();
        }

        /// <summary>
        /// The copy gets parent null, so a copied subtree starts out as a root. Recursion goes as
        /// deep as the tree.
        /// </summary>
        public OptionNode DeepCopy()
        {
            // values and attributes are put in new ioddfg instances so the copy does not share
            // those collections with this node.
            OptionNode copy = new OptionNode(iodddh.yadixs(), level, new ioddfg((System.Collections.IEnumerable)values), null, new ioddfg((System.Collections.IEnumerable)attributes), name, selected);
            foreach (OptionNode child in children)
            {
                OptionNode childCopy = child.DeepCopy();
                childCopy.Parent = copy;
                copy.AddChild(childCopy);
            }
            return copy;
        }
    }

    /// <summary>
    /// bits is the only state; Value exposes it as a new iodezl each time it is read.
    /// </summary>
    internal sealed class FlagSet
    {
        private int bits;

        internal FlagSet(int value)
        {
            bits = value;
        }

        internal FlagSet() : this(iodiil.agynah(1))
        {
        }

        /// <summary>
        /// ORs in the int that other.Value.ifwqij returns, so flags are only ever added here, never
        /// cleared.
        /// </summary>
        internal void Merge(FlagSet other)
        {
            bits |= other.Value.ifwqij;
        }

        internal bool IsAll
        {
            get { return bits == All.bits; }
        }

        /// <summary>
        /// The result starts from the default-constructed bits, and the AND of the two masks is
        /// ORed into it, so the default bits are always included.
        /// </summary>
        internal FlagSet Intersect(FlagSet other)
        {
            FlagSet result = new FlagSet();
            result.Merge(new FlagSet(bits & other.Value.ifwqij));
            return result;
        }

        /// <summary>
        /// The ^ operator binds tighter than |, so this evaluates bits | (other ^ bits). For
        /// example, with bits 0101 and other 0011, the XOR is 0110 and the OR is 0111, which is
        /// then compared as unsigned.
        /// </summary>
        internal bool Differs(FlagSet other)
        {
            return (uint)(bits | other.Value.ifwqij ^ bits) > (uint)iodiil.agynah(1);
        }

        public iodezl Value
        {
            get { return new iodezl(bits); }
        }

        /// <summary>
        /// IsAll tests for exact equality with this mask, so a subset or a superset of it gives
        /// false.
        /// </summary>
        internal static readonly FlagSet All = new FlagSet(iodiil.agynah(2507));
    }
}
