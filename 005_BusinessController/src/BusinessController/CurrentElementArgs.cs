/*
 * Event data carrying one element of a class with a parameterless constructor.
 */
using SecurityDataLayer;
using System;

namespace BusinessController
{
    public class CurrentElementArgs<T> : EventArgs where T : class, new()
    {
        public T GetCurrentElement { get; set; }
    }
}
