// The texts of the interface, each with its English default.
using System.Diagnostics;

namespace Obsalin.Shared
{
    /// <summary>
    /// Deriving from BaseConfig of itself makes CT.Current the one shared instance; each field
    /// initializer below is the text until a setter replaces it.
    /// </summary>
    public class CT : Sunny.UI.BaseConfig<CT>
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field, so the debugger shows every text once,
        /// under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _options = "Options";
        /// <summary>
        /// A plain get and set, so any code can overwrite the default, and nothing checks for null
        /// or empty.
        /// </summary>
        public string Options { get { return _options; } set { _options = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filters = "Filters";
        public string Filters { get { return _filters; } set { _filters = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _login = "Login";
        /// <summary>
        /// This heads the username and password fields, which the settings form places under a
        /// login label.
        /// </summary>
        public string Login { get { return _login; } set { _login = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _username = "Username";
        public string Username { get { return _username; } set { _username = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _password = "Password";
        public string Password { get { return _password; } set { _password = value; } }

        /// <summary>
        /// This has the same name as the settings form's checkbox, so the text matches that option.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _isSaveOnlyHasPhone = "Save only leads that have a phone";
        public string IsSaveOnlyHasPhone { get { return _isSaveOnlyHasPhone; } set { _isSaveOnlyHasPhone = value; } }

        /// <summary>
        /// This labels the three min–max pairs of the settings form: list, next page and detail.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _interval = "Intervals";
        public string Interval { get { return _interval; } set { _interval = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _getList = "Get list";
        public string GetList { get { return _getList; } set { _getList = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _getDetail = "Get detail";
        public string GetDetail { get { return _getDetail; } set { _getDetail = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _nextPage = "Next page";
        public string NextPage { get { return _nextPage; } set { _nextPage = value; } }

        /// <summary>
        /// Each of the three interval rows of the settings form ends with a seconds label.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _seconds = "seconds";
        public string Seconds { get { return _seconds; } set { _seconds = value; } }

        /// <summary>
        /// The settings form's FilterUrls box is multiline with a vertical scrollbar, so one URL
        /// goes on each line.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterBlockedUrls = "Blocked URLs, one a line";
        public string FilterBlockedUrls { get { return _filterBlockedUrls; } set { _filterBlockedUrls = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _resetDefault = "Reset to default";
        public string ResetDefault { get { return _resetDefault; } set { _resetDefault = value; } }

        /// <summary>
        /// FormatPhone returns an empty string when initials are set and the number after the
        /// country code starts with none of them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phoneInitial = "phone numbers that start with these initials are kept";
        public string PhoneInitial { get { return _phoneInitial; } set { _phoneInitial = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _detailDataNotFound = "detail data not found";
        public string DetailDataNotFound { get { return _detailDataNotFound; } set { _detailDataNotFound = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _duplicateData = "duplicate data";
        public string DuplicateData { get { return _duplicateData; } set { _duplicateData = value; } }

        /// <summary>
        /// The braces stay as literal text because this initializer is not an interpolated string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _completed = "{ToolName} has finished.";
        public string Completed { get { return _completed; } set { _completed = value; } }
    }
}
