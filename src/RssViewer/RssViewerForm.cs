/*
 * Shows a window that loads ticker names from a binary-serialized SymbolsList file into a
 * drop-down. It fills an address pattern with the chosen name and lists the dated headlines of the
 * RSS document found at that address. Picking a headline shows its link and description below.
 * Each row keeps its item's XmlNode in Tag for the selection handler to read back, and both button
 * loads go through ShowErrors, so a failure shows as an error box.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using DownloadSymbols;

public sealed class RssViewerForm : Form {
	internal readonly ComboBox symbolsBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 120 };

	internal readonly TextBox addressBox = new TextBox { Dock = DockStyle.Fill };

	internal readonly ListView newsList = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };

	internal readonly TextBox itemBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 120 };

	public RssViewerForm() {
		Text = "RSS Viewer";
		Width = 800;
		Height = 600;
		Button openButton = new Button { Text = "Open symbols...", AutoSize = true, Dock = DockStyle.Left };
		Button loadButton = new Button { Text = "Load", Dock = DockStyle.Right };
		openButton.Click += (sender, e) => {
			using (OpenFileDialog dialog = new OpenFileDialog()) {
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					ShowErrors(() => LoadSymbols(dialog.FileName));
				}
			}
		};
		// The address text is a format pattern where {0} takes the selected ticker, so "...?s={0}"
		// with MSFT becomes "...?s=MSFT"; stray braces throw FormatException, which ShowErrors
		// reports.
		loadButton.Click += (sender, e) => ShowErrors(() => LoadFeed(string.Format(addressBox.Text, symbolsBox.Text)));
		addressBox.Text = Resources.GetResourceManager().GetString("FeedUrl", Resources.GetCulture());
		newsList.Columns.Add("Date", 200);
		newsList.Columns.Add("Title", 560);
		newsList.ItemSelectionChanged += (sender, e) => {
			// The event also fires for the row losing selection; only the newly selected row
			// updates the box.
			if (e.IsSelected) {
				XmlNode item = (XmlNode)e.Item.Tag;
				// A missing link or description element gives a null line.
				itemBox.Lines = new string[] { item["link"]?.InnerText, item["description"]?.InnerText };
			}
		};
		Panel topRow = new Panel { Dock = DockStyle.Top, Height = loadButton.Height };
		// A docked control added later takes its place first: the row reads open, symbols, address, load.
		topRow.Controls.AddRange(new Control[] { addressBox, loadButton, symbolsBox, openButton });
		Controls.AddRange(new Control[] { newsList, itemBox, topRow });
	}

	internal void LoadSymbols(string fileName) {
		SymbolsList symbols;
		using (FileStream stream = File.OpenRead(fileName)) {
			symbols = (SymbolsList)new BinaryFormatter { Binder = new TickerTypeBinder() }.Deserialize(stream);
		}
		// Cleared only after deserializing succeeds, so an unreadable file keeps the earlier
		// tickers.
		symbolsBox.Items.Clear();
		foreach (TickerStruct ticker in symbols.Tickers) {
			symbolsBox.Items.Add(ticker.Name);
		}
		if (symbolsBox.Items.Count > 0) {
			symbolsBox.SelectedIndex = 0;
		}
	}

	internal void LoadFeed(string address) {
		XmlDocument document = new XmlDocument();
		document.Load(address);
		// Cleared only after Load succeeds, so a bad address or malformed XML keeps the earlier
		// headlines.
		newsList.Items.Clear();
		foreach (XmlNode item in document.SelectNodes("rss/channel/item")) {
			newsList.Items.Add(new ListViewItem(new string[] { item["pubDate"]?.InnerText, item["title"]?.InnerText }) { Tag = item });
		}
	}

	private void ShowErrors(Action action) {
		try {
			action();
		} catch (Exception exception) {
			MessageBox.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
