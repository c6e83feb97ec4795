/*
 * MacroCommand keeps a key, name, description, optional timestamp and two byte arrays, Data and
 * Signature, and reports each read of them to a list of tlpyuf children. Every getter builds an
 * argument array with the current name and a string from tlpziq.toyflg and passes it to
 * NotifyChildren. Only afterwards does it return the field, so one property read calls tnslyk on
 * each child in the order the children were added. Setters store values without notifying. The
 * constructors require a name, and the copy constructor duplicates the fields, cloning the byte
 * arrays under a guard, but never carries over the children.
 */
namespace IronOcr.Assets.Extensions
{ 
    ///<summary>
    ///Индивидуальная групповая операция, которая может иметь любое количество подопераций  внутри себя
    ///</summary>
    internal sealed class MacroCommand : tlpyug
    {
        public System.Collections.Generic.IEnumerable<tlpyuf> Children
        {
            get
            {
                return children;
            }
        }
        /// <summary>
        /// The field initializer runs in every constructor. AddChild, RemoveChild and
        /// NotifyChildren all work on this one list, and Children exposes it directly rather than
        /// as a copy.
        /// </summary>
        private System.Collections.Generic.List<tlpyuf> children = new System.Collections.Generic.List<tlpyuf>();
        public string Key
        {
            get
            {
                // The array length and slot indices are taken from tlqbmv.cxgscu. The name field
                // fills its slot in every getter, so children receive the command's name alongside
                // a string built from arguments specific to this getter.
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 62051), tlqbmv.cxgscu(1136));
                this.NotifyChildren(arguments);
                return key;
            }
            set { this.key = value; }
        }
        private string key;
        public string Name
        {
            get
            {
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 59177), tlqbmv.cxgscu(524));
                this.NotifyChildren(arguments);
                return name;
            }
            set { this.name = value; }
        }
        private string name;
        public string Description
        {
            get
            {
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 63664), tlqbmv.cxgscu(1137));
                this.NotifyChildren(arguments);
                return description;
            }
            set { this.description = value; }
        }
        private string description;
        /// <summary>
        /// Null until assigned; among the constructors only the copy constructor sets it.
        /// </summary>
        public System.Nullable<System.DateTime> Timestamp
        {
            get
            {
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 60376), tlqbmv.cxgscu(1138));
                this.NotifyChildren(arguments);
                return timestamp;
            }
            set { this.timestamp = value; }
        }
        private System.Nullable<System.DateTime> timestamp;
        public byte[] Data
        {
            get
            {
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 59244), tlqbmv.cxgscu(1139));
                this.NotifyChildren(arguments);
                // The stored array is returned as is, so a caller that writes into it changes this
                // instance's contents.
                return data;
            }
            set { this.data = value; }
        }
        private byte[] data;
        public byte[] Signature
        {
            get
            {
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 63045), tlqbmv.cxgscu(1140));
                this.NotifyChildren(arguments);
                return signature;
            }
            set { this.signature = value; }
        }
        private byte[] signature;

        /// <summary>
        /// Leaves every field null except the empty children list.
        /// </summary>
        protected MacroCommand() { }
        ///<summary>
        ///Инициализация нового экземпляра класса Команда за группу операций
        ///</summary>
        ///<param name="name">Цель для этой команды</param>
        public MacroCommand(string name) : this()
        {
            // As with the other guards, the throw happens only when the value chosen from
            // tlqbmv.cxgscu by the null test equals zero.
            if ((name != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58870), tlqbmv.cxgscu(1141)));
            }
            this.name = name;
        }
        ///<summary>
        ///Инициализация нового экземпляра класса Команда за группу операций
        ///</summary>
        ///<param name="name">Цель для этой команды</param>
        ///<param name="data">Описывает расположение команд в макроузле</param>
        public MacroCommand(string name, byte[] data) : this()
        {
            if ((name != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60911), tlqbmv.cxgscu(1142)));
            }
            if ((data != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61746), tlqbmv.cxgscu(1143)));
            }
            this.name = name;
            // data is stored by reference, not copied, so later writes by the caller show through
            // Data.
            this.data = data;
        }
        ///<summary>
        ///Инициализация нового объекта для групповой операционной команды
        ///</summary>
        ///<param name="source">Существующая команда для копирования</param>
        public MacroCommand(MacroCommand source)
        {
            if ((source != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 62743), tlqbmv.cxgscu(1144)));
            }
            // The strings and the nullable timestamp are copied by assignment. Children are not
            // copied, which leaves the new instance with an empty list.
            this.key = source.key;
            this.name = source.name;
            this.timestamp = source.timestamp;
            this.description = source.description;
            // When this branch runs, Clone gives the copy its own array with the same bytes, so
            // later writes to either array do not affect the other. If the branch is skipped, this
            // field stays null.
            if ((source.data != null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
            {
                this.data = (byte[])source.data.Clone();
            }
            // Signature is handled the same way, under its own guard.
            if ((source.signature != null ? tlqbmv.cxgscu(1) : tlqbmv.cxgscu(0)) == 0)
            {
                this.signature = (byte[])source.signature.Clone();
            }
        }

        ///<summary>
        ///Добавьте новую дочернюю сущность к этой сущности
        ///</summary>
        ///<param name="child">Дочерний объект, чтобы добавить</param>
        public void AddChild(tlpyuf child)
        {
            if ((child != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61098), tlqbmv.cxgscu(1055)));
            }
            // Duplicates are allowed; a child added twice gets two tnslyk calls per property read.
            this.children.Add(child);
        }

        ///<summary>
        ///Удалить дочернюю сущность из этой сущности
        ///</summary>
        ///<param name="child">Дочерний объект, чтобы удалить</param>
        public void RemoveChild(tlpyuf child)
        {
            if ((child != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 59380), tlqbmv.cxgscu(617)));
            }
            // Removes only the first matching entry and silently ignores a child that was never
            // added.
            this.children.Remove(child);
        }

        ///<summary>
        ///Сообщить данным дочерним по этой сущности
        ///</summary>
        ///<param name="arguments">Любой набор аргументов для дочернего объекта</param>
        public void NotifyChildren(params object[] arguments)
        {
            // The enumerator is disposed by the using block. A child that adds or removes children
            // from inside tnslyk makes the next MoveNext throw InvalidOperationException.
            using (System.Collections.Generic.List<tlpyuf>.Enumerator enumerator = children.GetEnumerator())
            {
                while ((enumerator.MoveNext() ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) != 0)
                {
                    tlpyuf child = enumerator.Current;
                    // The macro itself is passed as the first argument, followed by the argument
                    // array unchanged.
                    child.tnslyk(this, arguments);
                }
            }
        }
    }
}
