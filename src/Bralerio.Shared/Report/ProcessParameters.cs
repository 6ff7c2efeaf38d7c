using System.Collections.Generic;

namespace Bralerio.Shared.Report
{
    ///<summary>
    ///Named values handed to a process, such as the OrganizationBranchID and ContactID that name a contact
    ///</summary>
    public class ProcessParameters : Dictionary<string, object>
    {
    }
}
