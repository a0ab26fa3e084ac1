/*
 * Event payload listing the codons that failed during initialization. Success is computed from
 * that list each time and is not stored.
 */
namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 初始化完成事件参数
    /// </summary>
    public class InitializeCompleteEventArgs
    {
        private InitializeCodonCollection faildCodon;

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success
        {
            get
            {
                // A null list counts the same as an empty one, so constructing with null reports
                // success. A single entry is enough to make Success false.
                if (this.faildCodon == null || this.faildCodon.Count==0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 初始化失败的 Codon 
        /// </summary>
        public InitializeCodonCollection FaildCodon
        {
            get
            {
                return this.faildCodon;
            }
            set
            {
                this.faildCodon = value;
            }
        }

        public InitializeCompleteEventArgs(InitializeCodonCollection faildCodon)
        {
            this.faildCodon = faildCodon;
        }
    }
}
