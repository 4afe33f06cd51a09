namespace CommonClasses.DataClasses
{
    /// <summary>
    /// Mx2通信タイプを定義します。
    /// </summary>
    public enum TYPE
    {
        /// <summary>
        /// 送信
        /// </summary>
        SEND = 0,

        /// <summary>
        /// 受信
        /// </summary>
        RECEIVE = 1
    };

    /// <summary>
    /// 通信プロトコルを定義します。
    /// </summary>
    public enum PROTOCOL
    {
        /// <summary>
        /// USER
        /// </summary>
        USER = 0x00,

        /// <summary>
        /// モドバス
        /// </summary>
        MODBUS = 0x01,
    };

    /// <summary>
    /// データ確認
    /// </summary>
    public enum D2STATUS
    {
        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS = 0,

        /// <summary>
        /// 失敗
        /// </summary>
        ERROR = 1,

        /// <summary>
        /// なし
        /// </summary>
        NONE = 2,
    }

    /// <summary>
    /// 接続タイプを定義します。
    /// </summary>
    public enum CONNECTKIND
    {
        /// <summary>
        /// シリアル
        /// </summary>
        SERIAL = 0,

        /// <summary>
        /// ETHERNET
        /// </summary>
        ETHERNET = 1
    }

    /// <summary>
    /// Explicit values fix the numeric codes, with OK as 0x00 and NG as 0x01.
    /// </summary>
    public enum VERIFYRESULT
    {
        /// <summary>
        /// OK
        /// </summary>
        OK = 0x00,
        /// <summary>
        /// NG
        /// </summary>
        NG = 0x01
    }

    /// <summary>
    /// Holds one verification outcome. Result is a string rather than a VERIFYRESULT, and in a
    /// default instance both strings and verifyData are null.
    /// </summary>
    public struct VerifyResultData
    {
        public string s1Kind;
        public byte[] verifyData;
        public string result;
    }
}
