using System;
using com.ms.vjsharp.lang;
using java.lang;
using System.Resources;
namespace com.obrotro.wi.config
{
	/// <summary>
	/// Holds the desktop appliance login options: whether a desktop choice list is shown, whether
	/// the embedded smart card control is used, and its PIN timeout.
	/// </summary>
	public class DACConfiguration
	{
		
		private bool multipleDesktopChoice;
		private bool embeddedSmartCardSSO;
		private int embeddedSmartCardSSOPinTimeout;
		///<summary>*
		///@param useChoiceList Indicates whether the DAC login pages should provide
		///a list of desktops as options or participate it SSO
		///*
		////
		
		public virtual void  setMultipleDesktopChoice(bool useChoiceList)
		{
			multipleDesktopChoice = useChoiceList;
		}
		///<summary>*
		///@return boolean
		///Indicates whether the DAC login pages should provide
		///a list of desktops as options or participate it SSO
		///*
		////
		
		public virtual bool getMultipleDesktopChoice()
		{
			return multipleDesktopChoice;
		}
		///<summary>*
		///@param useControl Indicates whether the DAC login pages will embedded SSO control.
		///*
		////
		
		public virtual void  setEmbeddedSmartCardSSO(bool useControl)
		{
			embeddedSmartCardSSO = useControl;
		}
		///<summary>*
		///@return boolean
		///Indicates whether the DAC login pages embedded SSO control.
		///*
		////
		
		public virtual bool getEmbeddedSmartCardSSO()
		{
			return embeddedSmartCardSSO;
		}
		///<summary>*
		///@param secs Indicates the pin timeout when SSO control is used.
		///*
		////
		
		public virtual void  setEmbeddedSmartCardSSOPinTimeout(int secs)
		{
			// Zero is rejected along with negatives, so a stored timeout is always at least one
			// second once set through here.
			if (secs <= 0)
				throw new java.lang.IllegalArgumentException("Embedded SSO PIN timeout must be a positive value");
			
			embeddedSmartCardSSOPinTimeout = secs;
		}
		///<summary> *
		///@return int 
		///Indicates the pin timeout when SSO control is used.
		///*
		////
		
		public virtual int getEmbeddedSmartCardSSOPinTimeout()
		{
			return embeddedSmartCardSSOPinTimeout;
		}
		
		public DACConfiguration()
		{
			multipleDesktopChoice = false;
			embeddedSmartCardSSO = false;
			// The PIN timeout starts at 20 seconds, a value the setter would also accept, since it
			// rejects only zero and negatives.
			embeddedSmartCardSSOPinTimeout = 20;
		}
		/// <summary> Returns a clone of this <tt>DACConfiguration</tt> object.
		/// 
		/// </summary>
		/// <returns> A clne of this <tt>DACConfiguration</tt> object
		/// </returns>
		/// <seealso cref="java.lang.Object#clone()" />
		public virtual System.Object  MemberwiseClone()
		{
			// ObjectImpl.clone runs before the shallow copy, and its result is discarded; the
			// returned object is the memberwise copy.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary> Returns the value of this <tt>DACConfiguration</tt> object encoded
		/// as a <tt>String</tt> in a 'Name: Value' format.
		/// 
		/// This method should normally only be used by a helper class, e.g.
		/// <tt>Configuration</tt>.
		/// 
		/// </summary>
		/// <returns> An encoded <tt>String</tt>
		/// </returns>
		/// <seealso cref="java.lang.Object#toString()" />
		public override System.String ToString()
		{
			// The text comes from the runtime's generic object formatting, not from anything built
			// in this class.
			return ObjectImpl.jloToString(this);
		}
	}
}
