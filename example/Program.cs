/*
 * Fills one session with sample search progress, a target, an id, two leads and one log, then
 * prints it as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Obsalin
{
    public static class Program
    {
        public static void Main()
        {
            var session = new AppSession("B01", "Klinik", new AppSettings());
            session.SearchKeyword = "klinik gigi";
            session.Page = 2;
            session.Targets.Add(new LeadTarget());
            session.ListIds.Add("id-1");
            session.JmlInsert = 1;
            // SetData replaces both lists in one call, so Results ends up holding these two leads.
            session.SetData(new List<Lead> { new Lead(), new Lead() }, new List<Log> { new Log() });

            Console.WriteLine(JsonSerializer.Serialize(session, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
