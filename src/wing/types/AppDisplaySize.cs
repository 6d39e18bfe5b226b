namespace com.obrotro.wing.types
{
	using System;
	using System.Globalization;

	/// <summary>
	/// The size of a session window: seamless (each application in its own window), full screen,
	/// a percentage of the screen or a size in pixels. Equal by value. ToString gives "seamless",
	/// "fullscreen", a percentage such as "80%" or a pixel size such as "1024x768", the text that
	/// fromString reads back.
	/// </summary>
	public sealed class AppDisplaySize
	{
		private const string SEAMLESS_STR = "seamless";
		private const string FULLSCREEN_STR = "fullscreen";

		private const int KIND_SEAMLESS = 0;
		private const int KIND_FULLSCREEN = 1;
		private const int KIND_PERCENTAGE = 2;
		private const int KIND_PIXELS = 3;

		public static readonly AppDisplaySize SEAMLESS = new AppDisplaySize(KIND_SEAMLESS, 0, 0L, 0L);
		public static readonly AppDisplaySize FULLSCREEN = new AppDisplaySize(KIND_FULLSCREEN, 0, 0L, 0L);

		private readonly int kind;
		private readonly int percentage;
		private readonly long width;
		private readonly long height;

		private AppDisplaySize(int kind, int percentage, long width, long height)
		{
			this.kind = kind;
			this.percentage = percentage;
			this.width = width;
			this.height = height;
		}

		public static AppDisplaySize createPixelSize(long width, long height)
		{
			return new AppDisplaySize(KIND_PIXELS, 0, width, height);
		}

		public bool isSeamless()
		{
			return kind == KIND_SEAMLESS;
		}

		public bool isPercentage()
		{
			return kind == KIND_PERCENTAGE;
		}

		public bool isPixels()
		{
			return kind == KIND_PIXELS;
		}

		/// <summary>
		/// The percentage of the screen; 0 unless this is a percentage size.
		/// </summary>
		public int getPercentage()
		{
			return percentage;
		}

		/// <summary>
		/// The width in pixels; 0 unless this is a pixel size.
		/// </summary>
		public long getWidth()
		{
			return width;
		}

		/// <summary>
		/// The height in pixels; 0 unless this is a pixel size.
		/// </summary>
		public long getHeight()
		{
			return height;
		}

		/// <summary>
		/// Reads "seamless" or "fullscreen" (ignoring case), "N%" with N from 1 to 100, or "WxH"
		/// with W and H positive (either x). Surrounding blanks are ignored. Any other text,
		/// including null and the empty string, gives null.
		/// </summary>
		public static AppDisplaySize fromString(string str)
		{
			if (str == null)
			{
				return null;
			}
			string text = str.Trim();
			if (string.Equals(text, SEAMLESS_STR, StringComparison.OrdinalIgnoreCase))
			{
				return SEAMLESS;
			}
			if (string.Equals(text, FULLSCREEN_STR, StringComparison.OrdinalIgnoreCase))
			{
				return FULLSCREEN;
			}
			if (text.EndsWith("%", StringComparison.Ordinal))
			{
				int percent;
				if (int.TryParse(text.Substring(0, text.Length - 1), NumberStyles.None, CultureInfo.InvariantCulture, out percent)
					&& percent >= 1 && percent <= 100)
				{
					return new AppDisplaySize(KIND_PERCENTAGE, percent, 0L, 0L);
				}
				return null;
			}
			int separator = text.IndexOfAny(new char[] { 'x', 'X' });
			if (separator > 0)
			{
				long w;
				long h;
				if (long.TryParse(text.Substring(0, separator), NumberStyles.None, CultureInfo.InvariantCulture, out w)
					&& long.TryParse(text.Substring(separator + 1), NumberStyles.None, CultureInfo.InvariantCulture, out h)
					&& w > 0L && h > 0L)
				{
					return createPixelSize(w, h);
				}
			}
			return null;
		}

		public override string ToString()
		{
			switch (kind)
			{
				case KIND_SEAMLESS:
					return SEAMLESS_STR;
				case KIND_FULLSCREEN:
					return FULLSCREEN_STR;
				case KIND_PERCENTAGE:
					return percentage.ToString(CultureInfo.InvariantCulture) + "%";
				default:
					return width.ToString(CultureInfo.InvariantCulture) + "x" + height.ToString(CultureInfo.InvariantCulture);
			}
		}

		public override bool Equals(object obj)
		{
			AppDisplaySize other = obj as AppDisplaySize;
			return other != null && kind == other.kind && percentage == other.percentage
				&& width == other.width && height == other.height;
		}

		public override int GetHashCode()
		{
			return ((kind * 31 + percentage) * 31 + width.GetHashCode()) * 31 + height.GetHashCode();
		}
	}
}
