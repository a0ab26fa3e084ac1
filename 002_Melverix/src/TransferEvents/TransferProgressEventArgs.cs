#pragma warning disable 1591

namespace TransferEvents
{
    class TransferProgressEventArgs : global::System.EventArgs
    {

              private int count ;
        
                  public int GetCount()
              {
            return this.count;
        }
        
                        /// <summary>
                        /// Any holder of the object can change the count after construction. The
                        /// position cannot be changed, because its setter is private.
                        /// </summary>
                        public void SetCount(int value)
        {
            this.count = value;
        }
private long position ;
        
                  public long GetPosition()
              {
            return this.position;
        }
        
            private void SetPosition(long value)
        {
            this.position = value;
        }

        public TransferProgressEventArgs(int count, long position)
        {
            this.count = count;
            this.position = position;
        }

    }
}

#pragma warning restore 1591
