using System;

namespace BusinessController
{
    /// <summary>
    /// T must be a reference type with a public parameterless constructor.
    /// </summary>
    public class CurrentElementArgs<T> : EventArgs where T : class, new()
    {
        public T GetCurrentElement { get; set; }
    }
}
