/*
 * Decides whether a user should be warned that their password is about to expire, from a
 * show-warning mode and a warning period in days. The mode defaults to NEVER and the period to 14.
 * The two-argument constructors check that the period is within 0 to 999 and turn bad input into
 * ConfigurationException with a message key. isUserNotificationRequired only considers successful
 * token validations. For those, NEVER gives no warning, WINDOWS_POLICY uses the validation
 * result's own flag, and CUSTOM compares the days left with the period. Equality and hashing use
 * only the mode and the period.
 */
namespace com.obrotro.wi.config
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using javaUtil = java.util;
    using javaLang = java.lang;
    using com.obrotro.wi.types;
    using com.obrotro.wing;
    using com.obrotro.wing.types;
    using com.obrotro.wing.util;
    
    
    public sealed class PasswordExpiryWarningPolicy
    {
        
        /// <summary>
        /// The period message key carries the offending value, either the raw string or the parsed
        /// integer.
        /// </summary>
        private const string MSGKEY_INVALID_SHOW_PASSWORD_EXPIRY = "InvalidShowPasswordExpiryWarning";
        
        private const string MSGKEY_INVALID_PASSWORD_EXPIRY_WARN_PERIOD = "InvalidPasswordExpiryWarningPeriod";
        
        /// <summary>
        /// Upper bound both for the configured warning period and for the days-until-expiry that
        /// CUSTOM mode treats as meaningful.
        /// </summary>
        private const int DAYS_UNTIL_EXPIRY_MAX = 999;
        
        private ShowPasswordExpiryWarning warnMode;
        
        /// <summary>
        /// Fallbacks used when no mode or no period is configured.
        /// </summary>
        private ShowPasswordExpiryWarning defaultMode;
        
        private int warnPeriod;
        
        private int defaultPeriod;
        
        /// <summary>
        /// Gives NEVER with a 14-day period; no validation is needed for these values.
        /// </summary>
        public PasswordExpiryWarningPolicy()
        {
            this.warnMode = null;
            this.defaultMode = ShowPasswordExpiryWarning.NEVER;
            this.warnPeriod = 0;
            this.defaultPeriod = 14;
            this.warnMode = this.defaultMode;
            this.warnPeriod = this.defaultPeriod;
        }
        
        [JavaThrownExceptions("1;com/obrotro/wi/config/ConfigurationException;")]
        public PasswordExpiryWarningPolicy(ShowPasswordExpiryWarning warnMode, int warnPeriod)
        {
            this.warnMode = null;
            this.defaultMode = ShowPasswordExpiryWarning.NEVER;
            this.warnPeriod = 0;
            this.defaultPeriod = 14;
            this.warnMode = warnMode;
            this.warnPeriod = warnPeriod;
            // Only the period is checked: -1 or 1000 raises ConfigurationException carrying the
            // number, and the mode is stored as given.
            if (!this.isValidPeriod(this.warnPeriod))
            {
                throw new ConfigurationException(MSGKEY_INVALID_PASSWORD_EXPIRY_WARN_PERIOD, new javaLang.Integer(warnPeriod));
            }
        }
        
        /// <summary>
        /// From the raw SHOWPASSWORDEXPIRYWARNING and PASSWORDEXPIRYWARNINGPERIOD settings; either
        /// may be null, which gives the default mode or period.
        /// </summary>
        [JavaThrownExceptions("1;com/obrotro/wi/config/ConfigurationException;")]
        public PasswordExpiryWarningPolicy(string showPasswordExpiryWarning, string passwordExpiryWarningPeriod)
        {
            this.warnMode = null;
            this.defaultMode = ShowPasswordExpiryWarning.NEVER;
            this.warnPeriod = 0;
            this.defaultPeriod = 14;
            // The mode is parsed first, so an unknown mode is reported before any period error.
            this.warnMode = this.parseShowPasswordExpiryWarning(showPasswordExpiryWarning);
            try
            {
                this.warnPeriod = this.parseExpiryWarningPeriod(passwordExpiryWarningPeriod);
            }
            catch (javaLang.NumberFormatException)
            {
                // Text that is not a number, such as "two weeks", is reported with the original
                // string.
                throw new ConfigurationException(MSGKEY_INVALID_PASSWORD_EXPIRY_WARN_PERIOD, passwordExpiryWarningPeriod);
            }
            // Parsed values outside 0 to 999, for example "1500", are rejected here.
            if (!this.isValidPeriod(this.warnPeriod))
            {
                throw new ConfigurationException(MSGKEY_INVALID_PASSWORD_EXPIRY_WARN_PERIOD, new javaLang.Integer(warnPeriod));
            }
        }
        
        public bool isUserNotificationRequired(AccessTokenValidity result)
        {
            bool retVal = false;
            // A missing result, or a validation that is neither SUCCESS nor
            // SUCCESS_IN_EXPIRY_PERIOD, gives no warning whatever the mode.
            if (result == null)
            {
                retVal = false;
            }
            else if (((result.getValidationResult() != AccessTokenValidationResult.SUCCESS) 
                        && (result.getValidationResult() != AccessTokenValidationResult.SUCCESS_IN_EXPIRY_PERIOD)))
            {
                retVal = false;
            }
            else if (ShowPasswordExpiryWarning.NEVER.Equals(this.warnMode))
            {
                retVal = false;
            }
            else if (ShowPasswordExpiryWarning.WINDOWS_POLICY.Equals(this.warnMode))
            {
                // WINDOWS_POLICY relies on the validation result's own warning flag.
                retVal = result.isPasswordWarningRequired();
            }
            else if (ShowPasswordExpiryWarning.CUSTOM.Equals(this.warnMode))
            {
                int daysUntilExpiry = result.getDaysUntilPasswordExpiry();
                if (((daysUntilExpiry < 0) 
                            || (daysUntilExpiry > DAYS_UNTIL_EXPIRY_MAX)))
                {
                    // silently ignore this - it means that we don't have a sensible date at all
                    retVal = false;
                }
                else if ((daysUntilExpiry == 0))
                {
                    // On the day of expiry itself the decision goes back to the result's flag
                    // instead of the period.
                    retVal = result.isPasswordWarningRequired();
                }
                else
                {
                    // Warns when the days left fall within the period, inclusive: with a period of
                    // 14, 14 days left warns and 15 does not.
                    retVal = ((daysUntilExpiry > this.warnPeriod) 
                                == false);
                }
            }
            // A mode that matches none of the three branches leaves the result false.
            return retVal;
        }
        
        public override string ToString()
        {
            return (("warnPeriod=" + this.warnPeriod) 
                        + (",showMode=" + this.warnMode.ToString()));
        }
        
        public int getWarnPeriod()
        {
            return this.warnPeriod;
        }
        
        public ShowPasswordExpiryWarning getWarnMode()
        {
            return this.warnMode;
        }
        
        /// <summary>
        /// Two policies are equal when both period and mode match; a null argument, or one that is
        /// not a policy, is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj is PasswordExpiryWarningPolicy) == false)
            {
                return false;
            }
            PasswordExpiryWarningPolicy other = ((PasswordExpiryWarningPolicy)(obj));
            return (((this.warnPeriod != other.warnPeriod) 
                        || !this.warnMode.Equals(other.warnMode)) 
                        == false);
        }
        
        /// <summary>
        /// Combines a fixed seed with the mode's hash and adds the period, so it uses the same two
        /// fields as Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int retVal = -396771944;
            retVal = (retVal ^ this.warnMode.GetHashCode());
            retVal = (retVal + this.warnPeriod);
            return retVal;
      }
        
        private bool isValidPeriod(int period)
        {
            if (((period < 0) 
                        || (period > DAYS_UNTIL_EXPIRY_MAX)))
            {
                return false;
            }
            return true;
        }
        
        [JavaThrownExceptions("1;java/lang/NumberFormatException;")]
        private int parseExpiryWarningPeriod(string period)
        {
            // A missing period means 14 days. Otherwise surrounding whitespace is trimmed, and
            // parseInt throws NumberFormatException on non-numeric text, which the string
            // constructor converts.
            if (period == null)
            {
                return 14;
            }
            return javaLang.Integer.parseInt(StringImpl.trim(period));
        }
        
        [JavaThrownExceptions("1;com/obrotro/wi/config/ConfigurationException;")]
        private ShowPasswordExpiryWarning parseShowPasswordExpiryWarning(string str)
        {
            // Null or blank text gives the default mode; anything fromString does not recognise is
            // rejected with the raw string as the message argument.
            if (((str == null) 
                        || (StringImpl.length(StringImpl.trim(str)) == 0)))
            {
                return this.defaultMode;
            }
            ShowPasswordExpiryWarning value = ShowPasswordExpiryWarning.fromString(str);
            if ((value == null))
            {
                throw new ConfigurationException(MSGKEY_INVALID_SHOW_PASSWORD_EXPIRY, str);
            }
            return value;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
