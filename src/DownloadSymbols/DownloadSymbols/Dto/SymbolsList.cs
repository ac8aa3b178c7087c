/*
 * Carries the ticker list as one serializable object; the list starts empty and the setter can
 * replace it.
 */
using System;
using System.Collections.Generic;

namespace DownloadSymbols
{
    [Serializable]
    public class SymbolsList
    {
        private List<TickerStruct> tickers = new List<TickerStruct>();

        public List<TickerStruct> Tickers
        {
            get { return tickers; }
            set { tickers = value; }
        }
    }
}
