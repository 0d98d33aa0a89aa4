/*
 * Checks a session's starting state after construction, how SetData replaces the result and log
 * lists and stamps the time, and that a session with progress survives a JSON round trip. Each
 * test builds its own session, so no state is shared.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Xunit;

namespace Obsalin
{
    public class AppSessionTests
    {
        [Fact]
        public void NewSessionStartsEmptyAtFirstPage()
        {
            // Reading the clock before construction gives a lower bound, so LastUpdate must fall
            // between it and a second reading taken after.
            var before = DateTime.UtcNow;
            var cfg = new AppSettings();
            var s = new AppSession("B01", "Klinik", cfg);

            Assert.Equal(("B01", "Klinik"), (s.Code, s.Name));
            Assert.Same(cfg, s.Cfg);
            Assert.All(new[] { s.Targets.Count, s.Results.Count, s.Logs.Count, s.ListIds.Count, s.ListIdsStr.Count }, n => Assert.Equal(0, n));
            Assert.Equal((1, 1, 6), (s.Page, s.ScrollKe, s.TargetLimit));
            Assert.Equal((0, 0, 0), (s.JmlInsert, s.JmlUpdate, s.JmlIgnored));
            Assert.Equal(("", "", ""), (s.LastProcess, s.SearchKeyword, s.Category));
            Assert.False(s.IsDebug || s.IsLoadImage || s.IsProcessing || s.IsStopScroll);
            Assert.Equal(DateTimeKind.Utc, s.LastUpdate.Kind);
            Assert.InRange(s.LastUpdate, before, DateTime.UtcNow);
        }

        [Fact]
        public void SetDataKeepsListsByReferenceAndNullAsNull()
        {
            var s = new AppSession("B01", "Klinik", new AppSettings());
            var results = new List<Lead>();
            var logs = new List<Log>();
            // Setting LastUpdate to MinValue first means the range check below can only pass if
            // SetData stamps a fresh UTC time.
            s.LastUpdate = DateTime.MinValue;
            var before = DateTime.UtcNow;

            s.SetData(results, logs);

            Assert.Same(results, s.Results);
            Assert.Same(logs, s.Logs);
            Assert.Equal(DateTimeKind.Utc, s.LastUpdate.Kind);
            Assert.InRange(s.LastUpdate, before, DateTime.UtcNow);

            // Passing null stores null rather than substituting empty lists.
            s.SetData(null, null);
            Assert.Null(s.Results);
            Assert.Null(s.Logs);
        }

        [Fact]
        public void SessionWithProgressGoesThroughJsonAndBack()
        {
            var s = new AppSession("B01", "Klinik", new AppSettings());
            // Category is a string that itself holds JSON, and the round trip must keep it as
            // plain text.
            s.Category = "[\"Medical\"]";
            s.Page = 3;
            s.ScrollKe = 4;
            s.IsProcessing = true;
            s.JmlIgnored = 5;
            s.Targets.Add(new LeadTarget());
            s.ListIds.Add("id-1");
            s.SetData(new List<Lead> { new Lead() }, new List<Log> { new Log() });

            var json = JsonSerializer.Serialize(s);
            var back = JsonSerializer.Deserialize<AppSession>(json);

            // Serializing the copy again and comparing strings checks every serialized property at
            // once, while the lines below spot-check a few typed values.
            Assert.Equal(json, JsonSerializer.Serialize(back));
            Assert.Equal((3, 4, 5, s.LastUpdate), (back.Page, back.ScrollKe, back.JmlIgnored, back.LastUpdate));
            Assert.Equal((1, 1, 1), (back.Targets.Count, back.Results.Count, back.Logs.Count));
        }
    }
}
