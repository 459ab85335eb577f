/*
 * A plugin that lets a host upload a video to YouTube, acting as a go-between for the host and an
 * uploader control. The host first calls Entry and the setters, which store the preset, file name,
 * thumbnail, comment and duration in fields. GetControl then builds the uploader from those fields
 * and wires its events to relay methods here, which raise this class's own events for the host.
 * Execute works only after GetControl. GetSettingControl runs an OAuth2 sign-in first, and service
 * data passing through GetService or SetService sets UserID from any "email" field.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

using System.Windows.Threading;
using Microsoft.Win32;

using System.Globalization;

using Days.Tools;
using Days.LrdPlugIn;

using RaltaVik.Properties;

namespace RaltaVikAPI
{
    public class LrdYouTube : UserControl, ILrdPlugInInterface, ILrdPlugInUploader, ILrdHostInterface
    {
        // ************************************ //
        // ILrdPlugInInterface
        // ************************************ //
        public string GetValidPlugIn()
        {
            return "Days Plugin";
        }

        public string GetPlugInName()
        {
            return "YouTube Uploader";
        }

        public string GetPlugInMatchedName()
        {
            return "Days Uploader For YouTube - Example Vendor Co.";
        }

        public int GetPlugInType()
        {
            return 1;
        }

        public string GetPlugInDescription()
        {
            return "Days Uploader For YouTube. \nUpload File";
        }

        Days.LrdGlobalDataName.LrdGlobalData GD = Days.LrdGlobalDataName.LrdGlobalData.GetInstance();

        public ImageSource GetPlugInIconSource()
        {
            return new BitmapImage(new Uri("pack://application:,,,/RaltaVik;component/img/44.png"));
        }

        public string GetPlugInVenderName()
        {
            return "Example Vendor Co.";
        }

        public string GetPlugInVersionInfo()
        {
            return "1.0.0.0";
        }

        public Int64 GetCapabilities()
        {
            return 17L;
        }

        public Boolean Entry(string name, CultureInfo _culture)
        {
            SettingName = name;
            culture = _culture;
            // Later resource lookups, such as the service name and message box texts, then use the
            // culture the host passed in.
            RaltaVik.Properties.Resources.Culture = culture;
            return true;
        }

        public object GetControl(string setting )
        {
            // The field values are passed as they are now, so setters called after this point do
            // not reach the control built here.
            uc = new LrdYouTubeUploader(PresetID, SettingName, VideoName, Thumbnail, DefComment, duration, setting);
            // Each uploader event is routed to a relay method below, which raises the matching
            // event on this class for the host.
            uc.UpdateParameter += new UpdateParameterHandler(UpdateParam);
            uc.SetServiceInformation += new SetServiceInfomationHandler(SetService);
            uc.GetServiceInformation += new GetServiceInfomationHandler(GetService);

            uc.Upload_ProgressChanged += new Upload_ProgressChangedHandler(Progress);
            uc.Upload_Started += new Upload_StartedHandler(Started);
            uc.Upload_Uploadfinished += new Upload_UploadfinishedHandler(Upfinished);
            return uc;
        }

        public void Execute()
        {
            // uc stays null until GetControl has run, so calling Execute before it throws a
            // NullReferenceException.
            uc.Execute();
        }

        public object GetSettingControl(string json)
        {
            // A new OAuth2 helper is made on each call, and its service-info callbacks go through
            // GetService and SetService so that they can capture the account email.
            oauth = new LrdOauth2Api.LrdOauth2();
            oauth.GetServiceInfo += new LrdOauth2Api.LrdOauth2.GetServiceInfoHanlder(GetService);
            oauth.SetServiceInfo += new LrdOauth2Api.LrdOauth2.SetServiceInfoHanlder(SetService);
            var context = Json.Parse(json);
            // The check below can only find a UserID if this call has already sent an email
            // through GetService or SetService.
            oauth.Oauth2("Google", context.ID);
            // An empty UserID means no account was found, so no settings window is returned.
            if (string.IsNullOrEmpty(UserID))
            {
                return null;
            }
            // The signed-in account is added to the JSON before the JSON is serialized again and
            // handed to the settings window.
            context.UserID = UserID;
            json = context.ToString();

            var win = new LrdYoutubeSetting(json);
            win.UpdateParameter += new UpdateParameterHandler(UpdateParam);
            return win;
        }

        public void SetUsedServicePreset(String id)
        {
            PresetID = id;
        }

        public string GetServiceName()
        {
            return RaltaVik.Properties.Resources.RES_SETTING_SNSALBUM_strYouTube;
        }

        public bool SetUploadFileName(object strVideoName)
        {
            var strPluginXML = "PluginXML:";
            // Only the first entry of the list is used, and any other entries are ignored.
            VideoName = (strVideoName as List<string>).ElementAt(0);

            // The marker can be anywhere in the name. For example, "PluginXML:abc" gives index 0
            // and is rejected, while a plain file path gives -1 and is accepted.
            int ret = VideoName.IndexOf(strPluginXML);
            if (ret == -1)
            {
                return true;
            }
            else
            {
                // BeginInvoke queues the error box on the dispatcher, so false is returned at once
                // without waiting for it. The owner is null unless the parent is a Window.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    var win = new Days.LrdCommonControl.LrdMessageBox(RaltaVik.Properties.Resources.RES_strAplication, RaltaVik.Properties.Resources.RES_strError, RaltaVik.Properties.Resources.RES_v03_strNotSupportFile, System.Drawing.SystemIcons.Error, MessageBoxButton.OK, string.Empty, RaltaVik.Properties.Resources.Culture) { Owner = this.Parent as System.Windows.Window };
                    win.Show();
                }));
                return false;
            }
        }
        public bool SetThumbnail(BitmapSource bitmap)
        {
            Thumbnail = bitmap;
            return true;
        }

        public bool SetComment(string com)
        {
            DefComment = com;
            return true;
        }
        public bool SetDuration(string dur)
        {
            duration = dur;
            return true;
        }


        public string GetUserID()
        {
            return UserID;
        }

        // ************************************ //
        // ILrdPlugInUploader
        // ************************************ //

        public void Started(string name)
        {
            if (Upload_Started != null) Upload_Started(name);
        }
        public void Progress(ulong bytesent, ulong bytotal, ref bool bCancel)
        {
            // bCancel is passed by reference, so a host handler that sets it to true sends the
            // cancel request back to the uploader.
            if (Upload_ProgressChanged != null) Upload_ProgressChanged(bytesent, bytotal, ref bCancel);
            // After each progress report, a selected-item notice with a null argument is also
            // raised.
            if (Upload_SelectedItem != null) Upload_SelectedItem(null);
        }
        public void Upfinished(string context)
        {
            if (Upload_Uploadfinished != null) Upload_Uploadfinished(context);
        }

        // ************************************ //
        // ILrdHostInterface
        // ************************************ //

        public event UpdateParameterHandler UpdateParameter = null;
        public void UpdateParam(string json)
        {
            if (UpdateParameter != null) UpdateParameter(json);
        }

        public event GetServiceInfomationHandler GetServiceInformation = null;
        /// <summary>
        /// The host's answer is returned unchanged. When it is non-empty and has an "email" field,
        /// that email also becomes UserID. With no handler attached, the result is empty and UserID
        /// is left as it was.
        /// </summary>
        internal string GetService(string name)
        {
            var os = string.Empty;
            if (GetServiceInformation != null) os = GetServiceInformation(name);

            if (os != string.Empty)
            {
                var json = Json.Parse(os);
                if (json.IsDefined("email"))
                {
                    UserID = json.email;
                }
            }

            return os;
        }

        public event SetServiceInfomationHandler SetServiceInformation = null;
        internal void SetService(string name, string context)
        {
            // UserID is updated before the data is forwarded, and it is updated even when no host
            // handler is attached.
            if (context != string.Empty)
            {
                var json = Json.Parse(context);
                if (json.IsDefined("email"))
                {
                    UserID = json.email;
                }
            }
            if (SetServiceInformation != null) SetServiceInformation(name, context);
        }


        public event Upload_StartedHandler Upload_Started;
        public event Upload_ProgressChangedHandler Upload_ProgressChanged;
        public event Upload_UploadfinishedHandler Upload_Uploadfinished;
        public event Upload_SelectedItemHander Upload_SelectedItem;


        private string DefComment = string.Empty;
        private string SettingName = string.Empty;
        private string VideoName;
        private string UserID = string.Empty;
        private string duration = string.Empty;

        private LrdOauth2Api.LrdOauth2 oauth;

        private string PresetID;

        private BitmapSource Thumbnail;

        private CultureInfo culture;

        /// <summary>
        /// The uploader control is created anew by each GetControl call and is the one Execute
        /// uses.
        /// </summary>
        private LrdYouTubeUploader uc = null;
    }
}
