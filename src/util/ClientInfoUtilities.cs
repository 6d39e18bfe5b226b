using System;
using com.obrotro.wing.util;

namespace com.obrotro.wi.util
{
	
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// Static helpers only; the private constructor keeps it from being created.
	/// </summary>
	public class ClientInfoUtilities
	{
		
		private ClientInfoUtilities()
		{
		}
		
		/// <summary> Checks whether we need to load a GIF vs a PNG for certain browsers.
		/// 
		/// </summary>
		/// <param name="clientInfo">
		/// The client info containing OS and browser information that we need.
		/// </param>
		/// <param name="originalName">
		/// The original image name that we want to use if all browsers support PNGs. If we have a PNG (given
		/// by the original name param) then we want to NOT make a change, hence the name is returned unchanged.
		/// </param>
		/// <returns> Returns the image name the client needs to view.
		/// </returns>
		public static System.String getImageName(ClientInfo clientInfo, System.String originalName)
		{
			System.String imageName = originalName;
			
			// Only names ending in lower-case ".png" are swapped; other names come back unchanged.
			if (StringImpl.endsWith(originalName, ".png"))
			{
				// never fully support the 'alpha' property of the PNG image, therefore we need to load
				// a GIF image instead.
				if (!isPNGFullySupported(clientInfo))
				{
					// Replaces every ".png" in the name, not just the suffix, so "a.png.png"
					// becomes "a.gif.gif".
					imageName = Strings.replace(originalName, ".png", ".gif");
				}
			}
			
			return imageName;
		}
		
		/// <summary> Determines if the client supports PNG (Portable Network Graphic) images and that they are
		/// fully featured.
		/// 
		/// </summary>
		/// <param name="clientInfo">
		/// The client information.
		/// </param>
		/// <returns> <code>true</code> if PNGs are fully supported, <code>false</code> otherwise.
		/// </returns>
		public static bool isPNGFullySupported(ClientInfo clientInfo)
		{
			// Each check can only set the result to true, so the order of checks does not matter.
			bool supported = false;
			
			// Internet Explorer used to support PNGs, but they never fully
			// supported the alpha property.
			
			if (clientInfo.osWin32() || clientInfo.osWin64())
			{
				if (clientInfo.isIE() && clientInfo.getBrowserVersionMajor() >= 7)
				{
					supported = true;
				}
			}
			// Mozilla and WebKit count as supported whatever their version.
			if (clientInfo.isMozillaBased() || clientInfo.isWebKit())
			{
				supported = true;
			}
			
			// Netscape 7+ supports PNGs.
			
			if (clientInfo.isNetscape())
			{
				if (clientInfo.getBrowserVersionMajor() > 6)
				{
					supported = true;
				}
			}
			
			// Opera 6+ supports PNGs.
			
			if (clientInfo.isOpera())
			{
				if (clientInfo.getBrowserVersionMajor() >= 6)
				{
					supported = true;
				}
			}
			
			return supported;
		}
		
		/// <summary> Whether the client needs the DirectX filter to display the alpha channel of PNG images.
		/// 
		/// 
		/// </summary>
		public static bool requiresDirectXFilterToShowPngAlpha(ClientInfo clientInfo)
		{
			// True only for IE 5.5 up to 6.x on Windows; IE 5.0 and IE 7 or later do not need it.
			bool directXFilterRequired = false;
			
			if (clientInfo.isIE())
			{
				if (clientInfo.osWin32() || clientInfo.osWin64())
				{
					if (clientInfo.getBrowserVersionMajor() == 6)
					{
						directXFilterRequired = true;
						
					}
					else if (clientInfo.getBrowserVersionMajor() == 5)
					{
						if (clientInfo.getIEBrowserVersionMinor() >= 5)
						{
							directXFilterRequired = true;
						}
					}
				}
			}
			
			return directXFilterRequired;
		}
	}
}
