/*
 * An AuthPoint with no state that reports an identity but is not federated.
 */
namespace com.obrotro.wi.config.auth {
    public class WebServerAuthPoint : AuthPoint {
        public WebServerAuthPoint() {
        }
        public override bool hasIdentity() {
            return true;
        }
        public override bool isFederated() {
            return false;
        }
    }
}
