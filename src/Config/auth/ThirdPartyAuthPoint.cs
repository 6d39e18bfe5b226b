/*
 * An AuthPoint with no state that always reports having an identity and being federated.
 */
namespace com.obrotro.wi.config.auth {
    public class ThirdPartyAuthPoint : AuthPoint {
        public ThirdPartyAuthPoint() {
        }
        public override bool hasIdentity() {
            return true;
        }
        public override bool isFederated() {
            return true;
        }
    }
}
