using System.Collections.Generic;

namespace Bralerio.Shared
{
    ///<summary>
    ///Named values that a look-up is narrowed by: each name is a column, each value what that column must hold
    ///</summary>
    public class DBParameters : Dictionary<string, object>
    {
    }
}
