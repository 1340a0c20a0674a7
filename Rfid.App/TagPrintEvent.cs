/*
 * Carries print-job outcomes in two EventArgs types: one summarises a whole job with total, good
 * and error counts plus an error code and message, and the other describes one finished tag by
 * index, its TagParameter, error code and message.
 */
using System;
using Rfid.Data.Tag;

namespace Rfid.App
{
    /// <summary>
    /// Values are fixed in the constructor and exposed read-only; nothing checks that good plus
    /// error counts equal the total.
    /// </summary>
    public class JobFinishedEventArgs : EventArgs
    {
        private int totCount;
        private int goodCount;
        private int errCount;
        private int errCode;
        private string message;


        public int TotCount
        {
            get { return totCount; }
        }

        public int GoodCount
        {
            get { return goodCount; }
        }

        public int ErrCount
        {
            get { return errCount; }
        }

        public int ErrCode
        {
            get { return errCode; }
        }

        public string Message
        {
            get { return message; }
        }

        public JobFinishedEventArgs(int _tot, int _good, int _err, int _errcode, string _msg)
        {
            this.totCount = _tot;
            this.goodCount = _good;
            this.errCount = _err;
            this.errCode = _errcode;
            this.message = _msg;
        }
    }

    /// <summary>
    /// As with JobFinishedEventArgs, every value is set once in the constructor; Idx is stored as
    /// given, with no range check.
    /// </summary>
    public class OneTagFinishedEventArgs : EventArgs
    {
        private int idx;
        private TagParameter tagParam;
        private int errCode;
        private string message;

        public int Idx
        {
            get { return idx; }
        }

        public TagParameter TagParam
        {
            get { return tagParam; }
        }

        public int ErrCode
        {
            get { return errCode; }
        }

        public string Message
        {
            get { return message; }
        }

        public OneTagFinishedEventArgs(int _idx, TagParameter _param, int _errcode, string _msg)
        {
            this.idx = _idx;
            this.tagParam = _param;
            this.errCode = _errcode;
            this.message = _msg;
        }
    }
}
