/*
 * Holds the raw text lines of one invoice section; Process splits each line into words on spaces
 * and tabs.
 */
using System;
using System.Collections.Generic;

namespace com.bratanix {
    public abstract class BaseData {
        public List<string> lines = new List<string>();
        public List<string[]> wordsList = new List<string[]>();
        public abstract Method Method { get; }

        public virtual void Process(BaseData b = null) {
            // Appends without clearing wordsList, so a second call adds every line's words again.
            foreach (var line in lines)
                wordsList.Add(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
