/*
 * Mutable holder for an install caption key and two flags for showing remote and streaming links;
 * callers set the values and read them back through the paired getters.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	public class DisplayInstallCaptionData {
		private string installCaptionKey;
		private bool showRemoteLink;
		private bool showStreamingLink;

		/// <summary>
		/// Starts with an empty key and both links hidden.
		/// </summary>
		public DisplayInstallCaptionData() {
			installCaptionKey = "";
			showRemoteLink = false;
			showStreamingLink = false;
		}

		public virtual string getInstallCaptionKey() {
			return installCaptionKey;
		}

		public virtual void setInstallCaptionKey(string captionKey) {
			// Stores the value as given, with no null check, so the getter can return null after
			// this.
			installCaptionKey = captionKey;
		}

		public virtual bool getShowRemoteLink() {
			return showRemoteLink;
		}

		public virtual void setShowRemoteLink(bool remoteLink) {
			showRemoteLink = remoteLink;
		}

		public virtual bool getShowStreamingLink() {
			return showStreamingLink;
		}

		public virtual void setShowStreamingLink(bool streamingLink) {
			showStreamingLink = streamingLink;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() { 
			// The text comes from ObjectImpl.jloToString, not from the field values.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
    }
}
