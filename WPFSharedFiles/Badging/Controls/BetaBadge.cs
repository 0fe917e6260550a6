/*
 * Code-behind for the beta badge visual; the constructor only loads its markup.
 */
using System.Diagnostics.CodeAnalysis;

namespace WPFSharedFiles.Badging.Controls
{
    public partial class BetaBadge
    {
        public BetaBadge()
        {
            InitializeComponent();
        }
    }
}
