/*
 * Configures RADIUS as a two-factor method with four settings: a failed-server duration, a
 * load-balancing flag, a request timeout and a list of server addresses. The name is always
 * RADIUS, passed through the base constructor, and Equals and GetHashCode are built from the four
 * settings alone.
 */
using com.obrotro.wi.util;
using com.obrotro.wing.types;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.auth {
    public sealed class RADIUSAuth : TwoFactorAuthMethod {
        private int failedServerDuration;
        private bool loadBalancingEnabled;
        private int requestTimeout;
        private java.util.List servers;
        public const string MSGKEY_NO_RADIUS_SERVERS = "NoRadiusServers";
        public const string MSGKEY_UNKNOWN_RADIUS_SERVER_OBJECT = "UnknownRadiusServerObject";
        public const string MSGKEY_NULL_RADIUS_SERVER = "NullRadiusServer";
        public const string MSGKEY_NULL_RADIUS_SERVER_HOSTNAME = "NullRadiusServerHostname";
        public const string NAME = "RADIUS";

        public RADIUSAuth() : base(com.obrotro.wi.config.auth.RADIUSAuth.NAME) {
            // The defaults are 3600 for the failed-server duration and 30 for the request timeout.
            // The setters accept any int, including zero or negative values.
            this.failedServerDuration = 3600;
            this.loadBalancingEnabled = false;
            this.requestTimeout = 30;
            this.servers = new java.util.ArrayList();
        }
        public int getFailedServerDuration() {
            return this.failedServerDuration;
        }
        public void setFailedServerDuration(int d) {
            this.failedServerDuration = d;
        }
        public bool getLoadBalancingEnabled() {
            return this.loadBalancingEnabled;
        }
        public void setLoadBalancingEnabled(bool l) {
            this.loadBalancingEnabled = l;
        }
        public int getRequestTimeout() {
            return this.requestTimeout;
        }
        public void setRequestTimeout(int t) {
            this.requestTimeout = t;
        }
        /// <summary>
        /// Returns the stored list itself. There is no setter, so servers are added with addServer
        /// or through this list, and the list route skips the null check.
        /// </summary>
        public java.util.List getServers() {
            return this.servers;
        }
        public void addServer(com.obrotro.wing.types.ServiceAddress s) {
            if (s == null) {
                throw new java.lang.IllegalArgumentException("Cannot add null server."
                    );
            }
            this.servers.add(s);
        }
        /// <summary>
        /// The inherited name is not compared: every instance gets NAME from its constructor and
        /// TwoFactorAuthMethod has no way to change it, so the four settings decide equality.
        /// </summary>
        public override bool Equals(object obj) {
            if (!(obj is RADIUSAuth)) {
                return false;
            } else {
                com.obrotro.wi.config.auth.RADIUSAuth other = (com.obrotro.wi.config.auth.RADIUSAuth)obj;            
                if (this.failedServerDuration != other.failedServerDuration) {
                    return false;
                }
                if (this.loadBalancingEnabled != other.loadBalancingEnabled) {
                    return false;
                }
                if (this.requestTimeout != other.requestTimeout) {
                    return false;
                }
                if (!com.obrotro.wing.util.Objects.equals(this.servers, other.servers)) {
                    return false;
                }
                return true;
            }
        }
        public override int GetHashCode() {
            // The two int settings are XORed in directly, so the defaults contribute 3600 ^ 30 =
            // 3598. The load-balancing constant is added only when that flag is on.
            int hash = 1739299585 ^ StringImpl.hashCode(NAME);
            hash ^= this.failedServerDuration;
            if (this.loadBalancingEnabled) {
                hash ^= 360270654;
            }
            hash ^= this.requestTimeout;
            if (this.servers != null) {
                hash ^= this.servers.GetHashCode();
            }
            return hash;
        }

    }
}
