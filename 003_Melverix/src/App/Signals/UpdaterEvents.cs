using System;

namespace App.Signals
{
    internal class ResetEventArgs : EventArgs { }
}

namespace App.Ticks
{
    internal class TickEventArgs : EventArgs { }
}

namespace App.Alerts
{
    internal class AlertEventArgs : EventArgs { }
}

namespace App.Progress
{
    /// <summary>
    /// Progress notice carrying a whole-number percent and the byte count received so far.
    /// </summary>
    internal class ProgressEventArgs : EventArgs
    {
        private int percent;
        private long bytesReceived;

        public ProgressEventArgs(int percent,long bytesReceived)
        {
            this.percent = percent;
            this.bytesReceived = bytesReceived;
        }

        public int GetPercent()
        {
            return percent;
        }

        /// <summary>
        /// Percent is the only mutable field, so a listener can adjust it before others read it.
        /// </summary>
        public void SetPercent(int value)
        {
            percent = value;
        }

        public long GetBytesReceived()
        {
            return bytesReceived;
        }
    }
}

namespace App.Failures
{
    internal class FailureEventArgs : EventArgs
    {
        private Exception exception;
        private string message;

        public FailureEventArgs(Exception ex,string message)
        {
            exception = ex;
            this.message = message;
        }

        public Exception GetException()
        {
            return exception;
        }

        public string GetMessage()
        {
            return message;
        }
    }
}

namespace App.Messages
{
    internal class MessageEventArgs : EventArgs
    {
        private string title;
        private string body;

        public MessageEventArgs(string title,string body)
        {
            SetTitle(title);
            SetBody(body);
        }

        public string GetTitle()
        {
            return title;
        }

        private void SetTitle(string value)
        {
            title = value;
        }

        public string GetBody()
        {
            return body;
        }

        private void SetBody(string value)
        {
            body = value;
        }
    }
}

namespace App.Transfers
{
    /// <summary>
    /// Per-file transfer notice; done and total are byte counts, so percent is done * 100 / total,
    /// e.g. 512 of 2048 gives 25.
    /// </summary>
    internal class TransferEventArgs : EventArgs
    {
        private long bytesDone;
        private long bytesTotal;
        private string fileName;
        private string filePath;

        /// <summary>
        /// The argument order is name, path, done, total; swapping the two longs would invert the
        /// progress.
        /// </summary>
        public TransferEventArgs(string fileName, string filePath, long bytesDone, long bytesTotal)
        {
            SetFileName(fileName);
            SetFilePath(filePath);
            this.bytesTotal = bytesTotal;
            this.bytesDone = bytesDone;
        }

        public long GetBytesDone()
        {
            return bytesDone;
        }

        public long GetBytesTotal()
        {
            return bytesTotal;
        }

        public string GetFileName()
        {
            return fileName;
        }

        private void SetFileName(string value)
        {
            fileName = value;
        }

        public string GetFilePath()
        {
            return filePath;
        }

        private void SetFilePath(string value)
        {
            filePath = value;
        }
    }
}

namespace GdlNqe7W3Kv79XsSl1
{
    /// <summary>
    /// Same shape as MessageEventArgs but a separate type, so handlers for one never receive the
    /// other.
    /// </summary>
    internal class NoticeEventArgs : EventArgs
    {
        private string title;
        private string text;

        public NoticeEventArgs(string title, string text)
        {
            SetTitle(title);
            SetText(text);
        }

        public string GetTitle()
        {
            return title;
        }

        private void SetTitle(string value)
        {
            title = value;
        }

        public string GetText()
        {
            return text;
        }

        private void SetText(string value)
        {
            text = value;
        }
    }
}

namespace App.Ranges
{
    /// <summary>
    /// Byte range for a partial transfer, carried as start and end offsets.
    /// </summary>
    internal class RangeEventArgs : EventArgs
    {
        private long start;
        private long end;

        public RangeEventArgs(long start, long end)
        {
            this.start = start;
            this.end = end;
        }

        public long GetStart()
        {
            return start;
        }

        public long GetEnd()
        {
            return end;
        }
    }
}
