// Stand-in for the phone's COM server, which these machines lack.
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace ZalnoRio.Stubs {
    public sealed class Phone : IConnectionPointContainer, IConnectionPoint {
        private ArrayList m_aSinks = new ArrayList();
        /// <summary>
        /// riid is ignored here, whereas a real COM container fails with CONNECT_E_NOCONNECTION for
        /// an unsupported interface.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            ppCP = this;
        }
        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = m_aSinks.Add(pUnkSink);
        }
        public void Unadvise(int dwCookie) {
            m_aSinks[dwCookie] = null;
        }
        public void Send() {
            foreach (_IKTDMobilePhoneEvents sink in m_aSinks) {
                if (sink != null) {
                    sink.OnMessage();
                }
            }
        }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
    }
}
