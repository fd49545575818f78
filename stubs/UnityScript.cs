// Stand-in for the UnityScript runtime library that the converted scripts in src/ call: the growing Array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();

        /// <summary>Setting past the end grows the array, filling the gap with null.</summary>
        public object this[int index]
        {
            get => items[index];
            set
            {
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }

        public int length => items.Count;
        public void Push(object value) => items.Add(value);
    }
}
