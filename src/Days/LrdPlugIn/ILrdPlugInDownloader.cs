using System;

namespace Days.LrdPlugIn {
    /// <summary>
    /// ダウンローダ　IF
    /// </summary>
    public interface ILrdPlugInDownloader {

        /// <summary>
        /// 起動
        /// </summary>
        /// <returns></returns>
        bool Entry();

        /// <summary>
        /// ファイル情報を取得する
        /// </summary>
        /// <returns></returns>
        bool retrieveAllFiles();

        /// <summary>
        /// マルチメディアファイルを取得する
        /// </summary>
        /// <param name="download_folder"></param>
        /// <returns></returns>
        bool GetMultimediaFile(String download_folder);

        /// <summary>
        /// 保存先ファイルを取得する
        /// </summary>
        /// <returns></returns>
        String GetDestinationFolder();

    }
}
