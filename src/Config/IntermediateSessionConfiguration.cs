using System;
using java.util;
using com.obrotro.authentication.web;
using com.ms.vjsharp.lang;
namespace com.obrotro.wi.config
{
    /// <summary>
    /// Holds the authentication, farm, recovery farm and group settings of a session, and decides
    /// whether a newer set differs in a way that counts as critical.
    /// </summary>
    public class IntermediateSessionConfiguration : PropertyUpdateConfig
    {
        private AuthenticationConfiguration authConfig;
        private java.util.Hashtable farmConfig;
        private java.util.Hashtable farmGroups;
        private java.util.Hashtable recoveryFarmConfig;

        public IntermediateSessionConfiguration()
        {
            authConfig = null;
            farmConfig = null;
            farmGroups = null;
            recoveryFarmConfig = null;
        }

        public virtual AuthenticationConfiguration getAuthenticationConfiguration()
        {
            return authConfig;
        }
        public virtual void setAuthenticationConfiguration(AuthenticationConfiguration config)
        {
            authConfig = config;
        }

        public virtual Hashtable getFarmConfiguration()
        {
            return farmConfig;
        }
        public virtual void setFarmConfiguration(Hashtable config)
        {
            farmConfig = config;
        }

        public virtual Hashtable getRecoveryFarmConfiguration()
        {
            return recoveryFarmConfig;
        }
        public virtual void setRecoveryFarmConfiguration(Hashtable config)
        {
            recoveryFarmConfig = config;
        }

        public virtual Hashtable getFarmGroupsConfiguration()
        {
            return farmGroups;
        }
        public virtual void setFarmGroupsConfiguration(Hashtable config)
        {
            farmGroups = config;
        }

        /// <summary>
        /// Checks if a element from the second set exists
        /// in the first set. Supports null values for the
        /// two sets.
        /// </summary>
        private bool hasSetAnElementFromOldSet(java.util.HashSet newNames, java.util.HashSet oldNames)
        {
            // A null set on either side counts as sharing nothing, so the caller reports a change.
            if ((newNames == null) || (oldNames == null))
                return false;

            java.util.Iterator it = oldNames.iterator();

            while (it.hasNext())
            {
                String currentName = (String)it.next();
                if (newNames.contains(currentName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the farm configuration for any changes
        /// </summary>
        private bool hasFarmConfigChanged(java.util.Map newFarms, java.util.Map oldFarms, bool isFarmRemovalCritical)
        {
            // verify that there is a valid configuration
            if ((newFarms == null) && (oldFarms == null))
            {
                return false;
            }
            // Exactly one side null means a farm list was added or removed.
            if ((newFarms == null) ^ (oldFarms == null))
            {
                return true;
            }

            int size_new = newFarms.size();
            int size_old = oldFarms.size();

            // is the number of farms different
            if (isFarmRemovalCritical && (size_new != size_old))
            {
                return true;
            }


            // is any new farm missing from the old farm config
            if (size_new <= size_old)
            {
                java.util.Iterator it = newFarms.keySet().iterator();
                while (it.hasNext())
                {
                    String farm = (String)it.next();

                    java.util.HashSet newNameSet = (java.util.HashSet)newFarms.get(farm);
                    java.util.HashSet oldNameSet = (java.util.HashSet)oldFarms.get(farm);

                    // One shared name is enough, so editing part of a farm's name list is not
                    // reported.
                    if (!hasSetAnElementFromOldSet(newNameSet, oldNameSet))
                    {
                        return true;
                    }
                }

                return false;
            }
            return true;
        }

        private bool hasGroupsChanged(java.util.Map newGroups, java.util.Map oldGroups)
        {
            //verify that there are valid configurations
            if ((newGroups == null) && (oldGroups == null))
            {
                return false;
            }
            if ((newGroups == null) ^ (oldGroups == null))
            {
                return true;
            }

            //verify that the two configurations have the same number of entries
            if (newGroups.size() != oldGroups.size())
            {
                return true;
            }


            //check if key presence and set contents are identical
            java.util.Iterator it = newGroups.keySet().iterator();
            while (it.hasNext())
            {
                String key = (String)it.next();
                java.util.Set oldSet = (java.util.Set)oldGroups.get(key);
                java.util.Set newSet = (java.util.Set)newGroups.get(key);

                // Sets must match exactly; equal size plus containsAll rules out both added and
                // swapped group names.
                if ((oldSet == null) || (newSet == null)
                    || (oldSet.size() != newSet.size())
                    || (!oldSet.containsAll(newSet)))
                {
                    return true;
                }
            }


            return false;
        }

        public virtual bool hasCriticalUpdates(PropertyUpdateConfig @object)
        {
            if (@object is IntermediateSessionConfiguration)
            {
                IntermediateSessionConfiguration newConfig = (IntermediateSessionConfiguration)@object;

                bool configurationChanged;
                bool authenticationSettingChanged;
                bool recoveryFarmChanged;
                bool groupsChanged;

                // Throws if this instance has no authentication configuration, because the
                // constructor leaves it null.
                authenticationSettingChanged = !getAuthenticationConfiguration().Equals(newConfig.getAuthenticationConfiguration());
                recoveryFarmChanged = hasFarmConfigChanged(newConfig.getRecoveryFarmConfiguration(), recoveryFarmConfig, true);
                configurationChanged = hasFarmConfigChanged(newConfig.getFarmConfiguration(), farmConfig, false);
                groupsChanged = hasGroupsChanged(farmGroups, newConfig.getFarmGroupsConfiguration());
                bool hasCriticalUpdates = configurationChanged || recoveryFarmChanged || authenticationSettingChanged || groupsChanged;

                return hasCriticalUpdates;
            }

            // Any object of another type is always treated as a critical update.
            return true;
        }

        /// <summary>
        /// Creates and returns a clone of this IntermediateSessionConfiguration instance.
        /// </summary>
        /// <returns>A clone.
        /// </returns>
        /// <seealso cref="java.lang.Object#clone()"/>
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary> Returns the value of this IntermediateSessionConfiguration object encoded
        /// as a String in a 'Name: Value' format.
        /// 
        /// This method should normally only be used by a helper class, e.g.
        /// {@link IntermediateSessionConfiguration Configuration}.
        /// 
        /// </summary>
        /// <returns> An encoded String
        /// </returns>
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
