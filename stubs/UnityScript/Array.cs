// Stand-in for UnityScript's runtime Array, not that runtime: a list that grows when a higher
// index is written and sorts ascending.
using System.Collections.Generic;

namespace UnityScript.Lang {
    public class Array {
        readonly List<object> items = new List<object>();

        public object this[int index] {
            get { return items[index]; }
            set {
                while (items.Count <= index) {
                    items.Add(null);
                }
                items[index] = value;
            }
        }

        public void sort () {
            items.Sort();
        }
    }
}
