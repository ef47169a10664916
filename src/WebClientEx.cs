/*
 * A WebClient whose every request gets a timeout in milliseconds, 10000 unless the constructor is
 * given another value, set in GetWebRequest.
 */
using System.Net;

namespace Spotter {
    public class WebClientEx: WebClient {
        private int _timeout = 10000;
        public WebClientEx() {
        }
        public WebClientEx(int timeout) {
            _timeout = timeout;
        }
        protected override WebRequest GetWebRequest(System.Uri address) {
            WebRequest wr = base.GetWebRequest(address);
            wr.Timeout = _timeout;
            return wr;
        }
    }
}
