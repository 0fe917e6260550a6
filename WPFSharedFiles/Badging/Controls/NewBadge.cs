/*
 * Code-behind for the new badge visual; the constructor only loads its markup.
 */
using System.Diagnostics.CodeAnalysis;

namespace WPFSharedFiles.Badging.Controls
{
    public partial class NewBadge
    {
        public NewBadge()
        {
            InitializeComponent();
        }
    }
}
