/*
 * Checks through reflection that the interop types are wired as a COM coclass with an event
 * source, that a call through the coclass interface reaches the console-printing control, and that
 * the event provider takes the control but refuses a plain object.
 */
namespace Interop.TpaDiagnoseLib.Tests
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;
    
    public class InteropTests {
        
        [Fact]
        public void WorkspaceThroughCoclassInterfaceReachesControl() {
            Assert.Equal(typeof(TpaDiagnoseClass), typeof(TpaDiagnose).GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Equal(typeof(_DTpaDiagnose).GUID, typeof(TpaDiagnose).GUID);
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            TpaDiagnose diagnose = new TpaDiagnoseControl();
            diagnose.Workspace(17, "tpa.ini");
            // With 17 and "tpa.ini" the control prints "Workspace of module 17 from tpa.ini"; Trim
            // drops the newline WriteLine adds.
            Assert.Equal("Workspace of module 17 from tpa.ini", output.ToString().Trim());
        }
        
        [Fact]
        public void EventInterfaceHandsOnProviderOverControl() {
            ComEventInterfaceAttribute events = typeof(_DTpaDiagnoseEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            Assert.Equal(typeof(_DTpaDiagnoseEvents), events.SourceInterface);
            // The source interface name is expected to be followed by two null characters.
            Assert.Equal(events.SourceInterface.FullName + "\0\0", typeof(TpaDiagnoseClass).GetCustomAttribute<ComSourceInterfacesAttribute>().Value);
            Assert.Equal("_DTpaDiagnoseEvents_EventProvider", events.EventProvider.Name);
            // Finalize must be declared on the provider itself, not inherited.
            Assert.Equal(events.EventProvider, events.EventProvider.GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).DeclaringType);
            ((IDisposable)Activator.CreateInstance(events.EventProvider, new TpaDiagnoseControl())).Dispose();
            // Activator wraps the constructor's exception, so the cast failure appears as the
            // inner exception.
            TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(events.EventProvider, new object()));
            Assert.IsType<InvalidCastException>(refused.InnerException);
        }
    }
}
