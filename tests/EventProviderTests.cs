/*
 * Checks that the provider delivers the stub's Send calls to added handlers, skips removed ones
 * and delivers nothing after Dispose.
 */
namespace ZalnoRio {
    public class EventProviderTests {
        [Xunit.Fact]
        public void HandlersGetEventsUntilUnadvised() {
            Stubs.Phone phone = new Stubs.Phone();
            _IKTDMobilePhoneEvents_EventProvider provider = new _IKTDMobilePhoneEvents_EventProvider(phone);
            string received = "";
            System.Action first = () => received += "1";
            provider.OnMessage += first;
            provider.OnMessage += () => received += "2";
            phone.Send();
            provider.OnMessage -= first;
            phone.Send();
            provider.Dispose();
            phone.Send();
            // The first Send reaches both handlers ("12"), the second reaches only the remaining
            // one ("2"), and the third after Dispose adds nothing.
            Xunit.Assert.Equal("122", received);
        }
    }
}
