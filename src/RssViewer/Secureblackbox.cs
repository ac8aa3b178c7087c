using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal static class StringDecoder {
	private static BinaryReader reader;

	private static byte[] sharedKey;

	private static short keyLength;

	private static bool hexMode;

	private static byte[] tokenKey;

	private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(52);

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string DecryptString(int id) {
		string text;
		Monitor.Enter(cache);
		try {
			if (!cache.TryGetValue(id, out text)) {
				if (reader == null) {
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					hexMode = false;
					reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u2004\u2006\u2008\u2000\u2009\u2006\u2000\u2000\u2004\u2006\u2005\u2005\u2000"));
					short num2 = (short)(reader.ReadInt16() ^ -25623);
					if (num2 == 0) {
						keyLength = (short)(reader.ReadInt16() ^ -32339);
					} else {
						sharedKey = reader.ReadBytes(num2);
					}
					tokenKey = executingAssembly.GetName().GetPublicKeyToken();
					if (tokenKey != null && tokenKey.Length == 0) {
						tokenKey = null;
					}
				}
				int position = id ^ 198533864;
				reader.BaseStream.Position = position;
				byte[] array;
				if (sharedKey != null) {
					array = sharedKey;
				} else {
					short num4;
					if (keyLength == -1) {
						num4 = (short)(reader.ReadInt16() ^ 19247 ^ position);
					} else {
						num4 = keyLength;
					}
					array = ((num4 != 0) ? reader.ReadBytes(num4) : null);
				}
				int num5 = reader.ReadInt32() ^ position ^ 413500278;
				bool flag = (num5 & 0x80000000u) != 0u;
				if (flag) {
					num5 &= int.MaxValue;
				}
				byte[] array2 = StreamCipher.Decrypt(array, reader.ReadBytes(num5));
				if ((tokenKey != null) != hexMode) {
					for (int index = 0; index < num5; index++) {
						byte b = tokenKey[index & 7];
						b = (byte)((b << 3) | (b >> 5));
						array2[index] = (byte)(array2[index] ^ b);
					}
				}
				if (flag && !hexMode) {
					char[] array3 = new char[num5];
					for (int charIndex = 0; charIndex < num5; charIndex++) {
						array3[charIndex] = (char)array2[charIndex];
					}
					text = new string(array3);
				} else {
					text = Encoding.Unicode.GetString(array2, 0, array2.Length);
				}
				if (hexMode) {
					text = (id + num5 ^ 936568).ToString("X");
				}
				text = string.Intern(text);
				cache.Add(id, text);
				if (cache.Count == 52) {
					reader.Close();
					reader = null;
					tokenKey = null;
					sharedKey = null;
				}
			}
		} finally {
			Monitor.Exit(cache);
		}
		return text;
	}
}

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources {
	private static ResourceManager resourceManagerCache;

	private static CultureInfo resourceCulture;

	internal Resources() {
	}

	internal static ResourceManager GetResourceManager() {
		if (object.ReferenceEquals(resourceManagerCache, null)) {
			resourceManagerCache = new ResourceManager(StringDecoder.DecryptString(198535131), typeof(Resources).Assembly);
		}
		return resourceManagerCache;
	}

	internal static CultureInfo GetCulture() {
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo value) {
		resourceCulture = value;
	}
}

internal static class AppStartup {
	[STAThread]
	private static void Main() {
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		Application.Run(new RssViewerForm());
	}
}

public sealed class TickerTypeBinder : SerializationBinder {
	public override Type BindToType(string assemblyName, string typeName) {
		if (typeName.Contains(StringDecoder.DecryptString(198535147))) {
			return typeof(DownloadSymbols.SymbolsList);
		}
		if (typeName.Contains(StringDecoder.DecryptString(198535165)) && typeName.Contains(StringDecoder.DecryptString(198535112))) {
			return typeof(List<DownloadSymbols.TickerStruct>);
		}
		if (typeName.Contains(StringDecoder.DecryptString(198535112))) {
			return typeof(DownloadSymbols.TickerStruct);
		}
		return null;
	}
}

internal static class StreamCipher {
	public static byte[] Decrypt(byte[] data, byte[] buffer) {
		byte b = data[1];
		int num = buffer.Length;
		byte b2 = (byte)((num + 11) ^ (b + 7));
		uint num2 = (uint)(data[0] | (data[2] << 8)) + ((uint)b2 << 3);
		ushort num3 = 0;
		for (int k = 0; k < num; k++) {
			if ((k & 1) == 0) {
				num2 = num2 * 214013u + 2531011u;
				num3 = (ushort)(num2 >> 16);
			}
			byte b3 = (byte)num3;
			num3 = (ushort)(num3 >> 8);
			byte b4 = buffer[k];
			buffer[k] = (byte)(b4 ^ b ^ (byte)(b2 + 3) ^ b3);
			b2 = b4;
		}
		return buffer;
	}
}
