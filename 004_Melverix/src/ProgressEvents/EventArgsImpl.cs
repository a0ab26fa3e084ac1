/*
 * Defines the event argument types for downloads. They report progress, failure, byte ranges, file
 * transfer position, and plain started, stopped and completed signals, plus two string-pair
 * carriers. Each type only stores what its constructor receives. Percent is the one value that can
 * be changed afterwards, and the three marker types carry no data.
 */
using System;

#region DownLoader

namespace ProgressEvents
{
    /// <summary>
    /// 下载进度事件参数。
    /// </summary>
    class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given; nothing here checks that percent lies between 0 and
        /// 100.
        /// </summary>
        public ProgressEventArgs(int percent, long bytesReceived)
        {
            Percent = percent;
            BytesReceived = bytesReceived;
        }

        #region Public Properties

        /// <summary>
        /// 进度百分比。
        /// </summary>
        public int Percent { get; set; }

        public long BytesReceived { get; private set; }

        #endregion Public Properties
    }
}

namespace ErrorEvents
{
    /// <summary>
    /// 下载失败事件参数。
    /// </summary>
    class ErrorEventArgs : EventArgs
    {
        #region Public Constructors

        /// <summary>
        /// 构造下载失败事件参数
        /// </summary>
        /// <param name="e">异常</param>
        /// <param name="message">错误消息</param>
        public ErrorEventArgs(Exception e, string message)
        {
            // Either value may be null; the message is kept apart from Exception.Message rather
            // than derived from it.
            Exception = e;
            this.Message = message;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// 异常。
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// 错误消息。
        /// </summary>
        public string Message { get; private set; }

        #endregion Public Properties
    }
}

namespace ValuePairEvents
{
    class ValuePairEventArgs : EventArgs
    {
        public string First { get; private set; }

        public string Second { get; private set; }

        public ValuePairEventArgs(string first, string second)
        {
            First = first;
            this.Second = second;
        }
    }
}

namespace RangeEvents
{
    class RangeEventArgs : EventArgs
    {
        /// <summary>
        /// Both bounds are stored exactly as passed; no ordering between StartByte and EndByte is
        /// enforced.
        /// </summary>
        public long StartByte { get; private set; }

        public long EndByte { get; private set; }

        public RangeEventArgs(long startByte, long endByte)
        {
            StartByte = startByte;
            EndByte = endByte;
        }
    }
}

namespace TransferEvents
{
    class FileTransferEventArgs : EventArgs
    {
        public long Length { get; private set; }

        public long Position { get; private set; }

        public string FileName { get; private set; }

        public string Directory { get; private set; }

        /// <summary>
        /// Position and Length are separate values, so a handler works out the fraction itself. For
        /// example, position 512 of length 2048 is 25 percent.
        /// </summary>
        public FileTransferEventArgs(string fileName, string directory, long length, long position)
        {
            FileName = fileName;
            Directory = directory;
            Position = position;
            Length = length;
        }
    }
}

namespace KeyValueEvents
{
    class KeyValueEventArgs : EventArgs
    {
        public string Key { get; private set; }

        public string Value { get; private set; }

        public KeyValueEventArgs(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}

namespace MarkerEvents
{
    class StartedEventArgs : EventArgs
    { }
}

namespace StoppedEvents
{
    class StoppedEventArgs : EventArgs
    { }
}

namespace CompletedEvents
{
    class CompletedEventArgs : EventArgs
    { }
}

#endregion DownLoader
