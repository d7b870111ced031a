// Stands in for IdeaBlade (DevForce classic) persistence: the assembly-loader component the main form hosts.
using System.Windows.Forms;

namespace IdeaBlade.EntityServices
{
    /// <summary>
    /// Design-time component that made sure the model assemblies were loaded; the stand-in loads
    /// nothing and shows nothing.
    /// </summary>
    public class AssemblyLoader : Control
    {
        public AssemblyLoader()
        {
            Visible = false;
        }
    }
}
