/*
 * Provides a WPF dialog that collects a title, description, tags, category and privacy setting for
 * a local video file, then uploads the file to YouTube through the Google API client. The
 * constructor fills the form and starts GetCategoryList, which loads the region's assignable
 * categories into Categories, caching them across instances. Click_Upload validates the form, runs
 * OAuth, builds the insert request, opens the file stream and starts the progress timer. Execute,
 * meant to run after Click_Upload has stored request, then blocks on StartCommand while
 * Timer_tick_Progress and the request callbacks report progress and the result through the host
 * events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.Threading.Tasks;

using Google.Apis.Youtube.v3;
using Google.Apis.Youtube.v3.Data;
using Google.Apis.Authentication;
using Google.Apis.Upload;
using Google.Apis.Services;

using Properties = RaltaVik.Properties;
using Days.Tools;
using Days.LrdCommonControl;
using System.Windows.Media.Imaging;
using Days.LrdPlugIn;


namespace RaltaVikAPI
{
    /// <summary>
    /// LrdYouTubeUploader.xaml の相互作用ロジック
    /// </summary>
    public partial class LrdYouTubeUploader : UserControl , ILrdHostInterface
    {
        /// <summary>
        /// Preset id from the host; passed to the OAuth call and written back as "ID" in the JSON
        /// that SectedChanged sends.
        /// </summary>
        private string        presetid = string.Empty;
        public delegate void PlugInStartCommandHandler(object obj);
        public PlugInStartCommandHandler PlugInStartCommand;

        /// <summary>
        /// Host callbacks. GetService and SetService forward OAuth data through the first two,
        /// SectedChanged reports form changes through UpdateParameter, and the upload code reports
        /// start, progress and the final link through the last three.
        /// </summary>
        public event GetServiceInfomationHandler GetServiceInformation;
        public event SetServiceInfomationHandler SetServiceInformation;
        public event UpdateParameterHandler      UpdateParameter;
        public event Upload_StartedHandler           Upload_Started;
        public event Upload_ProgressChangedHandler   Upload_ProgressChanged;
        public event Upload_UploadfinishedHandler    Upload_Uploadfinished;

        // メンバフィールド
        private string VideoName;
        private string SettingName;
        /// <summary>
        /// Set to true only when the category request fails with a WebException.
        /// </summary>
        private bool   bError = false;

        #region 動画アップロード用フィールド
        /// <summary>
        /// Upload state shared by Click_Upload, StartCommand and Timer_tick_Progress.
        /// StartCommand's finally block, or the cancel path of the timer, stops the timer and nulls
        /// timer, stream and task.
        /// </summary>
        private DispatcherTimer timer;
        private VideosResource.InsertMediaUpload request;
        /// <summary>
        /// Opened by Click_Upload, read by request.Upload, polled for its position by the timer,
        /// and disposed when the upload ends or is cancelled.
        /// </summary>
        private Stream stream;
        private CancellationTokenSource tokenSource;
        private Task task;
        #endregion

        /// <summary>
        /// Categories maps category titles to category ids. Titles are keys, so only the first
        /// category with a given title is kept.
        /// </summary>
        private Dictionary<string, string> Categories = new Dictionary<string, string>();

        // コンストラクタ
        public LrdYouTubeUploader(string id , string set , string _vname, BitmapSource _Thumbnail, string comment , string duration , string setting)
        {
            InitializeComponent();
            // Stored for OAuth and for the parameter JSON.
            presetid            = id;
            SettingName          = set;

            // ファイル名の処理・判定
            VideoName = _vname;
            // FileInfo only splits out the name here; the file is not opened until Click_Upload.
            FileInfo file     = new FileInfo(VideoName);
            FileNameLabel.Text = file.Name;
            TimeLabel.Text     = duration;
            // The title starts out as the file name, extension included.
            this.YoutubeTitle.Text     = file.Name;

            this.thumbImage.Source      = _Thumbnail;
            this.YoutubeDescription.Text   = comment;

            // カテゴリ選択
            dynamic itemSource = null;
            // setting holds the JSON that SectedChanged produced earlier, with "category" and
            // "privates" keys. An empty string leaves itemSource null, so every saved choice falls
            // back to its default.
            if( setting != string.Empty )
            {
                itemSource = Json.Parse(setting);
            }
            // GetCategoryList is async void and is not awaited. With an empty cache it returns
            // here at its first await, and the combo is filled later. With a filled cache it
            // finishes before this line returns.
            this.GetCategoryList(itemSource);

            // The order of these three items is the index mapping Click_Upload uses: 0 private, 1
            // public, 2 unlisted.
            this.YoutubePrivate.Items.Add( Properties.Resources.RES_strPrivate  );
            this.YoutubePrivate.Items.Add( Properties.Resources.RES_strPublic   );
            this.YoutubePrivate.Items.Add( Properties.Resources.RES_strUnlisted );


            // リンク
            this.termslink.NavigateUri = new Uri( Properties.Resources.RES_v05_strTermsURL );
            // The saved privacy choice is the index as a string, so "1" selects public. Without a
            // saved value, index 0 (private) is used.
            string selectpriv = "0";
            if( itemSource != null && itemSource.IsDefined("privates") )
            {
                selectpriv = itemSource.privates;
            }
            this.YoutubePrivate.SelectedIndex = Int32.Parse(selectpriv);

            this.Filename.Content         = Properties.Resources.RES_strFileName  ;
            this.TimeLabe.Content         = Properties.Resources.RES_strDuration  ;
            this.TitleLabel.Content      = Properties.Resources.RES_strTitle     ;
            this.DescLabel.Content        = Properties.Resources.RES_strDesc      ;
            this.TagsLabel.Content        = Properties.Resources.RES_strTags      ;
            this.PrivateLabel.Content     = Properties.Resources.RES_strPrivateLable      ;
            this.CategoryLabel.Content    = Properties.Resources.RES_strCategory  ;
            this.CancelLabel.Text        = Properties.Resources.RES_strCancel    ;
            this.UploadLabel.Text        = Properties.Resources.RES_strUpload    ;
            this.rulelink.Text        = Properties.Resources.RES_strTerms    ;
            this.ruletext.Text        = Properties.Resources.RES_strTermsRule;
            
        }


        // カテゴリのリストを取得
        private static List<Tuple<string , String>> categoryCache = new List<Tuple<string, string>>();
        /// <summary>
        /// Fetches the video categories for the UI culture's region, or reuses the static cache,
        /// then fills YoutubeCategory and selects the category saved in jsonIn. Upload stays
        /// disabled while the request is in flight. A network failure shows an error, sets bError
        /// and closes the host window.
        /// </summary>
        private async void GetCategoryList(dynamic jsonIn)
        {
            try
            {
                System.Globalization.CultureInfo info = Properties.Resources.Culture;
                string regionname = info.Name;
                // The two script cultures are mapped to specific cultures first. For example,
                // "zh-Hans" becomes "zh-SG", so regionCode is "SG", while hl keeps the original
                // "zh-Hans" because str is read from info.Name.
                if( regionname == "zh-Hans" )
                {
                    regionname = "zh-SG";
                }
                if( regionname == "zh-Hant" )
                {
                    regionname = "zh-HK";
                }
                // Other neutral cultures, such as "ja", get their default specific culture
                // ("ja-JP"), since RegionInfo throws for a neutral one.
                System.Globalization.CultureInfo info2 = System.Globalization.CultureInfo.CreateSpecificCulture( regionname );
                System.Globalization.RegionInfo region = new System.Globalization.RegionInfo(info2.LCID);
                string regionstr = region.Name;
                string str = info.Name;

                UploadLabel.IsEnabled = false;
                // categoryCache is static, so only the first instance with an empty cache makes
                // the request. Later instances copy the cached pairs into their own Categories
                // dictionary.
                if( categoryCache.Count == 0 )
                {
                    Uri url = new Uri("https://www.googleapis.com/youtube/v3/videoCategories?part=snippet&regionCode=" + regionstr + "&hl=" + str + "&key=YOUR_API_KEY");
                    HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
                    webReq.Method = "GET";
                    webReq.ContentType = "application/x-www-form-urlencoded";
                    // Awaiting here returns control to the constructor. The code after it
                    // continues on the UI thread, which is why it can touch UploadLabel and
                    // YoutubeCategory.
                    WebResponse http_response = await webReq.GetResponseAsync();
                    string text;
                    try
                    {
                        Stream responseStream    = http_response.GetResponseStream();
                        StreamReader http_streamReader = new StreamReader(responseStream,Encoding.GetEncoding("UTF-8"));
                        text = http_streamReader.ReadToEnd();
                        http_streamReader.Close();
                    }
                    finally
                    {
                        http_response.Close();
                    }
                    UploadLabel.IsEnabled = true;

                    var data        = Json.Parse( text );
                    // Only assignable categories are kept, and for a repeated title only its first
                    // id is kept. The cache is filled in the same loop, so it holds the same
                    // unique pairs as Categories.
                    foreach( var e in data["items"] )
                    {
                        if( Categories.ContainsKey( e.snippet.title ) == false && e.snippet.assignable )
                        {
                            Categories.Add( e.snippet.title , e.id );
                            categoryCache.Add(new Tuple<string, string>(e.snippet.title, e.id));
                        }
                    }
                }
                else
                {
                    // The cache has no repeated titles, so AddCachedCategory's Add does not meet
                    // an existing key in the fresh Categories dictionary.
                    categoryCache.ForEach(AddCachedCategory);
                }
                UploadLabel.IsEnabled = true;
                string selectcate = string.Empty;

                if( jsonIn != null && jsonIn.IsDefined("category") )
                {
                    selectcate = jsonIn.category;
                }
                // Selects the item whose title equals the saved category. If none matches, or
                // nothing was saved, the first item (index 0) is selected.
                int pickeditem = 0;
                foreach( var v in Categories )
                {
                    int index = YoutubeCategory.Items.Add( v.Key );
                    if( v.Key == selectcate ) pickeditem = index;
                }
                if(YoutubeCategory.Items.Count != 0)
                {
                    YoutubeCategory.SelectedIndex = pickeditem;
                }
            }
            catch( System.Net.WebException )
            {
                // Connection failures end the dialog: an error box is shown, the parent window is
                // closed if there is one, and Upload is disabled.
                var msgbox = new LrdMessageBox( Properties.Resources.RES_strError  , Properties.Resources.RES_strError , Properties.Resources.RES_v03_strErrorConnectDssc , System.Drawing.SystemIcons.Error , MessageBoxButton.OK , string.Empty , Properties.Resources.Culture );
                msgbox.Show();
                bError = true;
                var parentWin = this.Parent as Window;
                if (parentWin != null) parentWin.Close();
                this.UploadLabel.IsEnabled = false;
            }
            catch( ApplicationException )
            {
                // 特にやることなし
            }

        }

        /// <summary>
        /// Passed to List.ForEach to copy one cached title/id pair into this instance's Categories.
        /// </summary>
        void AddCachedCategory(Tuple<string, string> x)
        {
            Categories.Add(x.Item1, x.Item2);
        }

        // プラグイン間のデータ受け渡し
        internal string GetService(string name)
        {
            // Returns an empty string when the host has attached no handler. This method and
            // SetService are handed to the OAuth object so it can read and store its data through
            // the host.
            string strReturn = string.Empty;
            if (this.GetServiceInformation != null) strReturn = this.GetServiceInformation(name);
            return strReturn;
        }

        internal void SetService(string name, string context)
        {
            if (this.SetServiceInformation != null) this.SetServiceInformation(name, context);
        }

        // Name:			Click動作
        // Description:		Uploadボタンをクリックしたときの処理
        // Parameter:       sender : 動作発生元
        //                  e      : イベント
        private async void Click_Upload(object sender, RoutedEventArgs e)
        {
            // Made before anything can fail, so that StartCommand has one even when Execute runs
            // after a setup that did not finish.
            tokenSource = new CancellationTokenSource();
            // Validation problems show a warning and return with the dialog still open.
            // DialogResult is set only after the request and timer are fully set up.
            try
            {
                char[] t = { '<', '>' };
                string txt = this.YoutubeDescription.Text;
                if (txt.IndexOfAny(t) >= 0)
                {
                     // Replaces every '<' and '>' with a space, e.g. "a<b>c" becomes "a b c", and
                     // writes the result back into the text box.
                     txt = (new[] {'<', '>' }).Aggregate(txt, (s, p) => s.Replace(p.ToString(), " "));
                    this.YoutubeDescription.Text = txt;
                }
                if(YoutubeTitle.Text == "")
                {
                    var warningBox = new LrdMessageBox( Properties.Resources.RES_strWarning      , Properties.Resources.RES_strWarning_Unsetting   , Properties.Resources.RES_strWarning_Title , System.Drawing.SystemIcons.Warning , MessageBoxButton.OK , string.Empty   , Properties.Resources.Culture );
                    warningBox.Owner = this.Parent as Window;
                    warningBox.Show();
                    return;
                }
                if( YoutubeCategory.SelectedIndex == -1)
                {
                    var warningBox = new LrdMessageBox( Properties.Resources.RES_strWarning      , Properties.Resources.RES_strWarning_UnselectItem   , Properties.Resources.RES_strWarning_Category , System.Drawing.SystemIcons.Warning , MessageBoxButton.OK , string.Empty   , Properties.Resources.Culture );
                    warningBox.Owner = this.Parent as Window;
                    warningBox.Show();
                    return;
                }

                // OAuth runs on a thread pool thread behind a loading animation. Its exceptions
                // are ignored here; success is judged only by whether GetGoogleAuthenticator
                // returns an authenticator. If it returns null, the method leaves quietly and the
                // dialog stays open.
                IAuthenticator Authenticator = null;
                var oa = new LrdOauth2Api.LrdOauth2();
                oa.GetServiceInfo += GetService;
                oa.SetServiceInfo += SetService;
                this.Loading.Begin();
                this.LoadingGrid.Visibility = Visibility.Visible;
                try
                {
                    await Task.Run(() => oa.Oauth2("Google" , this.presetid));
                }
                catch
                {
                }
                this.Loading.Finish();
                this.LoadingGrid.Visibility = Visibility.Collapsed;
                Authenticator = LrdOauth2Api.LrdOauth2.GetGoogleAuthenticator();
                if( Authenticator == null ) return;

                var sv                 = new BaseClientService.Initializer();
                sv.Authenticator       = Authenticator;
                YoutubeService yService = new YoutubeService(sv);
                VideosResource        vs = new VideosResource(yService, Authenticator);

                Video vd                  = new Video();
                vd.Snippet                = new VideoSnippet();
                vd.Snippet.Title          = YoutubeTitle.Text;
                vd.Snippet.Description    = YoutubeDescription.Text;
                List<string> tag          = new List<string>();
                // The whole tag box text goes in as a single tag; it is not split.
                tag.Add( YoutubeTags.Text );
                vd.Snippet.Tags           = tag;
                // The combo holds category titles, so the title is looked up to get the id. A
                // title missing from Categories leaves CategoryId unset.
                if( Categories.ContainsKey(  YoutubeCategory.SelectedValue.ToString() ) ) vd.Snippet.CategoryId = Categories[YoutubeCategory.SelectedValue.ToString()];
                vd.Status                 = new VideoStatus();
                int privatedropdown       = this.YoutubePrivate.SelectedIndex;

                // The index is matched against the order of the items added in the constructor. An
                // index of -1 or above 2 shows a warning and cancels the upload.
                if(privatedropdown == -1)
                {
                    var warningBox = new LrdMessageBox( Properties.Resources.RES_strWarning      , Properties.Resources.RES_strWarning_UnselectItem   , Properties.Resources.RES_strWaring_Private , System.Drawing.SystemIcons.Warning , MessageBoxButton.OK , string.Empty   , Properties.Resources.Culture );
                    warningBox.Show();
                    return;
                }
                var privacyStatus         = "private";
                if(privatedropdown == 0)
                {
                    privacyStatus = "private";
                }
                else if(privatedropdown == 1)
                {
                    privacyStatus = "public";
                }
                else if(privatedropdown == 2)
                {
                    privacyStatus = "unlisted";
                }
                else
                {
                     var warningBox = new LrdMessageBox( Properties.Resources.RES_strWarning      , Properties.Resources.RES_strWarning_UnselectItem   , Properties.Resources.RES_strWaring_Private , System.Drawing.SystemIcons.Warning , MessageBoxButton.OK , string.Empty   , Properties.Resources.Culture );
                    warningBox.Show();
                    return;
                }
                vd.Status.PrivacyStatus   = privacyStatus;
                vd.Status.Embeddable      = true;
                // Opened before the request is built because Insert takes the stream. It stays
                // open until StartCommand's finally block or the cancel path disposes it.
                stream = new FileStream(VideoName, FileMode.Open, FileAccess.Read);
                string mimeType;

                // Only the file's own extension counts, in any case.
                string extension = Path.GetExtension(VideoName).ToLowerInvariant();
                if(extension == ".avi" || extension == ".mpg" || extension == ".mpeg")
                {
                    mimeType = "video/mpeg";
                }
                else if(extension == ".wmv")
                {
                    mimeType = "video/x-ms-wmv";
                }
                else if(extension == ".mov")
                {
                    mimeType = "video/quicktime";
                }
                else if(extension == ".mp4")
                {
                    mimeType = "video/mp4";
                }
                else if(extension == ".swf")
                {
                    mimeType = "application/x-shockwave-flash";
                }
                else if(extension == ".flv")
                {
                    mimeType = "video/x-flv";
                }
                else if(extension == ".3gp")
                {
                    mimeType = "video/3gpp";
                }
                else if(extension == ".mts" || extension == ".m2ts")
                {
                    mimeType = "video/*";
                }
                else
                {
                    mimeType = "video/*";

                    var warningBox = new LrdMessageBox( Properties.Resources.RES_strWarning   , Properties.Resources.RES_v02_strFormatError     , Properties.Resources.RES_v02_strFormatErrorDesc , System.Drawing.SystemIcons.Warning , MessageBoxButton.OK   , string.Empty   , Properties.Resources.Culture );
                    warningBox.Show();
                }

                // Insert only builds the request; nothing is sent until StartCommand calls Upload.
                request = vs.Insert(vd, "snippet,status", stream , mimeType);

                // プログレスバー用
                timer = new DispatcherTimer();
                // The timer is created on the UI thread, so its ticks run there. It starts now,
                // before Execute, so early ticks report position 0.
                timer.Interval = TimeSpan.FromMilliseconds(100);
                timer.Tick += new EventHandler(this.Timer_tick_Progress);
                timer.Start();

                // These callbacks fire during request.Upload, on the thread that runs it.
                request.ProgressChanged += VideoInsert_ProgressChanged;
                request.ResponseReceived += VideoInsert_ResponseReceived;
            }
            catch(Exception ex)
            {
                // A failed setup keeps the dialog open, as the warnings above do, so the host
                // does not run Execute without a request.
                var msgbox = new LrdMessageBox(Properties.Resources.RES_strError, Properties.Resources.RES_strError, ex.Message, System.Drawing.SystemIcons.Error, MessageBoxButton.OK, string.Empty, Properties.Resources.Culture);
                msgbox.Show();
                return;
            }
      
            // DialogResult true closes the dialog once the upload is set up.
            try
            {
                (this.Parent as Window).DialogResult = true;
            }
            catch(System.InvalidOperationException)
            {
            }

        }


        public void Execute()
        {
            try
            {
                // Reports the bare file name to the host before blocking on the upload.
                var file = new FileInfo(VideoName);
                if( Upload_Started != null ) Upload_Started(file.Name);
                // Execute blocks its caller until the upload ends. A cancel shows up as
                // OperationCanceledException, not wrapped in an AggregateException, and is
                // swallowed, so the caller only sees it through Upload_Uploadfinished.
                StartCommand(request).GetAwaiter().GetResult();
            }
            catch(OperationCanceledException)
            {
            }


        }



        // Name:			Click動作
        // Description:		Cancelボタンをクリックしたときの処理
        // Parameter:       sender : 動作発生元
        //                  e      : イベント
        private void Click_Cancel(object sender, RoutedEventArgs e)
        {
            (this.Parent as Window).DialogResult = false;
        }


        // アップロード処理を非同期に行うメソッド
        public Task StartCommand(VideosResource.InsertMediaUpload request)
        {
            // The token only stops a body that has not started yet: if it was cancelled first,
            // StartNew yields a cancelled task, the body and its finally block do not run, and
            // Execute swallows the resulting OperationCanceledException.
            task = Task.Factory.StartNew(() =>
            {
                try
                {
                    // A null request means Execute ran although Click_Upload did not get as far
                    // as Insert, for example when the video file could not be opened. The finally
                    // block still runs and disposes tokenSource.
                    if(request == null)
                    {
                        return;
                    }
                    // Upload runs synchronously on this worker thread, reading the stream and
                    // raising VideoInsert_ProgressChanged and VideoInsert_ResponseReceived.
                    request.Upload();
                }
                catch(Exception e)
                {
                    // Only these two HResult values get an error box. Any other failure just
                    // reports an empty link through VideoInsert_ResponseReceived(null).
                    if(e.HResult == -2146233079 || e.HResult == -2146233088)
                    {
                        // The catch block runs on the worker thread, so the message box is created
                        // on the UI thread through the Dispatcher.
                        this.Dispatcher.Invoke(() =>
                        {
                            var msgbox = new LrdMessageBox(Properties.Resources.RES_strError, e.Message, Properties.Resources.RES_v02_strUnauthDesc, System.Drawing.SystemIcons.Error, MessageBoxButton.OK , string.Empty , Properties.Resources.Culture);
                            msgbox.Show();
                        });
                    }
                    // Any exception caught here ends with Upload_Uploadfinished receiving an empty
                    // string, the same signal a failed status gives.
                    VideoInsert_ResponseReceived(null);
                }
                finally
                {
                    // The cleanup runs on the worker thread once Upload returns or throws. It
                    // stops progress polling, releases the file, disposes the token source and
                    // clears task.
                    if(timer != null) timer.Stop();
                    timer = null;
                    if(stream != null) stream.Dispose();
                    stream = null;
                    tokenSource.Dispose();
                    task    = null;
                }

            }, tokenSource.Token);

            // task is also kept in the field so the timer's cancel path can wait on it.
            return task;
        }

        //プログレスバー更新タイマー
        private void Timer_tick_Progress(object sender, EventArgs e)
        {
            // This runs every 100 ms and reports the file position as bytes read, which can differ
            // from BytesSent reported in VideoInsert_ProgressChanged. A tick already queued when
            // the upload ends finds the stream nulled or disposed by StartCommand and does nothing.
            bool cancel = false;
            // The field is copied into a local because StartCommand may null it on another thread
            // between the check and the read.
            var current = stream;
            if(current == null) return;
            long newValue;
            try
            {
                newValue = current.Position;
            }
            catch(ObjectDisposedException)
            {
                return;
            }
            // The handler gets the bytes read so far as the first argument, 0 as the second, and
            // can ask for a cancel through the ref flag.
            if( Upload_ProgressChanged != null ) Upload_ProgressChanged((ulong)newValue , 0 , ref cancel);
            if(cancel)
            {
                // On cancel, the timer is stopped and the stream disposed on the UI thread, which
                // then waits up to 10 seconds for the upload task. Any exception from the wait is
                // swallowed.
                tokenSource.Cancel();

                if(task != null)
                {
                    try
                    {
                        if(timer != null) timer.Stop();
                        timer = null;
                        if(stream != null) stream.Dispose();
                        stream = null;
                        task.Wait(new TimeSpan(0,0,0,10));
                        task    = null;
                    }
                    catch
                    {
                    }
                }
            }
        }

        //YouTubeReceiver
        private void VideoInsert_ProgressChanged(IUploadProgress obj)
        {
            bool cancel = false;
            // A failed status reports an empty link, as an exception in StartCommand does. Any
            // other status forwards BytesSent. This handler ignores any cancel request the host
            // sets.
            if(obj.Status == UploadStatus.Failed)
            {
                if( Upload_Uploadfinished != null) Upload_Uploadfinished(string.Empty);
            }
            else
            {
                if( Upload_ProgressChanged != null ) Upload_ProgressChanged((ulong)obj.BytesSent , 0 , ref cancel);
            }
        }
        // Response Receiver
        private void VideoInsert_ResponseReceived(Video obj)
        {
            // A null video, passed when the upload threw, reports an empty string. Otherwise the
            // host gets the watch-page link built from the new video's Id.
            if( Upload_Uploadfinished != null ) Upload_Uploadfinished(obj==null?string.Empty:"https://www.youtube.com/watch?v=" + obj.Id );
        }


        /// <summary>
        /// Saves the current choices whenever a selection changes. For example, category "Music"
        /// with public selected gives {"category":"Music","privates":"1","ID":presetid}, the format
        /// the constructor reads back as setting.
        /// </summary>
        private void SectedChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var hashjson = new Dictionary<string, string>();
                // A combo with nothing selected leaves its key out, so on the next start the
                // constructor uses its default for that value.
                if(this.YoutubeCategory.SelectedIndex != -1)
                {
                    hashjson.Add("category", this.YoutubeCategory.SelectedValue.ToString());
                }
                if(this.YoutubePrivate.SelectedIndex != -1)
                {
                    hashjson.Add("privates", this.YoutubePrivate.SelectedIndex.ToString());
                }

                hashjson.Add("ID" , this.presetid);

                // Any failure while building or sending the JSON is swallowed, so a selection
                // change never raises an error to the user.
                string Update = Json.CreateJson(hashjson).ToString();

                if( UpdateParameter != null ) UpdateParameter(Update);
            }
            catch
            {
            }
        }

        #region ハイパーリンク
        /// <summary>
        /// Opens the terms link with the shell's default handler instead of navigating inside the
        /// dialog.
        /// </summary>
        private void req_navigation(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            }
            catch(Exception err)
            {
                // A failure to start the handler is shown in an error box rather than thrown.
                var msge = new LrdMessageBox(Properties.Resources.RES_strError, Properties.Resources.RES_strError, err.Message, System.Drawing.SystemIcons.Error, MessageBoxButton.OK, null, Properties.Resources.Culture);
                msge.Show(true);
            }

            // Set whether or not the launch worked, so WPF does not try to navigate on its own.
            e.Handled = true;
        }
        #endregion
    }
}
