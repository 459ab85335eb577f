using System.Collections.Generic;

namespace Days.LrdPlugIn {
    /// <summary>
    /// 多重ファイルコピー　IF
    /// </summary>
    public interface ILrdMediaCopyMulti {

        /// <summary>
        /// 多重ファイルコピー
        /// </summary>
        /// <param name="srcUri">進捗ダイアログ表示用のURI</param>
        /// <param name="srcRoot">コピー元ファイル</param>
        /// <param name="destUri">コピー先ファイル</param>
        /// <param name="name">保存ファイル名</param>
        /// <param name="reuslt">保存したURIリスト（戻り値）</param>
        /// <returns></returns>
        bool LrdMediaCopy( string srcUri, string srcRoot, string destUri, string name, out List<string> reuslt);

    }
}
