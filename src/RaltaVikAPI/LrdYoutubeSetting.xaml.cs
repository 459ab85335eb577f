//------------------------------------------------------------------------------
//      This program is Plug-In for photograph management.
//      This is a setting screen of YouTube.
//------------------------------------------------------------------------------
using System.Windows;
using System.Windows.Controls;

using System.Collections.Generic;
using Days.Tools;
using Days.LrdPlugIn;
using Days.LrdGlobalDataName;

namespace RaltaVikAPI
{
    /// <summary>
    /// LrdYoutubeSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class LrdYoutubeSetting : UserControl
    {
        // 登録/修正/削除ハンドラ
        public event UpdateParameterHandler UpdateParameter = null;

        // グローバルデータ
        private LrdGlobalData GD = LrdGlobalData.GetInstance();

        // 更新元のJSON
        private string orig = string.Empty;

        /// <summary>
        /// Keeps the given JSON as the base for later updates. InitializeComponent must run before
        /// Initialize, because Initialize writes into the controls that it creates.
        /// </summary>
        public LrdYoutubeSetting(string json)
        {
            InitializeComponent();
            Initialize(json);
        }

        /// <summary>
        /// Only keys present in the JSON change a control. A missing DisplayName, bComment or
        /// UserID leaves that control as it is.
        /// </summary>
        private void Initialize(string jsonString)
        {
            // 更新元のJSONを格納しておく
            orig = jsonString;

            // 表示名
            dynamic obj = Json.Parse(jsonString);
            if (obj.IsDefined("DisplayName"))
            {
                textDisplayName.Text = obj.DisplayName;
            }

            // コメントの有り無し
            if (obj.IsDefined("bComment"))
            {
                // The comparison ignores case, so "true", "True" and "TRUE" all check the box. Any
                // other value, including "false" or an empty string, unchecks it.
                ckComment.IsChecked = (string.Compare(obj.bComment, "true", true) == 0);
            }

            // 認証ユーザーID
            if (obj.IsDefined("UserID"))
            {
                UserID.Text = obj.UserID;
            }

            // 多言語化リソース
            ServiceNameLabel.Content = RaltaVik.Properties.Resources.RES_SETTING_SNSALBUM_strYouTube;
            // The label texts come from the localized resources, so they follow the resource
            // culture and not the JSON.
            labelDisplayName.Content = RaltaVik.Properties.Resources.RES_SETTING_SNSALBUM_YOUTUBE_strDisplayName;
            ckComment.Content = RaltaVik.Properties.Resources.RES_SETTING_SNSALBUM_YOUTUBE_strUpLoad;
            UserIDLabel.Content = RaltaVik.Properties.Resources.RES_strUserAccount;
        }

        /// <summary>
        ///     DisplayNameを取得します。
        /// </summary>
        /// <returns>DisplayName</returns>
        public string GetDisplayName()
        {
            // Returns the text as it is now in the box, which may differ from the DisplayName in
            // the original JSON.
            return textDisplayName.Text;
        }

        /// <summary>
        ///     テキストボックスのテキストが変更された際の処理です。
        /// </summary>
        /// <param name="sender">
        ///     イベントソース。
        /// </param>
        /// <param name="e">
        ///     イベントデータ。
        /// </param>
        private void TexBox_LostFcus_DisplayName(object sender, RoutedEventArgs e)
        {
            // 登録/修正/削除パラメータを作成して渡す
            MakeParameter();          
        }

        /// <summary>
        ///     アップロードチェックボックスが true になった際の処理です。
        /// </summary>
        /// <param name="sender">
        ///     イベントソース。
        /// </param>
        /// <param name="e">
        ///     イベントデータ。
        /// </param>
        private void Button_Checked_UpLoad(object sender, RoutedEventArgs e)
        {
            // 登録/修正/削除パラメータを作成して渡す
            MakeParameter();                
        }

        /// <summary>
        ///     アップロードチェックボックスが false になった際の処理です。
        /// </summary>
        /// <param name="sender">
        ///     イベントソース。
        /// </param>
        /// <param name="e">
        ///     イベントデータ。
        /// </param>
        private void Button_Unchecked_UpLoad(object sender, RoutedEventArgs e)
        {
            // 登録/修正/削除パラメータを作成して渡す
            MakeParameter();                
        }

        /// <summary>
        /// 登録/修正/削除パラメータを作成します。
        /// </summary>
        private void MakeParameter()
        {
            // 更新元のJSON文字列
            dynamic obj = Json.Parse(orig);

            // リターンデータ用の辞書
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // 更新元の名前をセット
            if (obj.IsDefined("Name")) 
            {
                // Name and ID are copied unchanged from the original JSON. If either key is
                // missing it is left out of the result rather than sent as empty.
                ret.Add("Name", obj.Name);
            }

            // 更新元のIDをセット
            if(obj.IsDefined("ID"))
            {
                ret.Add("ID", obj.ID);
            }
        
            // 表示名、コメントの有り無し、Context（空）をセット
            ret.Add("DisplayName", textDisplayName.Text);
            // IsChecked is a bool?, so true becomes "True" and false becomes "False". Initialize
            // reads this back case-insensitively, so the value round-trips.
            ret.Add("bComment", ckComment.IsChecked.ToString());
            // Context is always sent as an empty string.
            ret.Add("Context", string.Empty);

            // ハンドラを呼んで終了
            string commit = Json.CreateJson(ret).ToString() ;
            // Every lost focus or checkbox change sends a full snapshot of the settings. If
            // nothing has subscribed, the JSON that was built is thrown away.
            if (UpdateParameter != null)
                UpdateParameter(commit);
        }
    }
}
