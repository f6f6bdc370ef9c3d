/*
 * Describes one user record with read-write properties, most named after JSON keys in lower snake
 * case so Newtonsoft.Json binds them by name. Id, Language and Name carry JsonProperty attributes
 * that map them from id, lang and name. Nested images and showroom address data are held in their
 * own types, and locations is typed object, so its shape is whatever the deserializer produces.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace Obsalin
{
    public class ImovinaNetUserData
  {
    /// <summary>
    /// Backing fields are hidden from the debugger; bool and int fields stay false and 0 when the
    /// JSON lacks their key, so a missing has_phone reads the same as false.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _about;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _anonymous;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _hasPhone;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _id;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImovinaNetUserImages[] _images;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isBanned;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isBusiness;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isPhoneVisible;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _language;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object _locations;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _name;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _nameProvided;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _phone;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImovinaNetShowroomAddress _showroomAddress;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _verificationStatus;

    public string about
    {
      get
      {
        return this._about;
      }
      set
      {
        this._about = value;
      }
    }

    public bool anonymous
    {
      get
      {
        return this._anonymous;
      }
      set
      {
        this._anonymous = value;
      }
    }

    public bool has_phone
    {
      get
      {
        return this._hasPhone;
      }
      set
      {
        this._hasPhone = value;
      }
    }

    /// <summary>
    /// The attribute pins the JSON key to id, so renaming the C# property does not change which key
    /// it reads or writes.
    /// </summary>
    [JsonProperty("id")]
    public int Id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    /// <summary>
    /// Stays null when the key is absent; a JSON array becomes a new array of ImovinaNetUserImages.
    /// </summary>
    public ImovinaNetUserImages[] images
    {
      get
      {
        return this._images;
      }
      set
      {
        this._images = value;
      }
    }

    public bool is_banned
    {
      get
      {
        return this._isBanned;
      }
      set
      {
        this._isBanned = value;
      }
    }

    public bool is_business
    {
      get
      {
        return this._isBusiness;
      }
      set
      {
        this._isBusiness = value;
      }
    }

    public bool is_phone_visible
    {
      get
      {
        return this._isPhoneVisible;
      }
      set
      {
        this._isPhoneVisible = value;
      }
    }

    /// <summary>
    /// The JSON key is lang, not language, so binding needs the attribute; without it Language
    /// would stay null after reading.
    /// </summary>
    [JsonProperty("lang")]
    public string Language
    {
      get
      {
        return this._language;
      }
      set
      {
        this._language = value;
      }
    }

    /// <summary>
    /// Typed object, so Newtonsoft.Json fills it with a JToken such as a JObject or JArray, or a
    /// primitive, rather than a typed model; code that reads it must check the runtime type.
    /// </summary>
    public object locations
    {
      get
      {
        return this._locations;
      }
      set
      {
        this._locations = value;
      }
    }

    [JsonProperty("name")]
    public string Name
    {
      get
      {
        return this._name;
      }
      set
      {
        this._name = value;
      }
    }

    public bool name_provided
    {
      get
      {
        return this._nameProvided;
      }
      set
      {
        this._nameProvided = value;
      }
    }

    public string phone
    {
      get
      {
        return this._phone;
      }
      set
      {
        this._phone = value;
      }
    }

    public ImovinaNetShowroomAddress showroom_address
    {
      get
      {
        return this._showroomAddress;
      }
      set
      {
        this._showroomAddress = value;
      }
    }

    public string verification_status
    {
      get
      {
        return this._verificationStatus;
      }
      set
      {
        this._verificationStatus = value;
      }
    }
  }
}
