namespace GARTENIA.Interop.Licence.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using GARTENIA.Interop.Licence.Stubs;
    using Xunit;

    public class InvalidLicenceEventTests
    {
        private readonly LicenceEventSource source = new LicenceEventSource();
        private readonly List<string> heard = new List<string>();

        /// <summary>
        /// As the runtime does: the provider that ComEventInterface names, over the event source.
        /// </summary>
        private _IDAKOLicenceEvents_Event ProviderOverSource()
        {
            Type provider = typeof(_IDAKOLicenceEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (_IDAKOLicenceEvents_Event) Activator.CreateInstance(provider, this.source);
        }

        private _IDAKOLicenceEvents_InvalidLicenceEventHandler Handler(string name)
        {
            // Each handler records "name:info", so heard shows both which handlers ran and in what
            // order.
            return info => this.heard.Add(name + ":" + info);
        }

        [Fact]
        public void HandlersHearInvalidLicenceUntilTheyComeOff()
        {
            _IDAKOLicenceEvents_Event events = this.ProviderOverSource();
            _IDAKOLicenceEvents_InvalidLicenceEventHandler first = this.Handler("first");
            events.InvalidLicence += first;
            events.InvalidLicence += this.Handler("second");

            this.source.RaiseInvalidLicence(tagLicenceEventInfos.LicenceKicked);
            // The assertion needs both handlers to run, in the order they were attached.
            Assert.Equal(new[] { "first:LicenceKicked", "second:LicenceKicked" }, this.heard);

            this.heard.Clear();
            // Removing by the same delegate instance must unadvise only that handler's sink,
            // leaving second attached.
            events.InvalidLicence -= first;
            this.source.RaiseInvalidLicence(tagLicenceEventInfos.ConnectionLost);
            Assert.Equal(new[] { "second:ConnectionLost" }, this.heard);

            this.heard.Clear();
            // This delegate was never attached; the test expects its removal to throw nothing and
            // change nothing.
            events.InvalidLicence -= this.Handler("never attached");
            this.source.RaiseInvalidLicence(tagLicenceEventInfos.TimeEllapsed);
            Assert.Equal(new[] { "second:TimeEllapsed" }, this.heard);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkStillAttached()
        {
            _IDAKOLicenceEvents_Event events = this.ProviderOverSource();
            events.InvalidLicence += this.Handler("first");
            events.InvalidLicence += this.Handler("second");

            // Releasing the connection point, Dispose's last step, needs a real COM object and
            // throws on this stand-in; the sinks are unadvised before it.
            Record.Exception(() => ((IDisposable) events).Dispose());
            // If any sink were still advised, this raise would add to heard and the empty check
            // would fail.
            this.source.RaiseInvalidLicence(tagLicenceEventInfos.LicenceReleased);
            Assert.Empty(this.heard);
        }
    }
}
