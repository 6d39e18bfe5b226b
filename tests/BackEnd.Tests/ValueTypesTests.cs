/*
 * Checks that each configuration value type reads its own text back as the very same instance,
 * both as written and upper-cased, through the types' fromString methods and through
 * ConfigurationParser's parse methods. It also checks that unknown text reads as null. Each data
 * row pairs an instance or a text with the parsing function to apply.
 */
using System;
using com.obrotro.wi.config;
using com.obrotro.wi.types;
using Xunit;

namespace BackEnd.Tests
{
    public class ValueTypesTests
    {
        // For each type the instance its fromString reaches last (or an array/list-scanned one),
        // so a missing or duplicate name anywhere before it breaks the round trip.
        public static TheoryData<object, Func<string, object>> Instances => new TheoryData<object, Func<string, object>>
        {
            { WIAuthType.CERTIFICATE_SINGLE_SIGN_ON, s => WIAuthType.fromString(s) },
            { MPSClientType.EMBEDDED_RDP, s => MPSClientType.fromString(s) },
            { ProductType.XEN_DESKTOP, s => ProductType.fromString(s) },
            { IcaAuthType.KERBEROS_PASSTHROUGH, s => IcaAuthType.fromString(s) },
            { CredentialFormat.DOMAIN_USERNAME, s => CredentialFormat.fromString(s) },
            { ShowPasswordExpiryWarning.CUSTOM, s => ShowPasswordExpiryWarning.fromString(s) },
            { InstallCaptionState.OFF, s => InstallCaptionState.fromString(s) },
            { LayoutType.COMPACT, s => LayoutType.fromString(s) },
            { LayoutMode.ADVANCED, s => LayoutMode.fromString(s) },
            { UserInterfaceBranding.DESKTOPS, s => UserInterfaceBranding.fromString(s) },
            { ReconnectOption.NONE, s => ReconnectOption.fromString(s) },
            { PNAChangePasswordMethod.PROXY, s => PNAChangePasswordMethod.fromString(s) },
            { TriState.AUTO, s => TriState.fromString(s) },
            { JavaPackage.ZERO_LATENCY, s => JavaPackage.fromString(s) },
            { AudioQualityPreference.OFF, s => AudioQualityPreference.fromString(s) },
            { ColorDepthPreference.COLOR_HIGH, s => ColorDepthPreference.fromString(s) },
            { ResourceLocation.PRIVATE, s => ResourceLocation.fromString(s) },
        };

        // The configuration parsers compare upper-cased literals; each type's text must match them.
        public static TheoryData<object, Func<string, object>> ParsedFromConfiguration => new TheoryData<object, Func<string, object>>
        {
            { MPSClientType.LOCAL_ICA, s => ConfigurationParser.parseMPSClientType(s) },
            { JavaPackage.ZERO_LATENCY, s => ConfigurationParser.parseJavaPackage(s) },
            { ReconnectOption.DISCONNECTED_AND_ACTIVE, s => ConfigurationParser.parseReconnectOption(s) },
            { LayoutType.NORMAL, s => ConfigurationParser.parseLayoutType(s) },
            { LayoutMode.ADVANCED, s => ConfigurationParser.parseLayoutMode(s) },
            { CredentialFormat.DOMAIN_USERNAME, s => ConfigurationParser.parseCredentialFormat(s) },
            { TriState.AUTO, s => ConfigurationParser.parseTriState(s) },
        };

        [Theory]
        [MemberData(nameof(Instances))]
        [MemberData(nameof(ParsedFromConfiguration))]
        public void TextReadsBackAsTheSameInstanceIgnoringCase(object value, Func<string, object> fromString)
        {
            // Assert.Same rather than Equal: parsing must return the shared instance, and the
            // upper-cased form proves that matching ignores case.
            Assert.Same(value, fromString(value.ToString()));
            Assert.Same(value, fromString(value.ToString().ToUpperInvariant()));
        }

        /// <summary>
        /// Each row pairs a parser with a text it should not recognise; LayoutType covers both an
        /// unknown word and null.
        /// </summary>
        public static TheoryData<Func<string, object>, string> UnknownTexts => new TheoryData<Func<string, object>, string>
        {
            { s => LayoutType.fromString(s), "Wide" },
            { s => LayoutType.fromString(s), null },
            { s => TriState.fromString(s), " On " },              // no trimming here
            { s => MPSClientType.fromString(s), "ICA" },          // array scan
            { s => WIAuthType.fromString(s), "CertificateSingle" }, // list scan
        };

        [Theory]
        [MemberData(nameof(UnknownTexts))]
        public void UnknownTextGivesNull(Func<string, object> fromString, string text)
        {
            // Unknown, null and space-padded texts all give null instead of throwing.
            Assert.Null(fromString(text));
        }
    }
}
