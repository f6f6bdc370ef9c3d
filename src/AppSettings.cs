/*
 * Holds the application's settings as plain read-write properties with no checks, and the
 * constructor fills in the defaults. Credentials start empty, and a phone format and two filter
 * strings come from Module1.SERT calls. Saving is limited to entries that have a phone, and each
 * of the three interval pairs is set to 1 and 5. No setter checks that a Min is at most its Max,
 * so code that reads an interval pair must cope with any ordering or negative value assigned
 * later.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
  {
    /// <summary>
    /// Each backing field is hidden from the debugger's variable view, so only the public
    /// properties show when an instance is inspected.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _phoneFormat;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _filterPhoneInitial;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _username;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _password;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isSaveOnlyHasPhone;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _intervalListMin;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _intervalListMax;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _intervalNextPageMin;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _intervalNextPageMax;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _intervalDetailMin;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _intervalDetailMax;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _filterUrls;

    public string PhoneFormat
    {
      get
      {
        return this._phoneFormat;
      }
      set
      {
        this._phoneFormat = value;
      }
    }

    public string FilterPhoneInitial
    {
      get
      {
        return this._filterPhoneInitial;
      }
      set
      {
        this._filterPhoneInitial = value;
      }
    }

    public string Username
    {
      get
      {
        return this._username;
      }
      set
      {
        this._username = value;
      }
    }

    public string Password
    {
      get
      {
        return this._password;
      }
      set
      {
        this._password = value;
      }
    }

    public bool IsSaveOnlyHasPhone
    {
      get
      {
        return this._isSaveOnlyHasPhone;
      }
      set
      {
        this._isSaveOnlyHasPhone = value;
      }
    }

    /// <summary>
    /// IntervalListMin and IntervalListMax form a pair, as do the NextPage and Detail pairs below;
    /// the defaults give each pair the range 1 to 5, and nothing here keeps a pair ordered.
    /// </summary>
    public int IntervalListMin
    {
      get
      {
        return this._intervalListMin;
      }
      set
      {
        this._intervalListMin = value;
      }
    }

    public int IntervalListMax
    {
      get
      {
        return this._intervalListMax;
      }
      set
      {
        this._intervalListMax = value;
      }
    }

    public int IntervalNextPageMin
    {
      get
      {
        return this._intervalNextPageMin;
      }
      set
      {
        this._intervalNextPageMin = value;
      }
    }

    public int IntervalNextPageMax
    {
      get
      {
        return this._intervalNextPageMax;
      }
      set
      {
        this._intervalNextPageMax = value;
      }
    }

    public int IntervalDetailMin
    {
      get
      {
        return this._intervalDetailMin;
      }
      set
      {
        this._intervalDetailMin = value;
      }
    }

    public int IntervalDetailMax
    {
      get
      {
        return this._intervalDetailMax;
      }
      set
      {
        this._intervalDetailMax = value;
      }
    }

    public string FilterUrls
    {
      get
      {
        return this._filterUrls;
      }
      set
      {
        this._filterUrls = value;
      }
    }

    /// <summary>
    /// Credentials start as empty strings rather than null, so code that reads Username or Password
    /// gets a non-null value until something else assigns one.
    /// </summary>
    public AppSettings()
    {
      this.Username = "";
      this.Password = "";
      // These three string defaults come from Module1.SERT calls with different integer arguments,
      // so their values depend only on what that method returns for those arguments.
      this.PhoneFormat = Module1.SERT("ꞏꞹꞮꞾꞵꞽꟼꟴꟷ\uA7EF\uA7E4\uA7EDꟵ", 1129621468);
      this.FilterPhoneInitial = Module1.SERT("", 2003498594);
      this.IsSaveOnlyHasPhone = true;
      this.IntervalListMin = 1;
      this.IntervalListMax = 5;
      this.IntervalNextPageMin = 1;
      this.IntervalNextPageMax = 5;
      this.IntervalDetailMin = 1;
      this.IntervalDetailMax = 5;
      this.FilterUrls = Module1.SERT("", 1446609182);
    }
  }
}
