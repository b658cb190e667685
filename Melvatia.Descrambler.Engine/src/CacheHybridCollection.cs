using System;
using System.Xml.Serialization;

using Melvatia.Common.Data;

namespace Melvatia.Descrambler.Engine
{
    /// <summary>
    /// A hybrid collection with a maximum capacity, used to cache search results.
    /// </summary>
    [CLSCompliant(true)]
    public sealed class CacheHybridCollection<T> : HybridCollection<T>
    {
        /// <summary>
        /// Zero means no limit; Add trims only when the limit is above zero.
        /// </summary>
        private int maxCapacity;

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheHybridCollection{T}"/> class.
        /// </summary>
        /// <param name="maxCapacity">The max capacity.</param>
        public CacheHybridCollection(int maxCapacity)
        {
            this.maxCapacity = maxCapacity;
        }

        /// <summary>
        /// Gets or sets the maximum capacity of this collection.
        /// </summary>
        /// <value>The max capacity.</value>
        public int MaxCapacity
        {
            get
            {
                return this.maxCapacity;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                this.maxCapacity = value;

                // Lowering the limit trims the collection at once by removing items from the end;
                // zero lifts the limit.
                while (value != 0 && this.Count > value)
                {
                    this.RemoveLast();
                }
            }
        }

        /// <summary>
        /// Adds an item, removing the last item first when the cache is full.
        /// </summary>
        public override void Add(T item)
        {
            // This runs before the new item is added, so a full collection makes room for it.
            if (this.maxCapacity != 0 && this.Count >= this.maxCapacity)
            {
                this.RemoveLast();
            }

            base.Add(item);
        }
    }
}
