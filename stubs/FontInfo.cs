// Stand-in for the maker's DataVizCommon package: FontInfo, the character widths that text is measured by.
// The widths are the published Adobe Helvetica metrics (groff's devps "HR" table, 1/1000 em), scaled to 16px.
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Blazor.DataVizCommon
{
    /// <summary>
    /// Per-character widths of the printable ASCII characters at 16px, and their average.
    /// </summary>
    public class FontInfo
    {
        private const string Characters = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~";

        private static readonly int[] Widths = { 278, 278, 355, 556, 556, 889, 667, 222, 333, 333, 389, 584, 278, 333, 278, 278, 556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556, 1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778, 667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 333, 556, 222, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556, 556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 333 };

        private static readonly Dictionary<char, double> CharWidths = Characters.Zip(Widths).ToDictionary(pair => pair.First, pair => pair.Second * 16 / 1000.0);

        private static readonly double AverageWidth = CharWidths.Values.Average();

        /// <summary>
        /// Gets the width of each character at 16px.
        /// </summary>
        public Dictionary<char, double> Chars => CharWidths;

        /// <summary>
        /// Gets the average character width at 16px.
        /// </summary>
        public double Average => AverageWidth;
    }
}
