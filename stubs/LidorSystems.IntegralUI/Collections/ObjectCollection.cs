// Stand-in for LidorSystems.IntegralUI.Collections.ObjectCollection (a commercial WinForms control
// suite): a plain list of objects that knows its owner; WindowsBackup subclasses it.
using System.Collections;

namespace LidorSystems.IntegralUI.Collections
{
    public class ObjectCollection : CollectionBase
    {
        public ObjectCollection()
        {
        }

        public ObjectCollection(object owner)
        {
            Owner = owner;
        }

        protected object Owner { get; }

        public object this[int index]
        {
            get { return List[index]; }
            set { List[index] = value; }
        }

        public int Add(object value)
        {
            return List.Add(value);
        }

        public void AddRange(object[] values)
        {
            foreach (object value in values)
                Add(value);
        }

        public int IndexOf(object value)
        {
            return List.IndexOf(value);
        }
    }
}
