using System.Diagnostics;

namespace Obsalin
{
    public class ImovinaNetUser
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImovinaNetUserData bz;

    public ImovinaNetUserData Data
    {
      get
      {
        return this.bz;
      }
      set
      {
        this.bz = value;
      }
    }
  }
}
