/*
 * Keeps a position in a collection and moves it to the first, next, previous or last element,
 * returning the element found there. Both Navigate overloads read and write the same public
 * CurrentElementIndex, so a position reached in one collection carries over when the other
 * overload or another collection is used. Navigating raises no event by itself;
 * OnMoveThroughElements is called afterward to raise MoveThroughElements with the element at the
 * current index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessController
{
    /// <summary>
    /// T must be a reference type with a parameterless constructor, so default(T) is null, which is
    /// what both Navigate overloads return when they have no collection.
    /// </summary>
    public abstract class Controller<T> where T : class, new()
    {
        /// <summary>
        /// Set only by the first constructor. The parameterless constructor leaves it null, so the
        /// one-argument Navigate returns null and the event carries null.
        /// </summary>
        private ICollection<T> Collection;
        /// <summary>
        /// Zero-based. It is never checked against the collection size on its own; it is only held
        /// inside the range when Next or Previous moves it.
        /// </summary>
        public int CurrentElementIndex;

        public delegate void MoveThroughElementsHandler(object sender, CurrentElementArgs<T> e);

        public event MoveThroughElementsHandler MoveThroughElements;

        public Controller(ICollection<T> _collection)
        {
            Collection = _collection;
        }

        public Controller()
        {
        }

        /// <summary>
        /// Example with three elements and the index at 2: Next keeps index 2 and returns the third
        /// element, while Previous moves to index 1 and returns the second. First or Last on an
        /// empty collection throws from ElementAt, since there is no element at 0 or at -1.
        /// </summary>
        public T Navigate(MoveDirection direction)
        {
            if (Collection == null)
            {
                return default(T);
            }

            T element = new T();
            switch (direction)
            {
                case MoveDirection.First:
                    element = Collection.ElementAt(0);
                    CurrentElementIndex = 0;
                    break;
                case MoveDirection.Next:
                    // Next at the last element, or Previous at the first, stays there, as in the
                    // overload below.
                    if (CurrentElementIndex < Collection.Count() - 1)
                        CurrentElementIndex++;
                    element = Collection.ElementAt(CurrentElementIndex);
                    break;
                case MoveDirection.Previous:
                    if (CurrentElementIndex > 0)
                        CurrentElementIndex--;
                    element = Collection.ElementAt(CurrentElementIndex);
                    break;
                case MoveDirection.Last:
                    element = Collection.ElementAt(Collection.Count() - 1);
                    CurrentElementIndex = Collection.Count() - 1;
                    break;
            }
            return element;
        }

        /// <summary>
        /// Works like the one-argument overload, but on the collection passed in, while still
        /// moving the shared CurrentElementIndex. At the ends, Next and Previous set the index
        /// explicitly instead of skipping the step.
        /// </summary>
        public T Navigate(ICollection<T> collection, MoveDirection direction)
        {
            if (collection == null)
            {
                return default(T);
            }

            T element = new T();
            switch (direction)
            {
                case MoveDirection.First:
                    element = collection.ElementAt(0);
                    CurrentElementIndex = 0;
                    break;
                case MoveDirection.Next:
                    if (CurrentElementIndex == collection.Count() - 1)
                    {
                        element = collection.ElementAt(collection.Count() - 1);
                        CurrentElementIndex = collection.Count() - 1;
                        break;
                    }
                    element = collection.ElementAt(CurrentElementIndex + 1);
                    CurrentElementIndex++;
                    break;
                case MoveDirection.Previous:
                    if (CurrentElementIndex == 0)
                    {
                        element = collection.ElementAt(0);
                        CurrentElementIndex = 0;
                        break;
                    }
                    element = collection.ElementAt(CurrentElementIndex - 1);
                    CurrentElementIndex--;
                    break;
                case MoveDirection.Last:
                    element = collection.ElementAt(collection.Count() - 1);
                    CurrentElementIndex = collection.Count() - 1;
                    break;
            }
            return element;
        }

        /// <summary>
        /// Call this after Navigate to notify subscribers. With no subscribers, nothing is read
        /// from the collection.
        /// </summary>
        public void OnMoveThroughElements()
        {
            if (MoveThroughElements != null)
            {
                // Reads from the constructor's collection, not one passed to the two-argument
                // Navigate, so the index may not match that collection; without one the element
                // is the default value, as the one-argument Navigate returns.
                MoveThroughElements(this, new CurrentElementArgs<T> { GetCurrentElement = Collection == null ? default(T) : Collection.ElementAt(CurrentElementIndex) });
            }
        }
    }
}
