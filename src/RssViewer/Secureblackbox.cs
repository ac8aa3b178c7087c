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
					short sharedKeyLength = (short)(reader.ReadInt16() ^ -25623);
					if (sharedKeyLength == 0) {
						keyLength = (short)(reader.ReadInt16() ^ -32339);
					} else {
						sharedKey = reader.ReadBytes(sharedKeyLength);
					}
					tokenKey = executingAssembly.GetName().GetPublicKeyToken();
					if (tokenKey != null && tokenKey.Length == 0) {
						tokenKey = null;
					}
				}
				int position = id ^ 198533864;
				reader.BaseStream.Position = position;
				byte[] key;
				if (sharedKey != null) {
					key = sharedKey;
				} else {
					short stringKeyLength;
					if (keyLength == -1) {
						stringKeyLength = (short)(reader.ReadInt16() ^ 19247 ^ position);
					} else {
						stringKeyLength = keyLength;
					}
					key = stringKeyLength != 0 ? reader.ReadBytes(stringKeyLength) : null;
				}
				int length = reader.ReadInt32() ^ position ^ 413500278;
				bool singleByteChars = (length & 0x80000000u) != 0u;
				if (singleByteChars) {
					length &= int.MaxValue;
				}
				byte[] bytes = StreamCipher.Decrypt(key, reader.ReadBytes(length));
				if ((tokenKey != null) != hexMode) {
					for (int index = 0; index < length; index++) {
						byte tokenByte = tokenKey[index & 7];
						tokenByte = (byte)((tokenByte << 3) | (tokenByte >> 5));
						bytes[index] = (byte)(bytes[index] ^ tokenByte);
					}
				}
				if (singleByteChars && !hexMode) {
					char[] chars = new char[length];
					for (int charIndex = 0; charIndex < length; charIndex++) {
						chars[charIndex] = (char)bytes[charIndex];
					}
					text = new string(chars);
				} else {
					text = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
				}
				if (hexMode) {
					text = (id + length ^ 936568).ToString("X");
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
		Application.SetCompatibleTextRenderingDefault(false);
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
	public static byte[] Decrypt(byte[] key, byte[] buffer) {
		byte keyByte = key[1];
		int length = buffer.Length;
		byte previous = (byte)((length + 11) ^ (keyByte + 7));
		uint state = (uint)(key[0] | (key[2] << 8)) + ((uint)previous << 3);
		ushort randomBits = 0;
		for (int k = 0; k < length; k++) {
			if ((k & 1) == 0) {
				state = state * 214013u + 2531011u;
				randomBits = (ushort)(state >> 16);
			}
			byte randomByte = (byte)randomBits;
			randomBits = (ushort)(randomBits >> 8);
			byte cipherByte = buffer[k];
			buffer[k] = (byte)(cipherByte ^ keyByte ^ (byte)(previous + 3) ^ randomByte);
			previous = cipherByte;
		}
		return buffer;
	}
}
