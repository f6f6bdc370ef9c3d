/*
 * Holds the mutable state of one session: its identity, search inputs, paging position, run flags,
 * a shared settings object, the collected targets, results and logs, two ID lists, three running
 * counters and a last-update time. The constructor puts every member into a known starting state,
 * so callers can read the strings and lists without null checks. Later code changes members
 * through plain properties that store values as given. SetData swaps in a new results list and log
 * list together and stamps LastUpdate, so LastUpdate shows construction or the latest SetData
 * unless it is set directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obsalin
{
	public class AppSession
	{
        /// <summary>
        /// Every backing field is hidden from the debugger, so watch windows list only the public
        /// properties that wrap them and each value appears once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _code;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _name;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _lastProcess;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _searchKeyword;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _category;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _targetLimit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDebug;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isLoadImage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _page;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _scrollKe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isProcessing;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isStopScroll;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private AppSettings _config;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<LeadTarget> _targets;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<Lead> _results;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<Log> _logs;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<string> _listIds;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<string> _listIdsStr;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _jmlInsert;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _jmlUpdate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _jmlIgnored;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _lastUpdate;
		/// <summary>
		/// Each property below passes straight through to its field with no validation or change
		/// notification, so null strings, null lists or negative numbers are stored exactly as
		/// given.
		/// </summary>
		public string Code
		{
			get
			{
				return _code;
			}

			set
			{
				_code = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				_name = value;
			}
		}

		public string LastProcess
		{
			get
			{
				return _lastProcess;
			}

			set
			{
				_lastProcess = value;
			}
		}

		public string SearchKeyword
		{
			get
			{
				return _searchKeyword;
			}

			set
			{
				_searchKeyword = value;
			}
		}

		public string Category
		{
			get
			{
				return _category;
			}

			set
			{
				_category = value;
			}
		}

		public int TargetLimit
		{
			get
			{
				return _targetLimit;
			}

			set
			{
				_targetLimit = value;
			}
		}

		public bool IsDebug
		{
			get
			{
				return _isDebug;
			}

			set
			{
				_isDebug = value;
			}
		}

		public bool IsLoadImage
		{
			get
			{
				return _isLoadImage;
			}

			set
			{
				_isLoadImage = value;
			}
		}

		public int Page
		{
			get
			{
				return _page;
			}

			set
			{
				_page = value;
			}
		}

		public int ScrollKe
		{
			get
			{
				return _scrollKe;
			}

			set
			{
				_scrollKe = value;
			}
		}

		public bool IsProcessing
		{
			get
			{
				return _isProcessing;
			}

			set
			{
				_isProcessing = value;
			}
		}

		public bool IsStopScroll
		{
			get
			{
				return _isStopScroll;
			}

			set
			{
				_isStopScroll = value;
			}
		}

		public AppSettings Config
		{
			get
			{
				return _config;
			}

			set
			{
				_config = value;
			}
		}

		public List<LeadTarget> Targets
		{
			get
			{
				return _targets;
			}

			set
			{
				_targets = value;
			}
		}

		public List<Lead> Results
		{
			get
			{
				return _results;
			}

			set
			{
				_results = value;
			}
		}

		public List<Log> Logs
		{
			get
			{
				return _logs;
			}

			set
			{
				_logs = value;
			}
		}

		public List<string> ListIds
		{
			get
			{
				return _listIds;
			}

			set
			{
				_listIds = value;
			}
		}

		public List<string> ListIdsStr
		{
			get
			{
				return _listIdsStr;
			}

			set
			{
				_listIdsStr = value;
			}
		}

		public int JmlInsert
		{
			get
			{
				return _jmlInsert;
			}

			set
			{
				_jmlInsert = value;
			}
		}

		public int JmlUpdate
		{
			get
			{
				return _jmlUpdate;
			}

			set
			{
				_jmlUpdate = value;
			}
		}

		public int JmlIgnored
		{
			get
			{
				return _jmlIgnored;
			}

			set
			{
				_jmlIgnored = value;
			}
		}

		public DateTime LastUpdate
		{
			get
			{
				return _lastUpdate;
			}

			set
			{
				_lastUpdate = value;
			}
		}
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            // Strings start empty rather than null, so callers can compare or concatenate them
            // straight after construction.
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // The limit defaults to 10 until a caller sets it.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe both start at 1 rather than 0.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Config = cfg;
            // Each list starts empty, so reading Count or enumerating works on a new session;
            // SetData or the setters may later replace these references.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            // The three counters start at zero, and nothing in this class resets them afterward.
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // The timestamp is taken in UTC, as in SetData, so the two values can be compared
            // without time-zone conversion.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces both lists by reference without copying or merging, so later changes the caller
        /// makes to those lists show through this session; null arguments are stored as they are.
        /// Targets, both ID lists and the counters are left untouched.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
		{
			Results = results;
			Logs = logs;
			LastUpdate = DateTime.UtcNow;
		}
    }
}
