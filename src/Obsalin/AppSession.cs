/*
 * Holds the mutable state of one named session: search inputs, paging and scroll counters, status
 * flags, a settings reference, lists of targets, results, logs and ids, and insert, update and
 * ignore tallies. The constructor leaves every list empty and every string blank, and SetData
 * later swaps in result and log lists. A separate class wraps a single data object.
 */
using System;
using System.Collections.Generic;
using Mapster;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; } = 10;

        public bool IsDebug { get; set; } = false;
        public bool IsLoadImage { get; set; }= false;
        /// <summary>
        /// Page and ScrollKe both start at 1, not 0.
        /// </summary>
        public int Page { get; set; } = 1;
        public int ScrollKe { get; set; } = 1;
        public bool IsProcessing { get; set; } = false;
        public bool IsStopScroll { get; set; } = false;
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        
        public List<string> ListIds { get; set; } 
        public List<string> ListIdsStr { get; set; } 
        public int JmlInsert { get; set; }=0;
        public int JmlUpdate { get; set; }=0;
        public int JmlIgnored { get; set; }=0;
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Every list starts empty and the text fields start as "", so callers can add to them or
        /// read them without null checks. LastUpdate is taken in UTC.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            
            SearchKeyword = "";
            Category = "";

            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert =0;
            JmlUpdate =0;
            JmlIgnored =0;
            LastUpdate = DateTime.UtcNow;
        }
        
        /// <summary>
        /// Assigns the caller's list references rather than copying them, so later changes to those
        /// lists show up here. It also restamps LastUpdate.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
    
    /// <summary>
    /// Its only content is data, which stays null until it is assigned.
    /// </summary>
    public class OlxUser
    {
        public OlxUserData data { get; set; }

      public OlxUser()
      {
      }
    }
}
