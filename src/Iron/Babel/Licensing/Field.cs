/*
 * Represents a named string value with an optional id. Like Feature, it reports every property
 * read to attached listeners, passing its name and a label, while setters stay silent. The
 * two-argument constructor rejects a null value; the one-argument constructor leaves value null.
 * The copy constructor copies id, name and value but not listeners.
 */
namespace Babel.Licensing {
    using System;
    using System.Collections.Generic;
    internal class Field : IObservableObject {
        private string id;
        private string name;
        private string value;
        /// <summary>
        /// Duplicates are allowed, so attaching a listener twice doubles its notifications.
        /// </summary>
        private List<IObjectListener> listeners = new List<IObjectListener>();
        public virtual IEnumerable<IObjectListener> Listeners {
            get { return listeners; }
        }
        public virtual string Id {
            get {
                this.Notify(this.name, "Id get");
                return id;
            }
            set { id = value; }
        }
        public virtual string Name {
            get {
                this.Notify(this.name, "Name get");
                return name;
            }
            set { name = value; }
        }
        public virtual string Value {
            get {
                // The first notification argument is the field's name, not the value being read.
                this.Notify(this.name, "Value get");
                return value;
            }
            set { this.value = value; }
        }
        protected Field() { }
        public Field(string name, string value)
            : this() {
            if (name == null)
                throw new ArgumentNullException("name");
            if (value == null)
                throw new ArgumentNullException("value");
            this.name = name;
            this.value = value;
        }
        public Field(string name)
            : this() {
            if (name == null)
                throw new ArgumentNullException("name");
            this.name = name;
        }
        public Field(Field other) {
            if (other == null)
                throw new ArgumentNullException("other");
            this.id = other.id;
            this.name = other.name;
            this.value = other.value;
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
        /// Listeners run synchronously in attach order, and an exception from one stops the rest
        /// from being called.
        /// </summary>
        public virtual void Notify(params object[] args) {
            foreach (IObjectListener listener in this.listeners)
                listener.Update(this, args);
        }
    }
}
