// Stand-in for the TpaDiagnose ActiveX control, a Windows COM component that does not exist here.
// Workspace prints the workspace it is asked to open; the container exposes no connection point.
namespace Interop.TpaDiagnoseLib
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    
    public class TpaDiagnoseControl : TpaDiagnose, IConnectionPointContainer {
        
        public void Workspace(int addrModule, string pathTpaIni) {
            Console.WriteLine("Workspace of module " + addrModule + " from " + pathTpaIni);
        }
        
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            ppEnum = null;
        }
        
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            ppCP = null;
        }
    }
}
