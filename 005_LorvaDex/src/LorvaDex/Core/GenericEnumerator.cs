/*
 * Walks an IList by position. _skipped is the current index, Current returns the item there or
 * null once the index passes the end, and Reset goes back to index 0 and clears _started.
 */
using System.Collections.Generic;

namespace BrireTo.SDK.LorvaDex.Core {
    public partial class GenericEnumerator<T>
        : IEnumerator<T>
        where T:class 
    {
        private int _skipped = 0;
        IList<T> _conns;

        public GenericEnumerator(IList<T> conns) {
            _conns = conns;
        }

        public void Dispose() {
            
        }

        public T Current { get {
                return _skipped < _conns.Count ? _conns[_skipped] : null;
            } }

        object System.Collections.IEnumerator.Current => Current;

        public void Reset() {
            _skipped = 0;
            _started = false;
        }
    }
}
