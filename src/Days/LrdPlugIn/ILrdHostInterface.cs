namespace Days.LrdPlugIn {
    /// <summary>
    /// ホストへサービス情報を問い合わせる　イベント委譲
    /// </summary>
    /// <param name="name">サービス名</param>
    /// <returns>サービス固有情報（JSON）</returns>
    public delegate string GetServiceInfomationHandler(string name);

    /// <summary>
    /// ホストへサービス情報を渡す　イベント委譲
    /// </summary>
    /// <param name="name">サービス名</param>
    /// <param name="context">サービス固有情報（JSON）</param>
    public delegate void SetServiceInfomationHandler(string name, string context);

    /// <summary>
    /// ホスト連携　IF
    /// </summary>
    public interface ILrdHostInterface {

        /// <summary>
        /// パラメータ更新　イベントハンドラ
        /// </summary>
        event UpdateParameterHandler UpdateParameter;

        /// <summary>
        /// サービス情報取得　イベントハンドラ
        /// </summary>
        event GetServiceInfomationHandler GetServiceInformation;

        /// <summary>
        /// サービス情報設定　イベントハンドラ
        /// </summary>
        event SetServiceInfomationHandler SetServiceInformation;
    }
}
