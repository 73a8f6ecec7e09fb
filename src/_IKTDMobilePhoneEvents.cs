/*
 * Declares the phone's COM event interface, its .NET event form bound through ComEventInterface to
 * an event provider, and a sink that forwards each OnMessage callback to a stored delegate.
 */
namespace ZalnoRio {
    public interface _IKTDMobilePhoneEvents {
        void OnMessage();
    }

    [System.Runtime.InteropServices.ComEventInterface(typeof(_IKTDMobilePhoneEvents), typeof(_IKTDMobilePhoneEvents_EventProvider))]
    public interface _IKTDMobilePhoneEvents_Event {
        event System.Action OnMessage;
    }

    internal sealed class _IKTDMobilePhoneEvents_SinkHelper : _IKTDMobilePhoneEvents {
        public int m_dwCookie;
        public System.Action m_OnMessageDelegate;

        public void OnMessage() {
            m_OnMessageDelegate();
        }
    }
}
