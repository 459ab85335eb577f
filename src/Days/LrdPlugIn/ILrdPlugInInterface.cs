using System.Windows.Media;

namespace Days.LrdPlugIn {
    /// <summary>
    /// Plug-in登録用　IF
    /// </summary>
    public interface ILrdPlugInInterface {

        /// <summary>
        /// 有効なPlug-inを取得する
        /// </summary>
        /// <returns></returns>
        string GetValidPlugIn();

        /// <summary>
        /// Plug-in名を取得する
        /// </summary>
        /// <returns></returns>
        string GetPlugInName();

        /// <summary>
        /// Plug-in名称一致検査
        /// </summary>
        /// <returns></returns>
        string GetPlugInMatchedName();

        /// <summary>
        /// プラグインの種類を取得する
        /// </summary>
        /// <returns>1:アップローダ、2.ダウンローダ</returns>
        int GetPlugInType();

        /// <summary>
        /// プラグインの説明を取得する
        /// </summary>
        /// <returns></returns>
        string GetPlugInDescription();

        /// <summary>
        /// アイコンを取得する
        /// </summary>
        /// <returns>画像</returns>
        ImageSource GetPlugInIconSource();

        /// <summary>
        /// Vender名を取得する
        /// </summary>
        /// <returns></returns>
        string GetPlugInVenderName();

        /// <summary>
        /// プラグインのVersin情報を取得する
        /// </summary>
        /// <returns></returns>
        string GetPlugInVersionInfo();

        /// <summary>
        /// プラグインの能力を取得する
        /// </summary>
        /// <returns>能力</returns>
        long GetCapabilities();

    }

}
