/*
 * Turns a configured bandwidth profile name into a BandwidthProfile value, matching the five names
 * without regard to case. The constructor is private, so parse is called statically.
 */
using System;
using com.obrotro.wing.types;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config {
    public class BandwidthProfileConfigurationParser {
        public const string CUSTOM = "Custom";
        public const string LOW = "Low";
        public const string MEDIUM = "Medium";
        public const string MEDIUM_HIGH = "MediumHigh";
        public const string HIGH = "High";
        private const string UNKNOWN_BANDWIDTH_PROFILE = "UnknownBandwidthProfile";
        private BandwidthProfileConfigurationParser() {
        }
        /// <summary>
        /// Each comparison matches the whole string, so checking Medium before MediumHigh cannot
        /// shadow it. "mediumhigh" gives MEDIUM_HIGH, while "Medium High" with a space reaches the
        /// exception.
        /// </summary>
        public static BandwidthProfile parse(string profileName) {
            if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.BandwidthProfileConfigurationParser.LOW, profileName)) {
                return BandwidthProfile.LOW;
            } else if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.BandwidthProfileConfigurationParser.MEDIUM, profileName)
                ) {
                return BandwidthProfile.MEDIUM;
            } else if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.BandwidthProfileConfigurationParser.MEDIUM_HIGH, profileName)
                ) {
                return BandwidthProfile.MEDIUM_HIGH;
            } else if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.BandwidthProfileConfigurationParser.HIGH, profileName)
                ) {
                return BandwidthProfile.HIGH;
            } else if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.BandwidthProfileConfigurationParser.CUSTOM, profileName)
                ) {
                // Custom has no preset value, so callers get null and must treat it as the custom
                // case, not as an error.
                return null;
            } else {
                // The exception carries the message key and the rejected name.
                throw new ConfigurationException(com.obrotro.wi.config.BandwidthProfileConfigurationParser.UNKNOWN_BANDWIDTH_PROFILE, 
                    profileName);
            }
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

}
