// Stand-in for the UnityScript runtime library that the converted scripts in src/ call: the growing Array and
// UnityRuntimeServices.Invoke, which hands on to the real Boo runtime (NuGet Boo.Lang).
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;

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

    public static class UnityRuntimeServices
    {
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType) => RuntimeServices.Invoke(target, name, args);
    }
}
