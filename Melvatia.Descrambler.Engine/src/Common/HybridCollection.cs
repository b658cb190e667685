using System.Collections.Generic;

namespace Melvatia.Common.Data
{
    /// <summary>
    /// A list that keeps its items newest first and also finds them by the key
    /// <c>item.ToString()</c>.
    /// </summary>
    public class HybridCollection<T>
    {
        private readonly List<T> items = new List<T>();

        private readonly Dictionary<string, T> itemsByKey = new Dictionary<string, T>();

        /// <summary>
        /// Gets the number of items.
        /// </summary>
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// Adds an item at the front, so the last item is always the oldest.
        /// </summary>
        public virtual void Add(T item)
        {
            this.items.Insert(0, item);
            this.itemsByKey[item.ToString()] = item;
        }

        /// <summary>
        /// Removes the last (oldest) item and its key.
        /// </summary>
        public void RemoveLast()
        {
            int last = this.items.Count - 1;
            this.itemsByKey.Remove(this.items[last].ToString());
            this.items.RemoveAt(last);
        }

        /// <summary>
        /// Gets the item stored under the key.
        /// </summary>
        public bool TryGetValue(string key, out T item)
        {
            return this.itemsByKey.TryGetValue(key, out item);
        }
    }
}
