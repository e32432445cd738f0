/*
 * Holds one input line and its space- or tab-separated words; error starts true, so Read treats
 * the line as non-item unless cleared.
 */
using System;

namespace com.bratanix {
    public abstract class LineDataBase {
        public string line;
        public string[] words;
        public bool error = true;
        public abstract Method Method { get; }

        protected LineDataBase(string line) {
            this.line = line;
            words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
