namespace BrireTo.SDK.LorvaDex.Core {
    public partial class GenericEnumerator<T> {
        private bool _started;

        // Steps to the next entry; the first call stays on the first one.
        public bool MoveNext() {
            if (_started)
                _skipped++;
            _started = true;
            return _skipped < _conns.Count;
        }
    }
}
