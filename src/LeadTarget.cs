/*
 * Defines a target page to visit: its address and a display name, both settable strings.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class LeadTarget
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;
        public string Url { get { return _url; } set { _url = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string Name { get { return _name; } set { _name = value; } }
    }
}
