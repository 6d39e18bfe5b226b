/*
 * Immutable record of a client setup file, holding the key for its friendly name, its directory
 * and its file name, and compared by value.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


    public sealed class MPSClientSetupInfo {
		private string setupFilename;
		private string setupDirectory;
		private string friendlyNameKey;

		public MPSClientSetupInfo(string key, string dir, string file) {
			// Rejecting nulls here means every field is non-null afterwards, which the hash and
			// ToString rely on.
			if (key == null || dir == null || file == null) {
				throw new java.lang.IllegalArgumentException("Cannot have null arguments");
			}
			
			this.friendlyNameKey = key;
			this.setupDirectory = dir;
			this.setupFilename = file;
		}

		public string getFileName() {
			return setupFilename;
		}

		public string getDirectory() {
			return setupDirectory;
		}

		public string getFriendlyNameKey() {
			return friendlyNameKey;
		}

		public override string ToString() {
			// The format is "key : directory/file"; for example key "k", directory "setup" and
			// file "a.exe" give "k : setup/a.exe".
			return new java.lang.StringBuffer()
				.append(friendlyNameKey)
				.append(" : ")
				.append(setupDirectory)
				.append("/")
				.append(setupFilename).ToString();
		}

		public override int GetHashCode() {
			// XOR of the three string hashes; case-sensitive like Equals, so values that Equals
			// matches hash alike.
			return com.ms.vjsharp.lang.StringImpl.hashCode(setupFilename) ^ com.ms.vjsharp.lang.StringImpl.hashCode(setupDirectory) ^ com.ms.vjsharp.lang.StringImpl.hashCode(friendlyNameKey);
		}

		public override bool Equals(object o) {
			if (!(o is MPSClientSetupInfo)) {
				return false;
			}
			
			MPSClientSetupInfo other = (MPSClientSetupInfo) o;
			// Compares file name, then directory, then key, all case-sensitive, stopping at the
			// first difference.
			if (!Objects.equals(this.setupFilename, other.setupFilename)) {
				return false;
			}
			
			if (!Objects.equals(this.setupDirectory, other.setupDirectory)) {
				return false;
			}
			
			return Objects.equals(this.friendlyNameKey, other.friendlyNameKey);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
