/*
 * Turns each message into a timestamped string, raises ItemAdded with a numeric key, then writes
 * the raw text to the log. An entry lives in the dictionary only while the event handlers run,
 * because OnAdd removes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WOTStatistics.Core {
    public delegate void MessageQueue_OnAdd(object sender, MessageEventArgs e);

    public class MessageQueue : Dictionary<Int32, String> {
        public new Int32 Count { get { return base.Count; } }

        public event MessageQueue_OnAdd ItemAdded;

        public void Add(String value) {
            Int32 key;

            if (this.Count == 0) {
                key = 0;
            } else {
                // The new key is the largest existing key plus one, so keys 3 and 5 give 6, and an
                // empty queue starts at 1.
                key = Keys.Max();
            }

            base.Add(key + 1, String.Format("{0:yyyy-MM-dd HH:mm:ss} : {1}", DateTime.Now, value));
            this.OnAdd(new MessageEventArgs(key + 1, String.Format("{0:yyyy-MM-dd HH:mm:ss} : {1}", DateTime.Now, value)));
            WOTHelper.AddToLog(value);
        }

        /// <summary>
        /// A key that is not present is ignored rather than raising an error.
        /// </summary>
        public void Remove(Int32 key) {
            if (this.ContainsKey(key)) {
                base.Remove(key);
            }
        }

        protected virtual void OnAdd(MessageEventArgs e) {
            if (ItemAdded != null) {
                ItemAdded(this, e);
            }

            if (this.ContainsKey(e.Key)) {
                base.Remove(e.Key);
            }
        }
    }

    public class MessageEventArgs : EventArgs {
        public Int32 Key { get; private set; }
        public String Value { get; private set; }

        public MessageEventArgs(Int32 key, String value) {
            Key = key;
            Value = value;
        }
    }
}
