/*
 * Tests HelperMethods: Base64 text encoding, reading RadListView items from a thread other than
 * the list's, and running an action on a control's own thread. The controls are created on the
 * shared UI thread through Window, while each test body runs on the xUnit thread, so
 * InvokeRequired is true for them.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using norraren;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    public class HelperMethodsTests
    {
        private readonly HelperMethods _helpers = new HelperMethods();

        [Fact]
        public void EncodeDecodeRoundTripAndBadBase64()
        {
            var encoded = _helpers.Encode("pässwörd 1");
            Assert.Equal(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("pässwörd 1")), encoded);
            Assert.Equal("pässwörd 1", _helpers.Decode(encoded));
            // Decode throws FormatException on text that is not Base64, so callers must be ready
            // to catch it.
            Assert.Throws<FormatException>(() => _helpers.Decode("not base64!"));
        }

        [Fact]
        public void ListViewItemsAreReadOnTheUiThreadFromAWorker()
        {
            var items = new[] { new ListViewDataItem(), new ListViewDataItem { Checked = true }, new ListViewDataItem() };
            using (var window = Window.Of(() => new RadListView { Name = "list" }))
            {
                var list = window.Find<RadListView>("list");
                list.Items.AddRange(items);
                Assert.True(list.InvokeRequired);
                var all = _helpers.GetRadListViewItems(list);
                Assert.Equal(items, all);
                // The result is a copy: the same items in the same order, but not the Items list
                // itself.
                Assert.NotSame(list.Items, all);
                Assert.Equal(new[] { items[1] }, _helpers.GetCheckedRadListViewItems(list));
            }
        }

        [Fact]
        public void InvokeIfRequiredRunsOnTheControlsThreadOrDirectly()
        {
            using (var window = new Window(() => new Form()))
            {
                int ranOn = 0;
                _helpers.InvokeIfRequired(window.Form, () => ranOn = Thread.CurrentThread.ManagedThreadId);
                Assert.Equal(Ui.Thread.ManagedThreadId, ranOn);
                // A plain object is not a Control, so the action runs at once on the calling
                // thread.
                _helpers.InvokeIfRequired(new object(), () => ranOn = Thread.CurrentThread.ManagedThreadId);
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, ranOn);
            }
        }
    }
}
