/*
 * OperationCommand stores a key, a name and a text and reports every read of those values to a
 * list of tlpyuf children. Each getter builds an argument array that holds the current name and a
 * string from tlpziq.toyflg. It calls NotifyChildren and only then returns the field, so reading a
 * property runs every child's tnslyk with this instance as the first argument. Setters only store
 * the value and notify nobody. Children are attached with AddChild and detached with RemoveChild,
 * and that list is the state all members share.
 */
namespace IronOcr.Assets.Extensions
{ 
    ///<summary>
    ///индивидуальная операция
    ///</summary>
    internal sealed class OperationCommand : tlpyug
    {
        /// <summary>
        /// Returns the live list, not a copy, so changing the children while enumerating this makes
        /// the List enumerator throw InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerable<tlpyuf> Children
        {
            get
            {
                return children;
            }
        }
        /// <summary>
        /// The field initializer runs in every constructor, including the copy constructor, so each
        /// instance owns a separate list.
        /// </summary>
        private System.Collections.Generic.List<tlpyuf> children = new System.Collections.Generic.List<tlpyuf>();
        public string Key
        {
            get
            {
                // The array length and both slot indices come from tlqbmv.cxgscu. The name slot
                // holds the name field even when Key, not Name, is being read.
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 57889), tlqbmv.cxgscu(1145));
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
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 58791), tlqbmv.cxgscu(889));
                this.NotifyChildren(arguments);
                return name;
            }
            set { this.name = value; }
        }
        private string name;
        public string Text
        {
            get
            {
                object[] arguments = new object[tlqbmv.cxgscu(20)];
                arguments[tlqbmv.cxgscu(1)] = name;
                arguments[tlqbmv.cxgscu(0)] = tlpziq.toyflg(tlqbmy.cxgscu("", 60367), tlqbmv.cxgscu(1146));
                this.NotifyChildren(arguments);
                return text;
            }
            set { this.text = value; }
        }
        private string text;

        /// <summary>
        /// Leaves key, name and text null; only the empty children list is set.
        /// </summary>
        protected OperationCommand() { }
        ///<summary>
        ///Инициализация нового экземпляра класса Команда за групповую операцию
        ///</summary>
        ///<param name="name">Цель для этой команды</param>
        ///<param name="text">Описывает расположение команд в макроузле</param>
        public OperationCommand(string name, string text) : this()
        {
            // name is required here. text is checked too and can be left null only through the
            // one-argument constructor.
            if ((name != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60026), tlqbmv.cxgscu(1147)));
            }
            if ((text != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 60422), tlqbmv.cxgscu(1148)));
            }
            this.name = name;
            this.text = text;
        }
        ///<summary>
        ///Инициализация нового экземпляра класса Команда за операционную команду
        ///</summary>
        ///<param name="name">Цель для этой команды</param>
        public OperationCommand(string name) : this()
        {
            if ((name != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57838), tlqbmv.cxgscu(1149)));
            }
            this.name = name;
        }
        ///<summary>
        ///Инициализировать и создать экземпляр увидеть класс для предоставленного объекта исходный код.
        ///</summary>
        ///<param name="source">КомандаДля Копирования для инициализации класса</param>
        public OperationCommand(OperationCommand source)
        {
            if ((source != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 61756), tlqbmv.cxgscu(1150)));
            }
            // Only the three strings are copied. The new instance starts with its own empty
            // children list, so reads on the copy never notify the source's children.
            this.key = source.key;
            this.name = source.name;
            this.text = source.text;
        }

        ///<summary>
        ///Добавить дочерний объект в эту команду.
        ///</summary>
        public void AddChild(tlpyuf child)
        {
            if ((child != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58284), tlqbmv.cxgscu(1151)));
            }
            // Duplicates are not rejected, so a child added twice is notified twice on every
            // property read.
            this.children.Add(child);
        }

        ///<summary>
        ///Удалить дочерний объект из этой команды.
        ///</summary>
        public void RemoveChild(tlpyuf child)
        {
            if ((child != null ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) == 0)
            {
                throw new System.ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57826), tlqbmv.cxgscu(1152)));
            }
            // List.Remove drops only the first matching entry and does nothing when the child is
            // absent, so a child added twice needs two removals.
            this.children.Remove(child);
        }

        ///<summary>
        ///Уведомить детей этого макрокоманда.
        ///</summary>
        ///<param name="arguments">Любой аргументы для передачи детям.</param>
        public void NotifyChildren(params object[] arguments)
        {
            // The using block disposes the enumerator. If a child's tnslyk adds or removes
            // children, the next MoveNext throws InvalidOperationException.
            using (System.Collections.Generic.List<tlpyuf>.Enumerator enumerator = children.GetEnumerator())
            {
                // The loop continues while the value picked from tlqbmv.cxgscu by MoveNext's
                // result is non-zero.
                while ((enumerator.MoveNext() ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(1)) != 0)
                {
                    tlpyuf child = enumerator.Current;
                    child.tnslyk(this, arguments);
                }
            }
        }
    }
}
