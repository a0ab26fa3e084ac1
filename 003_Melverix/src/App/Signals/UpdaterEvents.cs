/*
 * Defines the event argument types that signal stages of an update run: start, stop, completion,
 * preparation, failure, messages, per-file transfer progress, notices and byte ranges. The first
 * three carry no data and only mark that the event happened. The others take their values through
 * constructors and expose them through getters. Apart from the progress file count, none of these
 * values can change after construction, so every listener of one event sees the same values.
 */
using System;

namespace App.Starting
{
    internal class StartedEventArgs : EventArgs { }
}

namespace App.Stopping
{
    internal class StoppedEventArgs : EventArgs { }
}

namespace App.Completion
{
    internal class CompletedEventArgs : EventArgs { }
}

namespace App.Progress
{
    /// <summary>
    /// Preparation notice carrying the number of files queued and their total size in bytes.
    /// </summary>
    internal class ProgressEventArgs : EventArgs
    {
        private int fileCount;
        private long totalSize;

        public ProgressEventArgs(int fileCount,long totalSize)
        {
            this.fileCount = fileCount;
            this.totalSize = totalSize;
        }

        public int GetFileCount()
        {
            return fileCount;
        }

        /// <summary>
        /// The file count is the only mutable field, so a listener can adjust it before others read it.
        /// </summary>
        public void SetFileCount(int value)
        {
            fileCount = value;
        }

        public long GetTotalSize()
        {
            return totalSize;
        }
    }
}

namespace App.Failures
{
    /// <summary>
    /// Pairs the exception behind a failure with a separate message; the constructor accepts either
    /// one as null without checking.
    /// </summary>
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
    /// <summary>
    /// Holds a title and body that are assigned through private setters during construction only.
    /// </summary>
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
    /// Reports progress for one file as bytes done against bytes total, with the file's name and
    /// path. The constructor does not check the two counts against each other, so a listener that
    /// computes a ratio must handle a zero total itself.
    /// </summary>
    internal class TransferEventArgs : EventArgs
    {
        private long bytesDone;
        private long bytesTotal;
        private string fileName;
        private string filePath;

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

namespace App.Notices
{
    /// <summary>
    /// Has the same shape as MessageEventArgs, with the second string named text instead of body.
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
    /// Stores a start and an end value exactly as given; nothing checks that start is not past end.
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
