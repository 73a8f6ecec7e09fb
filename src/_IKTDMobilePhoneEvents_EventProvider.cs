/*
 * Exposes a COM connection point's events as the .NET event OnMessage. Adding a handler wraps it
 * in a sink helper, registers that helper with the connection point through Advise, and keeps it
 * in a list with its cookie. The connection point is looked up lazily from the container given to
 * the constructor, on the first subscription. Removing a handler unadvises the first helper
 * holding an equal delegate, while Finalize and Dispose unadvise every remaining helper and empty
 * the list.
 */
namespace ZalnoRio {
    internal sealed partial class _IKTDMobilePhoneEvents_EventProvider : _IKTDMobilePhoneEvents_Event, System.IDisposable {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs once, on the first subscription, and sets both the connection point and the helper
        /// list that the other members test or use.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsGuid;
            // These 16 bytes form the interface ID of the event interface whose connection point
            // is requested.
            byte[]  guidBytes = new byte[16];
            guidBytes[0] = (byte)0xd3;
            guidBytes[1] = (byte)0x6d;
            guidBytes[2] = (byte)0x38;
            guidBytes[3] = (byte)0x38;
            guidBytes[4] = (byte)0xd9;
            guidBytes[5] = (byte)0xaf;
            guidBytes[6] = (byte)0x0f;
            guidBytes[7] = (byte)0x46;
            guidBytes[8] = (byte)0xa7;
            guidBytes[9] = (byte)0xf6;
            guidBytes[10] = (byte)0x72;
            guidBytes[11] = (byte)0x9c;
            guidBytes[12] = (byte)0x40;
            guidBytes[13] = (byte)0xc5;
            guidBytes[14] = (byte)0x12;
            guidBytes[15] = (byte)0x14;
            eventsGuid = new System.Guid(guidBytes);
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _IKTDMobilePhoneEvents_EventProvider(object connectionPointContainer) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        public event System.Action OnMessage {
            add {
                // A null connection point means Init has not run yet.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IKTDMobilePhoneEvents_SinkHelper helper = new _IKTDMobilePhoneEvents_SinkHelper();
                helper.m_OnMessageDelegate = value;
                // Advise hands back a cookie, stored on the helper because Unadvise needs it
                // later.
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                m_aEventSinkHelpers.Add(helper);
            }
            remove {
                if (m_ConnectionPoint == null) {
                    // Nothing was ever subscribed, so there is nothing to remove.
                    return;
                }
                foreach (_IKTDMobilePhoneEvents_SinkHelper helper in m_aEventSinkHelpers) {
                    // Returning right after the removal stops the foreach from continuing over the
                    // list it just changed.
                    if (helper.m_OnMessageDelegate == value) {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        m_aEventSinkHelpers.Remove(helper);
                        return;
                    }
                }
            }
        }
        public void Finalize() {
            if (m_ConnectionPoint == null) {
                return;
            }
            foreach (_IKTDMobilePhoneEvents_SinkHelper helper in m_aEventSinkHelpers) {
                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            }
            m_aEventSinkHelpers.Clear();
        }
        public void Dispose() {
            Finalize();
            // The handlers are already unadvised, so the collector does not need to finalize this
            // object.
            System.GC.SuppressFinalize(this);
        }
    }
}
