/*
 * Time records for document states. Modification is one entry in a book's history, pairing a
 * DocumentState with the time text that Book.Log writes.
 */
using System.Collections.Generic;

namespace Model.Data
{
    public class TimeStamp
    {
        public string New { get; set; }
        // Always update.
        // No need multi-thread.
        public List<string> Updated { get; set; }
        public string Submit_Success { get; set; }
        public string Submit_Fail { get; set; }

        public TimeStamp()
        {
            Updated = new List<string>();
        }
    }

    public class Modification
    {
        public DocumentState State { get; set; }
        public string Time { get; set; }

        public Modification(DocumentState state, string time)
        {
            State = state;
            Time = time;
        }

        public Modification()
        {
            // for deserialize
        }
    }
}
