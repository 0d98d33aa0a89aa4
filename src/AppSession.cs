/*
 * Holds the mutable state of one lead-collecting session: the constructor starts every list empty,
 * paging at page 1 and scroll 1, and the counters at zero. Callers advance the progress fields as
 * work goes on and swap in the result and log lists together through SetData, which also stamps
 * LastUpdate in UTC.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// Menyimpan state untuk sebuah sesi operasi (satu bagian/skema).
    /// Objek ini bisa diserialisasi untuk menyimpan progres sementara atau ditampilkan di dashboard.
    /// </summary>
    public class AppSession
    {
        // --- IDENTITAS & KONFIGURASI ---
        public string Code { get; set; }        // Kode Bagian
        public string Name { get; set; }        // Nama Bagian
        public string LastProcess { get; set; } // "Alamat" | "Domain"

        // --- STATE SCRAPING ---
        public string SearchKeyword { get; set; }
        /// <summary>
        /// Kept as JSON array text such as ["A","B"] rather than a list, so it must be parsed
        /// before use; the constructor leaves it empty.
        /// </summary>
        public string Category { get; set; }        // JSON Array String: ["Medical"] atau ["A","B"]
        /// <summary>
        /// The constructor's default is 6.
        /// </summary>
        public int TargetLimit { get; set; }        // Misal: 5 (per kategori)
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; } = false;

        // Progress
        public int Page { get; set; }           // Halaman terakhir discraping
        public int ScrollKe { get; set; } = 1;  // Scroll ke-
        public bool IsProcessing { get; set; }  // Status berjalan/tidak
        public bool IsStopScroll { get; set; }
        // --- KONFIGURASI PELEDAKAN ---
        public AppSettings Cfg { get; set; }

        // --- DATA HASIL ---
        // Berisi calon lead yang perlu divalidasi
        public List<LeadTarget> Targets { get; set; }

        // Berisi hasil final yang bisa diexport
        public List<Lead> Results { get; set; }

        // Berisi log kejadian
        public List<Log> Logs { get; set; }

        // Cache ID yang pernah diproses (agar tidak duplikat dalam 1 sesi)
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }

        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        // Timestamp update terakhir ke disk
        public DateTime LastUpdate { get; set; }

        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 6;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;

            // Every collection is created empty, so callers can add to it without a null check.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // UTC is used here and in SetData, so any time compared with LastUpdate must also be
            // UTC.
            LastUpdate = DateTime.UtcNow;
        }
        // Helper untuk memperbarui data hasil scrape
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // Stores the passed lists by reference, so the caller's later changes show up in the
            // session, and a null argument is kept as null.
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
