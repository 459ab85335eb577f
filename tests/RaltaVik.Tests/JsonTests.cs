using System;
using System.Collections.Generic;
using Days.Tools;
using Xunit;

namespace RaltaVik.Tests
{
    public class JsonTests
    {
        [Fact]
        public void SettingParametersRoundTrip()
        {
            // The parameter set that LrdYoutubeSetting.MakeParameter sends, read back as Initialize reads it.
            var sent = new Dictionary<string, string>
            {
                { "Name", "My channel" }, { "ID", "7" }, { "DisplayName", "2015-01-02T03:04:05Z" },
                { "bComment", true.ToString() }, { "Context", string.Empty },
            };
            dynamic obj = Json.Parse(Json.CreateJson(sent).ToString());

            Assert.True(obj.IsDefined("Name"));
            Assert.False(obj.IsDefined("UserID"));
            Assert.Equal("My channel", (string)obj.Name);
            Assert.Equal("7", (string)obj.ID);
            Assert.Equal("2015-01-02T03:04:05Z", (string)obj.DisplayName);
            Assert.Equal(string.Empty, (string)obj.Context);
            Assert.Equal(0, string.Compare(obj.bComment, "true", true));
        }

        [Fact]
        public void MemberWrittenAfterParseShowsInToString()
        {
            // LrdYouTube.GetSettingControl adds the signed-in account to the preset.
            var context = Json.Parse("{\"ID\":\"7\"}");
            context.UserID = "someone@example.com";
            dynamic back = Json.Parse(context.ToString());

            Assert.Equal("7", (string)back.ID);
            Assert.Equal("someone@example.com", (string)back.UserID);
        }

        [Fact]
        public void CategoryAnswerGivesEachTitleIdAndAssignableFlag()
        {
            var data = Json.Parse(@"{""kind"":""youtube#videoCategoryListResponse"",""items"":[
                {""id"":""1"",""snippet"":{""title"":""Film & Animation"",""assignable"":true}},
                {""id"":""18"",""snippet"":{""title"":""Short Movies"",""assignable"":false}}]}");

            var read = new List<Tuple<string, string, bool>>();
            foreach (var e in data["items"])
            {
                read.Add(Tuple.Create((string)e.snippet.title, (string)e.id, (bool)e.snippet.assignable));
            }

            Assert.Equal(new[]
            {
                Tuple.Create("Film & Animation", "1", true),
                Tuple.Create("Short Movies", "18", false),
            }, read);
        }
    }
}
