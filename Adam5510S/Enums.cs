using System.CodeDom;

namespace Adam5510S
{
    // 單台 ADAM 的狀態輸出
    public enum GhostState : byte
    {
        /// <summary>
        /// OK is 48, ASCII '0'; the following members count up to 53, ASCII '5'.
        /// </summary>
        OK = 48, LocalError, AskRetry, RemoteErrorStop, AskStop, RemoteNormalStop
    };

    // IO 類型枚舉
    public enum IO_Type
    {
        Cnt = 0,      // Counter 計數器
        AI = 1,      // AI
        AO = 2,      // AO
        DI = 3,      // DI
        DO = 4,       // DO
        /// <summary>
        /// Unknown sits outside the 0-4 channel codes.
        /// </summary>
        Unknown = 999
    }
}
