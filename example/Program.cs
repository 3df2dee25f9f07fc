using System;
using Interop.TpaDiagnoseLib;

// Usage: <addrModule> <pathTpaIni>. The real control on Windows, the stand-in elsewhere.
TpaDiagnose diagnose = OperatingSystem.IsWindows() ? new TpaDiagnose() : new TpaDiagnoseControl();
diagnose.Workspace(int.Parse(args[0]), args[1]);
