namespace Days.LrdGlobalDataName {
    /// <summary>
    /// プラグイン全体で共有するグローバルデータ
    /// </summary>
    public class LrdGlobalData {
        private static readonly LrdGlobalData instance = new LrdGlobalData();

        private LrdGlobalData() {
        }

        /// <summary>
        /// 共有インスタンスを取得する
        /// </summary>
        public static LrdGlobalData GetInstance() {
            return instance;
        }
    }
}
