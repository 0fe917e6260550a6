using System;
using System.Collections.Generic;

namespace Zoom.DataTypes
{
    public class MeetingWithRecordings
    {
        public string Uuid { get; set; }

        public long Id { get; set; }

        public string Topic { get; set; }

        public DateTime StartTime { get; set; }

        public List<Recording> Recordings { get; set; }
    }
}
