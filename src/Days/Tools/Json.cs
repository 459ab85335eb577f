using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Days.Tools {
    /// <summary>
    /// JSON オブジェクトを dynamic で読み書きする。解析と出力は Newtonsoft.Json が行う。
    /// </summary>
    public class Json : DynamicObject {
        private readonly JObject obj;

        private Json(JObject obj) {
            this.obj = obj;
        }

        /// <summary>
        /// JSON 文字列を解析する
        /// </summary>
        /// <param name="json">JSON オブジェクトの文字列</param>
        /// <returns>メンバを名前で読み書きできるオブジェクト</returns>
        public static dynamic Parse(string json) {
            // Date-like strings stay strings.
            var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
            return new Json(JObject.Load(reader));
        }

        /// <summary>
        /// 辞書から JSON オブジェクトを作成する
        /// </summary>
        public static Json CreateJson(Dictionary<string, string> values) {
            return new Json(JObject.FromObject(values));
        }

        /// <summary>
        /// メンバが存在するか
        /// </summary>
        public bool IsDefined(string name) {
            return obj.Property(name) != null;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result) {
            return TryGet(binder.Name, out result);
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result) {
            return TryGet(indexes[0] as string, out result);
        }

        public override bool TrySetMember(SetMemberBinder binder, object value) {
            obj[binder.Name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            return true;
        }

        public override string ToString() {
            return obj.ToString(Formatting.None);
        }

        private bool TryGet(string name, out object result) {
            JToken token;
            var found = obj.TryGetValue(name, out token);
            result = found ? Convert(token) : null;
            return found;
        }

        // string, bool and number values come back as themselves, objects as Json, arrays as lists.
        private static object Convert(JToken token) {
            switch (token.Type) {
                case JTokenType.Object:
                    return new Json((JObject)token);
                case JTokenType.Array:
                    return token.Select(Convert).ToList();
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
