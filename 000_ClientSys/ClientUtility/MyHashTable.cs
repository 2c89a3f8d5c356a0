using System.Collections;

namespace ClientUtility
{
    /// <summary>
    /// A Hashtable that keeps its keys in the order they were added (e.g. an import template's
    /// columns, English name to caption, in the template's order): Keys, Values and enumeration
    /// follow that order.
    /// </summary>
    public class MyHashTable : Hashtable
    {
        private readonly ArrayList keys = new ArrayList();

        /// <summary>The table as the one argument of a form made by name (SheetManage.CreateInstance).</summary>
        public static implicit operator object[](MyHashTable table)
        {
            return new object[] { table };
        }

        public override void Add(object key, object value)
        {
            base.Add(key, value);
            keys.Add(key);
        }

        public override object this[object key]
        {
            get { return base[key]; }
            set
            {
                if (!ContainsKey(key)) keys.Add(key);
                base[key] = value;
            }
        }

        public override void Remove(object key)
        {
            base.Remove(key);
            keys.Remove(key);
        }

        public override void Clear()
        {
            base.Clear();
            keys.Clear();
        }

        public override ICollection Keys { get { return ArrayList.ReadOnly(keys); } }

        public override ICollection Values
        {
            get
            {
                ArrayList values = new ArrayList();
                foreach (object key in keys) values.Add(base[key]);
                return values;
            }
        }

        public override IDictionaryEnumerator GetEnumerator()
        {
            ArrayList entries = new ArrayList();
            foreach (object key in keys) entries.Add(new DictionaryEntry(key, base[key]));
            return new Enumerator(entries);
        }

        private class Enumerator : IDictionaryEnumerator
        {
            private readonly IEnumerator entries;
            public Enumerator(IList list) { entries = list.GetEnumerator(); }
            public DictionaryEntry Entry { get { return (DictionaryEntry)entries.Current; } }
            public object Key { get { return Entry.Key; } }
            public object Value { get { return Entry.Value; } }
            public object Current { get { return Entry; } }
            public bool MoveNext() { return entries.MoveNext(); }
            public void Reset() { entries.Reset(); }
        }
    }
}
