/*
 * Tests of MessageQueue.Add: the handler sees the timestamped message, the queue empties again
 * and the text is appended to the log beside the application.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using WOTStatistics.Core;
using Xunit;

namespace WOTStatistics.Core.Tests
{
    public class MessageQueueTests
    {
        [Fact]
        public void AddRaisesItemAddedThenLogsTheText()
        {
            var queue = new MessageQueue();
            var seen = new List<MessageEventArgs>();
            queue.ItemAdded += (sender, e) => seen.Add(e);
            var logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            // The timestamp is parsed only to whole seconds, so a message sent later in the same
            // second can parse to a time before start; going back one second keeps it in range.
            var start = DateTime.Now.AddSeconds(-1);

            queue.Add("first");
            // The log is read between the two adds, so its last line must be the first text.
            Assert.Equal("first", File.ReadAllLines(logFile).Last());
            queue.Add("second");

            // Both events carry key 1, so the queue emptied after the first add.
            Assert.Equal(new[] { 1, 1 }, seen.Select(e => e.Key));
            Assert.EndsWith(" : first", seen[0].Value);
            // The first 19 characters of the value hold the timestamp in this format, before " : "
            // and the text.
            var time = DateTime.ParseExact(seen[0].Value.Substring(0, 19), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(time, start, DateTime.Now);
            Assert.Equal(0, queue.Count);
            var lines = File.ReadAllLines(logFile);
            // log.txt keeps growing across runs, so only its last two lines are checked.
            Assert.Equal(new[] { "first", "second" }, lines.Skip(lines.Length - 2));
        }
    }
}
