/*
 * One row of the log grid: time, text and kind.
 */
namespace Obsalin
{
    using System;

    public class Log
    {
        public DateTime Time { get; set; }

        public string Text { get; set; }

        public string Type { get; set; }
    }
}
