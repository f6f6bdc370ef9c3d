/*
 * Describes one scraped lead: text for its page, name, id, photo, two phones, address, username,
 * coordinates, country, search and category, plus an integer progress. Result keeps a list of
 * these, and the bound grid makes one column for each public property.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class Lead
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field, so the debugger shows each value once,
        /// under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;
        public string Url { get { return _url; } set { _url = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string Name { get { return _name; } set { _name = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _extId;
        public string ExtId { get { return _extId; } set { _extId = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _photo;
        public string Photo { get { return _photo; } set { _photo = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone;
        /// <summary>
        /// FormatPhone can yield an empty string for a filtered number, so empty here may mean
        /// rejected rather than absent.
        /// </summary>
        public string Phone { get { return _phone; } set { _phone = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone2;
        public string Phone2 { get { return _phone2; } set { _phone2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _address;
        public string Address { get { return _address; } set { _address = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _username;
        public string Username { get { return _username; } set { _username = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _latitude;
        /// <summary>
        /// Coordinates are kept as text, so no number format is applied or checked.
        /// </summary>
        public string Latitude { get { return _latitude; } set { _latitude = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _longitude;
        public string Longitude { get { return _longitude; } set { _longitude = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _country;
        public string Country { get { return _country; } set { _country = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _search;
        public string Search { get { return _search; } set { _search = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;
        public string Category { get { return _category; } set { _category = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _progres;
        /// <summary>
        /// This is an int, so it starts at 0 on a new lead.
        /// </summary>
        public int Progres { get { return _progres; } set { _progres = value; } }
    }
}
