using System;

namespace FrontEndV1_4.Technician
{
    /// <summary>
    /// One line of a log: where it came from, when, for which user, and its text.
    /// </summary>
    [System.Serializable()]
    public class logEntry
    {
        public long id { get; set; }
        public string source { get; set; }
        public DateTime timestamp { get; set; }
        public string username { get; set; }
        public string Value { get; set; }
    }
}
