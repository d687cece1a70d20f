/*
 * Shared enum types and integer status codes for requests, display and login. MonitorDataType
 * numbers its parts from 1, so default(MonitorDataType), which is 0, names no part. The other
 * enums start at their first member, which is therefore their default value.
 */
namespace BMS.Common
{
    /// <summary>
    /// 枚举
    /// </summary>
    public static class EnumObj
    {
        /// <summary>指令类型：监控轮询或手动操作</summary>
        public enum CmdType { Monitoring, Manual }

        /// <summary>请求状态</summary>
        public enum RequestResult { None, Reqesting, Success, Fail, TimeOut }

        public enum WriteOrRead { Read, Write }

        public enum Cmd { Cmd_Monitor }

        /// <summary>等待框图标</summary>
        public enum ImgType { no, Loading, Ok, Warning }

        public enum HandshakeStatus { None, Pass }

        /// <summary>监控报文的三部分，成员数即部分数</summary>
        public enum MonitorDataType { Part1_128_249 = 1, Part2_256_375 = 2, Part3_250_255 = 3 }

        public enum ListViewDataType { RealTime, Store }

        /// <summary>鼠标拉动窗体的方向</summary>
        public enum MouseDirection { None, Herizontal, Vertical, H_and_V }

        public enum UserType { None, SuperAdmin, Customer }
    }

    /// <summary>
    /// 通讯状态，数值即 UpdateCommunicationStatus 的类型码（-1 初始化，0 正常，1 超时）
    /// </summary>
    public static class CommunicationStatus
    {
        /// <summary>
        /// None is -2, below Init, so a status that was never set can be told apart from a link
        /// that is initialising.
        /// </summary>
        public const int None = -2;
        public const int Init = -1;
        public const int Normal = 0;
        public const int Timeout = 1;
    }
}
