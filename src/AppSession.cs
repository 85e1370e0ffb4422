namespace Obsalin
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Mutable state for one run. Every property has a public setter and no member locks, so
    /// callers coordinate access between the UI thread and any background work.
    /// </summary>
    public class AppSession
    {
        //code
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        public string Code { get; set; }

        // name
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        // last_process
        /// <summary>
        /// Gets or sets the process.
        /// </summary>
        public string LastProcess { get; set; }

        // SearchKeyword
        /// <summary>
        /// Gets or sets the search keyword.
        /// </summary>
        public string SearchKeyword { get; set; }

        // category
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public string Category { get; set; }

        // target_limit
        /// <summary>
        /// Gets or sets the target_limit.
        /// </summary>
        public int TargetLimit { get; set; }

        // debug
        /// <summary>
        /// Gets or sets a value indicating whether debug.
        /// </summary>
        public bool IsDebug { get; set; }

        // load_image
        /// <summary>
        /// Gets or sets a value indicating whether load_image.
        /// </summary>
        public bool IsLoadImage { get; set; }

        // page
        /// <summary>
        /// Gets or sets the page.
        /// </summary>
        public int Page { get; set; }

        // scroll Ke
        /// <summary>
        /// Gets or sets the scroll_ke.
        /// </summary>
        public int ScrollKe { get; set; }

        // is_processing
        /// <summary>
        /// Gets or sets a value indicating whether is_processing.
        /// </summary>
        public bool IsProcessing { get; set; }

        // is_stop_scroll
        /// <summary>
        /// Gets or sets a value indicating whether is_stop_scroll.
        /// </summary>
        public bool IsStopScroll { get; set; }

        // cfg
        /// <summary>
        /// Gets or sets the cfg.
        /// </summary>
        public AppSettings Cfg { get; set; }

        // targets
        /// <summary>
        /// Gets or sets the targets.
        /// </summary>
        public List<LeadTarget> Targets { get; set; }

        // results
        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        public List<Lead> Results { get; set; }

        // logs
        /// <summary>
        /// Gets or sets the logs.
        /// </summary>
        public List<Log> Logs { get; set; }

        // list_id
        /// <summary>
        /// Gets or sets the list_ids.
        /// </summary>
        public List<string> ListIds { get; set; }

        // list_id_str
        /// <summary>
        /// Gets or sets the list_id_strs.
        /// </summary>
        public List<string> ListIdsStr { get; set; }

        // c Insert
        /// <summary>
        /// Gets or sets the jml_inserts.
        /// </summary>
        public int JmlInsert { get; set; }

        // c Update
        /// <summary>
        /// Gets or sets the jml_updates.
        /// </summary>
        public int JmlUpdate { get; set; }

        // c Ignored
        /// <summary>
        /// Gets or sets the jml_ignoreds.
        /// </summary>
        public int JmlIgnored { get; set; }

        // last_update
        /// <summary>
        /// Gets or sets the last_update.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Initializes a new instance of the AppSession class.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = string.Empty;
            this.SearchKeyword = string.Empty;
            this.Category = string.Empty;
            // Default target limit for a new session is 10 until the caller sets another value.
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            // Page and ScrollKe both start at 1, not 0, so counting of pages and scroll steps in a
            // new session begins at one.
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            // The settings object is kept as passed, not copied or checked for null.
            this.Cfg = cfg;

            // Every collection starts empty rather than null, so a new session can be enumerated
            // or added to at once.
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();

            // The insert, update and ignore counters all start at zero for each new session.
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces both lists by reference rather than copying into them, so the session then
        /// shares the caller's lists and later changes on either side show on both. Passing null
        /// leaves Results or Logs null, unlike the empty lists the constructor sets up.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            // Refreshed on every SetData call, so LastUpdate marks the latest swap of results and
            // logs, stored in UTC like the constructor's value.
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
