using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 服务端状态检查 - 站点
    /// </summary>
    public class ServerStatusDetail_Site
    {
        /// <summary>
        /// 站点编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 正在维护的会话上下文数量
        /// </summary>
        [System.ComponentModel.Description("正在维护的会话上下文数量")]
        public int SessionContextListCount { get; set; }
        /// <summary>
        /// 正在维护的访客上下文数量
        /// </summary>
        [System.ComponentModel.Description("正在维护的访客上下文数量")]
        public int CustomerContextListCount { get; set; }
        /// <summary>
        /// 接收待处理的基础 Socket 消息，已经被放入工厂还没有处理的消息
        /// </summary>
        [System.ComponentModel.Description("接收待处理的基础 Socket 消息，已经被放入工厂还没有处理的消息")]
        public int SocketMessageReceiverFactoryMessageQueueCount { get; set; }
        /// <summary>
        ///  接收待处理客服消息（通过Socket 或 Http发送的），已经被放入工厂还没有处理的消息
        /// </summary>
        [System.ComponentModel.Description("接收待处理客服消息（通过Socket 或 Http发送的），已经被放入工厂还没有处理的消息")]
        public int StaffSessionMessageReceiverFactoryMessageQueueCount { get; set; }
        /// <summary>
        /// 消息接收数据统计
        /// </summary>
        [System.ComponentModel.Description("消息接收数据统计")]
        public List<MessageReceiverAnalysis> MessageReceiverAnalysis { get; set; }
        /// <summary>
        /// 当前在线的客服
        /// </summary>
        [System.ComponentModel.Description("当前在线的客服")]
        public List<ServerStatusDetail_Site_Staff> StaffList { get; set; } = new List<ServerStatusDetail_Site_Staff>();
        
        
        /// <summary>
        /// 当前在线的客服数量
        /// </summary>
        public int StaffCount 
        { 
            // StaffCount has a getter only, so it is computed on every read from StaffList rather
            // than stored. Json.NET still writes it out when serializing, but a value sent in for
            // it is ignored on read, because there is no setter to assign.
            get {
                // StaffList starts as an empty list, but the setter is public and a deserialized
                // payload carrying "StaffList": null replaces that list with null. This guard
                // keeps the count readable in that case instead of throwing
                // NullReferenceException.
                if (StaffList == null)
                {
                    // A null list and an empty list both report zero online staff here, so a
                    // caller cannot tell from StaffCount alone whether the list was absent or just
                    // empty.
                    return 0;
                }
                // The count follows whatever StaffList holds at the moment of reading, including
                // any entries whose Online flag is false; no filtering by status is done. For
                // example, a list of three staff with one offline still reports 3.
                return StaffList.Count;

            } 
        }

    }
    /// <summary>
    /// 服务端状态检查 - 站点下的客服
    /// </summary>
    public class ServerStatusDetail_Site_Staff
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 客服账号
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 客服昵称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否在线
        /// </summary>
        public bool Online { get; set; }
        /// <summary>
        /// 客服状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        [System.ComponentModel.Description("登录时间")]
        public DateTime? LoginTime { get; set; }
        /// <summary>
        /// 最后心跳时间
        /// </summary>
        [System.ComponentModel.Description("最后心跳时间")]
        public DateTime? LastHeartbeatTime { get; set; }


        /// <summary>
        /// 服务端该客服的 Socket 报文信息
        /// </summary>
        [System.ComponentModel.Description("服务端该客服的 Socket 报文信息")]
        public SocketStaffSocketDetail StaffSocketDetail { get; set; }
        /// <summary>
        /// 客服端 Socket 报文信息
        /// </summary>
        [System.ComponentModel.Description("客服端 Socket 报文信息")]
        public ClientSocketDetail ClientSocketDetail { get; set; }
    }
    /// <summary>
    /// 服务端状态检查 - 服务端该客服的 Socket 报文信息
    /// </summary>
    public class SocketStaffSocketDetail
    {
        /// <summary>
        /// 掉线中
        /// </summary>
        [System.ComponentModel.Description("掉线中")]
        public bool Breaking { get; set; }

        /// <summary>
        /// 最后下发的 包 的流水号
        /// </summary>
        [System.ComponentModel.Description("最后下发的 包 的流水号")]
        public int LastSentPackageSerialNumber { get; set; }
        /// <summary>
        /// 最后收到的 应答包 的流水号
        /// </summary>
        [System.ComponentModel.Description("最后收到的 应答包 的流水号")]
        public int LastReceivedAckToServerPackageSerialNumber { get; set; }
        /// <summary>
        /// 最后收到的 包 的流水号
        /// </summary>
        [System.ComponentModel.Description("最后收到的 包 的流水号")]
        public int LastReceivedPackageSerialNumber { get; set; }
        /// <summary>
        /// 最后下发的 应答包 的流水号
        /// </summary>
        [System.ComponentModel.Description("最后下发的 应答包 的流水号")]
        public int LastSentAckToStaffPackageSerialNumber { get; set; }


        /// <summary>
        /// 最后一个收到的 包
        /// </summary>
        [System.ComponentModel.Description("最后一个收到的 包")]
        public string LastReceivedSocketPackage { get; set; }
        /// <summary>
        /// 最后一个收到的 应答包
        /// </summary>
        [System.ComponentModel.Description("最后一个收到的 应答包")]
        public string LastReceivedAckToServerPackage { get; set; }
        /// <summary>
        /// 最后一个发出去的 包
        /// </summary>
        [System.ComponentModel.Description("最后一个发出去的 包")]
        public string LastSentSocketPackage { get; set; }
        /// <summary>
        /// 最后一个发出去的 应答包
        /// </summary>
        [System.ComponentModel.Description("最后一个发出去的 应答包")]
        public string LastSentAckToStaffPackage { get; set; }

        /// <summary>
        /// 待发送 包 数量
        /// </summary>
        [System.ComponentModel.Description("待发送 包 数量")]
        public int SendingMessageQueueCount { get; set; }
        /// <summary>
        /// 待发送 应答包 数量
        /// </summary>
        [System.ComponentModel.Description("待发送 应答包 数量")]
        public int SendingAckMessageQueue { get; set; }
        /// <summary>
        /// 接收待处理 应答包 数量
        /// </summary>
        [System.ComponentModel.Description("接收待处理 应答包 数量")]
        public int ReceivedAckMessageQueue { get; set; }
    }
}
