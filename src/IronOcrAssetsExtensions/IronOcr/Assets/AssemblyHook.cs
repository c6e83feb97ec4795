/*
 * Exposes the assembly that contains AssemblyHook, which is looked up again on each Reference
 * call.
 */
using System.Reflection;

namespace IronOcr.Assets
{
    public class AssemblyHook
    {
        public static Assembly Reference
        {
            get
            {
                return Assembly.GetAssembly(typeof(AssemblyHook));
            }
        }

        public string _instance = "";
    }
}
