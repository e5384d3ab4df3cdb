// Stand-in for the IrisSkin skin engine, a renderer that is not served: it holds SkinFile and draws nothing.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public string SkinFile { get; set; }
    }
}
