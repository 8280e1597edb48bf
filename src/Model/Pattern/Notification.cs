/*
 * Counts the progress of a batch of tasks. Begin resets the counts, and each Complete adds a
 * success or a failure and advances Current. The Current setter raises ProgressChanged, then
 * Started at zero or Completed when Current reaches Total.
 */
using System;
using Model.Logging;

namespace Model.Pattern
{
    public class Notification
    {
        public int Total { get; set; }

        public int Current 
        { 
            get
            {
                return _current;
            }
            set
            {
                if (_current != value)
                {
                    _current = value;
                    Logger.Debug(string.Format("Notification.Complete. {0}/{1}. Success: {2}. Fail: {3}",
                        Current, Total, Success, Fail));
                    ProgressChanged?.Invoke(this, new EventArgs());

                    if (_current == 0)
                    {
                        Started?.Invoke(this, new EventArgs());
                    }
                    // After Begin(0), Started and Completed are raised together, since 0 equals
                    // Total.
                    if (_current == Total)
                    {
                        Completed?.Invoke(this, new EventArgs());
                    }
                }
            }
        }

        public int Success { get; set; }
        public int Fail { get; set; }

        public event EventHandler ProgressChanged;
        public event EventHandler Completed;
        public event EventHandler Started;

        public Notification()
        {

        }

        public void Begin(int total)
        {
            Total = total;
            Success = 0;
            Fail = 0;
            // _current starts at -1, so this assignment is a change and raises Started. Calling
            // Begin again before any Complete raises nothing.
            Current = 0;
        }

        public void Complete(bool isSuccess)
        {
            if (isSuccess)
            {
                Success += 1;
            }
            else
            {
                Fail += 1;
            }

            // Counts move before Current does, so handlers see them. Example: Begin(2),
            // Complete(true), Complete(false) gives Current 2, Success 1, Fail 1 and raises
            // Completed.
            Current += 1; 
        }

        private int _current = -1;
    }
}
