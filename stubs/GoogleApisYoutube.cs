// Stand-in for the Google APIs client for YouTube (Google.Apis.Youtube.v3 and the parts of the
// Google.Apis core it uses), which is not served in the form that LrdYouTubeUploader calls. It holds
// only the members that the uploader calls; Upload() really sends the video to YouTube's upload
// endpoint.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Google.Apis.Authentication;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Youtube.v3.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Google.Apis.Authentication {
    /// <summary>Puts the signed-in account's credentials on a request.</summary>
    public interface IAuthenticator {
        void ApplyAuthentication(HttpWebRequest request);
    }
}

namespace Google.Apis.Services {
    public class BaseClientService {
        public class Initializer {
            public IAuthenticator Authenticator { get; set; }
        }
    }
}

namespace Google.Apis.Upload {
    public enum UploadStatus { Uploading, Completed, Failed }

    public interface IUploadProgress {
        UploadStatus Status { get; }
        long BytesSent { get; }
    }
}

namespace Google.Apis.Youtube.v3.Data {
    public class Video {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("snippet")] public VideoSnippet Snippet { get; set; }
        [JsonProperty("status")] public VideoStatus Status { get; set; }
    }

    public class VideoSnippet {
        [JsonProperty("title")] public string Title { get; set; }
        [JsonProperty("description")] public string Description { get; set; }
        [JsonProperty("tags")] public IList<string> Tags { get; set; }
        [JsonProperty("categoryId")] public string CategoryId { get; set; }
    }

    public class VideoStatus {
        [JsonProperty("privacyStatus")] public string PrivacyStatus { get; set; }
        [JsonProperty("embeddable")] public bool? Embeddable { get; set; }
    }
}

namespace Google.Apis.Youtube.v3 {
    public class YoutubeService : BaseClientService {
        public YoutubeService(Initializer initializer) {
        }
    }

    public class VideosResource {
        private const string UploadUrl = "https://www.googleapis.com/upload/youtube/v3/videos?uploadType=multipart&part=";
        private readonly IAuthenticator authenticator;

        public VideosResource(YoutubeService service, IAuthenticator authenticator) {
            this.authenticator = authenticator;
        }

        /// <summary>Builds the upload of the given parts of <paramref name="body"/> and the stream's bytes; nothing is sent before Upload().</summary>
        public InsertMediaUpload Insert(Video body, string part, Stream stream, string contentType) {
            return new InsertMediaUpload(authenticator, body, part, stream, contentType);
        }

        public class InsertMediaUpload {
            public event Action<IUploadProgress> ProgressChanged;
            public event Action<Video> ResponseReceived;

            private readonly IAuthenticator authenticator;
            private readonly Video body;
            private readonly string part;
            private readonly Stream stream;
            private readonly string contentType;

            internal InsertMediaUpload(IAuthenticator authenticator, Video body, string part, Stream stream, string contentType) {
                this.authenticator = authenticator;
                this.body = body;
                this.part = part;
                this.stream = stream;
                this.contentType = contentType;
            }

            /// <summary>Sends the video as one multipart request; a failure is reported as Failed, not thrown.</summary>
            public IUploadProgress Upload() {
                long sent = 0;
                try {
                    var parts = part.Split(',');
                    var all = JObject.FromObject(body, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
                    var resource = new JObject(all.Properties().Where(p => parts.Contains(p.Name)));

                    var boundary = Guid.NewGuid().ToString("N");
                    var head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Type: application/json; charset=UTF-8\r\n\r\n"
                        + resource.ToString(Formatting.None) + "\r\n--" + boundary + "\r\nContent-Type: " + contentType + "\r\n\r\n");
                    var tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");

                    var request = (HttpWebRequest)WebRequest.Create(UploadUrl + Uri.EscapeDataString(part));
                    request.Method = "POST";
                    request.ContentType = "multipart/related; boundary=" + boundary;
                    request.ContentLength = head.Length + (stream.Length - stream.Position) + tail.Length;
                    request.AllowWriteStreamBuffering = false;
                    if (authenticator != null) authenticator.ApplyAuthentication(request);

                    using (var output = request.GetRequestStream()) {
                        output.Write(head, 0, head.Length);
                        var buffer = new byte[256 * 1024];
                        int read;
                        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0) {
                            output.Write(buffer, 0, read);
                            sent += read;
                            Report(UploadStatus.Uploading, sent);
                        }
                        output.Write(tail, 0, tail.Length);
                    }

                    Video video;
                    using (var response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                        video = JsonConvert.DeserializeObject<Video>(reader.ReadToEnd());
                    }
                    var done = Report(UploadStatus.Completed, sent);
                    if (ResponseReceived != null) ResponseReceived(video);
                    return done;
                }
                catch (Exception) {
                    return Report(UploadStatus.Failed, sent);
                }
            }

            private IUploadProgress Report(UploadStatus status, long sent) {
                var progress = new Progress { Status = status, BytesSent = sent };
                if (ProgressChanged != null) ProgressChanged(progress);
                return progress;
            }

            private class Progress : IUploadProgress {
                public UploadStatus Status { get; set; }
                public long BytesSent { get; set; }
            }
        }
    }
}
