/*
 * Tests the type binder and the form's symbol and feed loading. The tests work on internal members
 * directly and bypass ShowErrors, so exceptions reach the test. Symbol files are written with
 * BinaryFormatter through a binder that renames assemblies, and feeds are temporary XML files.
 * Each load test also checks that a failed load leaves the earlier contents in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using DownloadSymbols;
using Xunit;

public class RssViewerTests {
	// Writes this program's types under the assembly name of DownloadSymbols, as that program saves them.
	private sealed class DownloadSymbolsNames : SerializationBinder {
		public override void BindToName(Type type, out string assemblyName, out string typeName) {
			string program = typeof(SymbolsList).Assembly.FullName;
			// Replace works on the whole string, so the program's name is also swapped inside
			// generic argument lists: List<TickerStruct> keeps its base-library assembly name, but
			// its type name gets DownloadSymbols in the argument.
			assemblyName = type.Assembly.FullName.Replace(program, "DownloadSymbols");
			typeName = type.FullName.Replace(program, "DownloadSymbols");
		}

		/// <summary>
		/// Only serialization uses this binder, so type lookup is never asked of it.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName) {
			return null;
		}
	}

	private static string WriteFile(string text) {
		string fileName = Path.GetTempFileName();
		File.WriteAllText(fileName, text);
		return fileName;
	}

	[Fact]
	public void BinderMapsDownloadSymbolsTypesAndLeavesOthers() {
		TickerTypeBinder binder = new TickerTypeBinder();
		// Uses a fully qualified generic argument, the form a saved stream carries.
		string tickerName = "DownloadSymbols.TickerStruct, DownloadSymbols, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
		Assert.Equal(typeof(SymbolsList), binder.BindToType("DownloadSymbols", "DownloadSymbols.SymbolsList"));
		Assert.Equal(typeof(List<TickerStruct>), binder.BindToType("mscorlib", "System.Collections.Generic.List`1[[" + tickerName + "]]"));
		Assert.Equal(typeof(TickerStruct), binder.BindToType("DownloadSymbols", "DownloadSymbols.TickerStruct"));
		// A list of any other element type is not mapped, leaving the formatter to its default
		// binding.
		Assert.Null(binder.BindToType("mscorlib", "System.Collections.Generic.List`1[[System.String, mscorlib]]"));
	}

	[Fact]
	public void StartFillsFeedAddressFromResources() {
		using (RssViewerForm form = new RssViewerForm()) {
			Assert.Equal("https://feeds.finance.yahoo.com/rss/2.0/headline?s={0}", form.addressBox.Text);
		}
	}

	[Fact]
	public void LoadSymbolsListsSavedTickersAndKeepsThemOnBadFile() {
		SymbolsList symbols = new SymbolsList();
		// Lower-case input checked against upper-case names below shows the names come back
		// upper-cased.
		symbols.Tickers.Add(new TickerStruct("msft") { Index = new List<string> { "SP500", "NASDAQ100" } });
		symbols.Tickers.Add(new TickerStruct("aapl"));
		string fileName = Path.GetTempFileName();
		using (FileStream stream = File.Create(fileName)) {
			new BinaryFormatter { Binder = new DownloadSymbolsNames() }.Serialize(stream, symbols);
		}
		using (RssViewerForm form = new RssViewerForm()) {
			form.LoadSymbols(fileName);
			// File order is kept and the first ticker is selected.
			Assert.Equal(new object[] { "MSFT", "AAPL" }, form.symbolsBox.Items.Cast<object>());
			Assert.Equal("MSFT", form.symbolsBox.Text);
			// Plain text is not a formatter stream, so deserialization throws before the box is
			// cleared.
			Assert.ThrowsAny<Exception>(() => form.LoadSymbols(WriteFile("not a symbols list")));
			Assert.Equal(2, form.symbolsBox.Items.Count);
		}
	}

	[Fact]
	public void LoadFeedListsItemsShowsChosenOneAndKeepsThemOnBadFile() {
		string feed = WriteFile("<rss><channel>"
			+ "<item><pubDate>Mon, 07 Dec 2026 10:00:00 GMT</pubDate><title>First</title><link>http://127.0.0.1/1</link><description>One</description></item>"
			+ "<item><pubDate>Tue, 08 Dec 2026 11:00:00 GMT</pubDate><title>Second</title><link>http://127.0.0.1/2</link><description>Two</description></item>"
			+ "</channel></rss>");
		using (RssViewerForm form = new RssViewerForm()) {
			form.LoadFeed(feed);
			Assert.Equal(2, form.newsList.Items.Count);
			Assert.Equal("Mon, 07 Dec 2026 10:00:00 GMT", form.newsList.Items[0].Text);
			Assert.Equal("First", form.newsList.Items[0].SubItems[1].Text);
			Assert.Equal("Second", form.newsList.Items[1].SubItems[1].Text);
			// Setting Selected raises ItemSelectionChanged at once, which fills itemBox from the
			// row's stored node.
			form.newsList.Items[1].Selected = true;
			Assert.Equal(new string[] { "http://127.0.0.1/2", "Two" }, form.itemBox.Lines);
			Assert.Throws<XmlException>(() => form.LoadFeed(WriteFile("not xml")));
			Assert.Equal(2, form.newsList.Items.Count);
		}
	}
}
