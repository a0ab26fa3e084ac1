using System.ComponentModel;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 监视程序 网络套接字 详情
    /// </summary>
    public class ClientSocketDetail
    {
        /// <summary>
        /// 最后发出的 包 的流水号
        /// </summary>
        [Description("最后发出的 包 的流水号")]
        public int LastSentPackageSerialNumber { get; set; }


        /// <summary>
        /// 最后收到的 应答包 的流水号
        /// </summary>
        [Description("最后收到的 应答包 的流水号")]
        public int LastReceivedAckToStaffPackageSerialNumber { get; set; }


        /// <summary>
        /// 最后收到的 包 的流水号
        /// </summary>
        [Description("最后收到的 包 的流水号")]
        public int LastReceivedPackageSerialNumber { get; set; }


        /// <summary>
        /// 最后发出的 应答包 的流水号
        /// </summary>
        [Description("最后发出的 应答包 的流水号")]
        public int LastSentAckToServerPackageSerialNumber { get; set; }


        /// <summary>
        /// 最后一个收到的 包
        /// </summary>
        [Description("最后一个收到的 包")]
        public string LastReceivedSocketPackage { get; set; }


        /// <summary>
        /// 最后一个收到的 应答包
        /// </summary>
        [Description("最后一个收到的 应答包")]
        public string LastReceivedAckToStaffPackage { get; set; }


        /// <summary>
        /// 最后一个发出的 包
        /// </summary>
        [Description("最后一个发出的 包")]
        public string LastSentSocketPackage { get; set; }


        /// <summary>
        /// 最后一个发出的 应答包
        /// </summary>
        [Description("最后一个发出的 应答包")]
        public string LastSentAckToServerPackage { get; set; }


        /// <summary>
        /// 接收待处理 包 数量
        /// </summary>
        [Description("接收待处理 包 数量")]
        public int ReceivedMessageQueueCount { get; set; }


        /// <summary>
        /// 待发送 包 数量
        /// </summary>
        [Description("待发送 包 数量")]
        public int SendingMessageQueueCount { get; set; }


        /// <summary>
        /// 待发送 应答包 数量
        /// </summary>
        [Description("待发送 应答包 数量")]
        public int SendingAckMessageQueueCount { get; set; }


        /// <summary>
        /// 接收待处理 应答包 数量
        /// </summary>
        [Description("接收待处理 应答包 数量")]
        public int ReceivedAckMessageQueueCount { get; set; }
    }
}
