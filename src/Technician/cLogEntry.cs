using System;

namespace FrontEndV1_4.Technician
{
    [System.Serializable()]
    public class cLogEntry : logEntry
    {
        /// <summary>
        /// Copies the wrapped entry's fields and leaves lastTime null, so timeSince returns null
        /// for this entry.
        /// </summary>
        public cLogEntry(logEntry pEntry){
            this.id = pEntry.id;
            this.source = pEntry.source;
            this.timestamp = pEntry.timestamp;
            this.username = pEntry.username;
            this.Value = pEntry.Value;
            this.lastTime = null;
        }
        /// <summary>
        /// Copies pEntry's fields and stores pLast's timestamp as lastTime; pLast must not be null.
        /// </summary>
        public cLogEntry(logEntry pEntry, cLogEntry pLast){
            this.id = pEntry.id;
            this.source = pEntry.source;
            this.timestamp = pEntry.timestamp;
            this.username = pEntry.username;
            this.Value = pEntry.Value;
            this.lastTime = pLast.timestamp;
        }
        /// <summary>
        /// Does the same as the constructor above, but accepts a plain logEntry as the earlier
        /// entry.
        /// </summary>
        public cLogEntry(logEntry pEntry, logEntry pLast){
            this.id = pEntry.id;
            this.source = pEntry.source;
            this.timestamp = pEntry.timestamp;
            this.username = pEntry.username;
            this.Value = pEntry.Value;
            this.lastTime = pLast.timestamp;
        }

        /// <summary>
        /// Timestamp of the preceding entry, or null when there is none.
        /// </summary>
        public DateTime? lastTime { get; set; }
        public TimeSpan? timeSince
        {
            get
            {
                // With no previous time there is no interval. For example, a timestamp of 10:05
                // with a lastTime of 10:00 gives five minutes, and a timestamp earlier than
                // lastTime gives a negative span.
                if (lastTime.HasValue)
                    return timestamp.Subtract(lastTime.Value);
                
                return null;
            }
        }
        public string timeSinceLast { get { return ""; } }
    }
}
