using System;
using System.Globalization;
using System.Windows.Media.Imaging;


namespace Days.LrdPlugIn {
    /// <summary>
    /// アップローダ　イベント委譲　アップロード状況
    /// </summary>
    /// <param name="bytesent">送信サイズ</param>
    /// <param name="bytotal">ファイル合計サイズ</param>
    /// <param name="bCancel">キャンセルフラグ</param>
    public delegate void Upload_ProgressChangedHandler( ulong bytesent, ulong bytotal, ref bool bCancel);

    /// <summary>
    /// アップローダ　イベント委譲　アップロード完了
    /// </summary>
    /// <param name="context">アプローダ固有情報</param>
    public delegate void Upload_UploadfinishedHandler( string context);

    /// <summary>
    /// アップローダ　イベント委譲　アップロード開始
    /// </summary>
    /// <param name="name">アップロード項目名</param>
    public delegate void Upload_StartedHandler(string name);

    /// <summary>
    /// アップローダ　イベント委譲　アップロード項目移動
    /// </summary>
    /// <param name="uri">URI</param>
    public delegate void Upload_SelectedItemHander(string uri);

    /// <summary>
    /// プラグインアップローダパラメータアップデート　イベント委譲
    /// </summary>
    /// <param name="json">サービス固有の更新データ</param>
    public delegate void UpdateParameterHandler( string json);

    /// <summary>
    /// アップローダ　IF
    /// </summary>
    public interface ILrdPlugInUploader {

        /// <summary>
        /// パラメータ更新　イベントハンドラ
        /// </summary>
        event UpdateParameterHandler UpdateParameter;

        /// <summary>
        /// Upload開始　イベントハンドラ
        /// </summary>
        event Upload_StartedHandler Upload_Started;

        /// <summary>
        /// Upload状態　イベントハンドラ
        /// </summary>
        event Upload_ProgressChangedHandler Upload_ProgressChanged ;

        /// <summary>
        /// Upload終了　イベントハンドラ
        /// </summary>
        event Upload_UploadfinishedHandler Upload_Uploadfinished;

        /// <summary>
        /// Upload項目変更　イベントハンドラ
        /// </summary>
        event Upload_SelectedItemHander Upload_SelectedItem;

        /// <summary>
        /// Upload開始
        /// </summary>
        /// <param name="name">アカウント名</param>
        /// <param name="culture">カルチャー</param>
        /// <returns></returns>
        bool Entry( string name, CultureInfo culture);

        /// <summary>
        /// Chromeブラウザを表示する
        /// </summary>
        /// <param name="json">Chromeブラウザに表示するJSON</param>
        /// <returns></returns>
        Object GetControl( string json);

        /// <summary>
        /// Upload画面を表示する
        /// </summary>
        /// <param name="json">JSON</param>
        /// <returns></returns>
        Object GetSettingControl( string json);

        /// <summary>
        /// サービス名取得
        /// </summary>
        /// <returns>サーバ名</returns>
        string GetServiceName();

        /// <summary>
        /// ユーザID取得
        /// </summary>
        /// <returns>ユーザID</returns>
        string GetUserID();

        /// <summary>
        /// ファイル名の設定
        /// </summary>
        /// <param name="videoName">ファイル名</param>
        /// <returns></returns>
        bool SetUploadFileName( object videoName);

        /// <summary>
        /// サムネイル設定
        /// </summary>
        /// <param name="Bitmap">BitmapSource</param>
        /// <returns></returns>
        bool SetThumbnail( BitmapSource Bitmap);

        /// <summary>
        /// タイトル設定
        /// </summary>
        /// <param name="com">タイトル</param>
        /// <returns></returns>
        bool SetComment( string com);

        /// <summary>
        /// デュレーション設定
        /// </summary>
        /// <param name="duration">デュレーション</param>
        /// <returns></returns>
        bool SetDuration(string duration);

        /// <summary>
        /// 実行
        /// </summary>
        void Execute();
    }

}
