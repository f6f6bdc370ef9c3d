/*
 * Wraps a single ImovinaNetUserData in a Data property, so a user record sits inside an outer
 * object with one member.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class ImovinaNetUser
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImovinaNetUserData _data;

    public ImovinaNetUserData Data
    {
      get
      {
        return this._data;
      }
      set
      {
        this._data = value;
      }
    }
  }
}
