namespace CommonClass
{
    /// <summary>
    /// 処理結果コード（0は正常終了）
    /// </summary>
    public static class CEF
    {
        public const int NoFileError = 1;
        public const int Msg_FailSearch = 2;
    }

    // FmIPcalc.cs names these with using static; they have no members.
    public static class CommonMethods { }
    public static class DtFormat { }
    public static class FormControlMethods { }
}
