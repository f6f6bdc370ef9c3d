using System.Diagnostics;
using Newtonsoft.Json;

namespace Obsalin
{
    public class ImovinaNetUserData
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string ca;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool cb;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool cc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int cd;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImovinaNetUserImages[] ce;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool cf;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool cg;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool ch;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string ci;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object cj;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string ck;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool cl;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cm;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImovinaNetShowroomAddress cn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string co;

    public string about
    {
      get
      {
        return this.ca;
      }
      set
      {
        this.ca = value;
      }
    }

    public bool anonymous
    {
      get
      {
        return this.cb;
      }
      set
      {
        this.cb = value;
      }
    }

    public bool has_phone
    {
      get
      {
        return this.cc;
      }
      set
      {
        this.cc = value;
      }
    }

    [JsonProperty("id")]
    public int Id
    {
      get
      {
        return this.cd;
      }
      set
      {
        this.cd = value;
      }
    }

    public ImovinaNetUserImages[] images
    {
      get
      {
        return this.ce;
      }
      set
      {
        this.ce = value;
      }
    }

    public bool is_banned
    {
      get
      {
        return this.cf;
      }
      set
      {
        this.cf = value;
      }
    }

    public bool is_business
    {
      get
      {
        return this.cg;
      }
      set
      {
        this.cg = value;
      }
    }

    public bool is_phone_visible
    {
      get
      {
        return this.ch;
      }
      set
      {
        this.ch = value;
      }
    }

    [JsonProperty("lang")]
    public string Language
    {
      get
      {
        return this.ci;
      }
      set
      {
        this.ci = value;
      }
    }

    public object locations
    {
      get
      {
        return this.cj;
      }
      set
      {
        this.cj = value;
      }
    }

    [JsonProperty("name")]
    public string Name
    {
      get
      {
        return this.ck;
      }
      set
      {
        this.ck = value;
      }
    }

    public bool name_provided
    {
      get
      {
        return this.cl;
      }
      set
      {
        this.cl = value;
      }
    }

    public string phone
    {
      get
      {
        return this.cm;
      }
      set
      {
        this.cm = value;
      }
    }

    public ImovinaNetShowroomAddress showroom_address
    {
      get
      {
        return this.cn;
      }
      set
      {
        this.cn = value;
      }
    }

    public string verification_status
    {
      get
      {
        return this.co;
      }
      set
      {
        this.co = value;
      }
    }
  }
}
