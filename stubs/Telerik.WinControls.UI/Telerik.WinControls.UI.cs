// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI), which no registry here serves:
// RadButton, RadListView and ListViewDataItem with only the members that the libraries call.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadButton : Button, ISupportInitialize
    {
        public ContentAlignment ImageAlignment
        {
            get => ImageAlign;
            set => ImageAlign = value;
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(false);
    }

    public class RadListView : Control
    {
        public List<ListViewDataItem> Items { get; } = new List<ListViewDataItem>();

        public IEnumerable<ListViewDataItem> CheckedItems => Items.Where(item => item.Checked);
    }

    public class ListViewDataItem
    {
        public bool Checked { get; set; }
    }
}
