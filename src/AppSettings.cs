using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string bm;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string bn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string bo;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string bp;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool bq;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int br;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int bs;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int bt;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int bu;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int bv;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int bw;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string bx;

    public string PhoneFormat
    {
      get
      {
        return this.bm;
      }
      set
      {
        this.bm = value;
      }
    }

    public string FilterPhoneInitial
    {
      get
      {
        return this.bn;
      }
      set
      {
        this.bn = value;
      }
    }

    public string Username
    {
      get
      {
        return this.bo;
      }
      set
      {
        this.bo = value;
      }
    }

    public string Password
    {
      get
      {
        return this.bp;
      }
      set
      {
        this.bp = value;
      }
    }

    public bool IsSaveOnlyHasPhone
    {
      get
      {
        return this.bq;
      }
      set
      {
        this.bq = value;
      }
    }

    public int IntervalListMin
    {
      get
      {
        return this.br;
      }
      set
      {
        this.br = value;
      }
    }

    public int IntervalListMax
    {
      get
      {
        return this.bs;
      }
      set
      {
        this.bs = value;
      }
    }

    public int IntervalNextPageMin
    {
      get
      {
        return this.bt;
      }
      set
      {
        this.bt = value;
      }
    }

    public int IntervalNextPageMax
    {
      get
      {
        return this.bu;
      }
      set
      {
        this.bu = value;
      }
    }

    public int IntervalDetailMin
    {
      get
      {
        return this.bv;
      }
      set
      {
        this.bv = value;
      }
    }

    public int IntervalDetailMax
    {
      get
      {
        return this.bw;
      }
      set
      {
        this.bw = value;
      }
    }

    public string FilterUrls
    {
      get
      {
        return this.bx;
      }
      set
      {
        this.bx = value;
      }
    }

    public AppSettings()
    {
      this.Username = "";
      this.Password = "";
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
