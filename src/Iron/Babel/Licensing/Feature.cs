/*
 * Represents a licensed feature as mutable state: id, name, description, optional expiry date, a
 * data byte array and a second byte array exposed as Key. Each public getter calls Notify with the
 * feature's name and a label before returning its value. As a result, every attached
 * IObjectListener gets Update(this, args) on each read, in attach order. Setters never notify. The
 * copy constructor duplicates the state and clones both arrays, but it starts with no listeners.
 */
namespace Babel.Licensing {
    using System;
    using System.Collections.Generic;
    internal class Feature : IObservableObject {
        private string key;
        private string name;
        private string description;
        private DateTime? expireDate;
        private byte[] data;
        /// <summary>
        /// This is the backing store for the Key property, not for Id, which reads the key field.
        /// </summary>
        private byte[] sig;
        /// <summary>
        /// Listeners are kept in a list, so a listener attached twice is notified twice per read,
        /// and Detach removes only its first occurrence.
        /// </summary>
        private List<IObjectListener> listeners = new List<IObjectListener>();
        public virtual IEnumerable<IObjectListener> Listeners {
            get { return listeners; }
        }
        public virtual string Id {
            get {
                this.Notify(this.name, "Id get");
                return key;
            }
            set { key = value; }
        }
        public virtual string Name {
            get {
                this.Notify(this.name, "Name get");
                return name;
            }
            set { name = value; }
        }
        public virtual string Description {
            get {
                this.Notify(this.name, "Description get");
                return description;
            }
            set { description = value; }
        }
        public virtual DateTime? ExpireDate {
            get {
                // Unlike the other getters, this label carries a type prefix.
                this.Notify(this.name, "Feature.ExpireDate get");
                return expireDate;
            }
            set { expireDate = value; }
        }
        public virtual byte[] Data {
            get {
                this.Notify(this.name, "Data get");
                return data;
            }
            set { data = value; }
        }
        public virtual byte[] Key {
            get {
                this.Notify(this.name, "Key get");
                return sig;
            }
            set { sig = value; }
        }
        /// <summary>
        /// Leaves every field at its default; only derived types can call it directly.
        /// </summary>
        protected Feature() { }
        public Feature(string name)
            : this() {
            if (name == null)
                throw new ArgumentNullException("name");
            this.name = name;
        }
        public Feature(string name, byte[] data)
            : this() {
            if (name == null)
                throw new ArgumentNullException("name");
            if (data == null)
                throw new ArgumentNullException("data");
            this.name = name;
            this.data = data;
        }
        /// <summary>
        /// The listener list comes from its field initializer, so the copy starts with no
        /// listeners. Cloning the arrays means later edits to either object's bytes don't affect
        /// the other.
        /// </summary>
        public Feature(Feature other) {
            if (other == null)
                throw new ArgumentNullException("other");
            this.key = other.key;
            this.name = other.name;
            this.description = other.description;
            this.expireDate = other.expireDate;
            if (other.data != null)
                this.data = (byte[])other.data.Clone();
            if (other.sig != null)
                this.sig = (byte[])other.sig.Clone();
        }
        public virtual void Attach(IObjectListener listener) {
            if (listener == null)
                throw new ArgumentNullException("listener");
            this.listeners.Add(listener);
        }
        public virtual void Detach(IObjectListener listener) {
            if (listener == null)
                throw new ArgumentNullException("listener");
            this.listeners.Remove(listener);
        }
        /// <summary>
        /// Iterates the live list, so attaching or detaching from inside Update throws
        /// InvalidOperationException.
        /// </summary>
        public virtual void Notify(params object[] args) {
            foreach (IObjectListener listener in this.listeners)
                listener.Update(this, args);
        }
    }
}
