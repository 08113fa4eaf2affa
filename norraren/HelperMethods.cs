/*
 * Converts text to and from Base64 over UTF-8 bytes, and reads from or runs work on list-view
 * controls from any thread. When a control reports that the caller is off its thread, the list
 * readers call themselves again through Invoke on that thread. InvokeIfRequired chooses between
 * the control, an optional parent and a direct call, and it retries through the parent only if the
 * first attempt failed before the action began.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace norraren;

public class HelperMethods
{
	/// <summary>
	/// Throws FormatException on input that isn't valid Base64. For example, "QQ==" gives the
	/// single byte 0x41, which decodes to "A".
	/// </summary>
	public string Decode(string encodedData)
	{
		byte[] encodedDataAsBytes = Convert.FromBase64String(encodedData);
		return Encoding.UTF8.GetString(encodedDataAsBytes);
	}

	public string Encode(string s)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(s);
		return Convert.ToBase64String(bytes);
	}

	public List<ListViewDataItem> GetRadListViewItems(RadListView rdlist)
	{
		if (!rdlist.InvokeRequired)
		{
			return rdlist.Items.ToList();
		}
		return (List<ListViewDataItem>)rdlist.Invoke(new Func<RadListView, List<ListViewDataItem>>(GetRadListViewItems), rdlist);
	}

	public void InvokeIfRequired(dynamic control, MethodInvoker action, Control parentControl = null)
	{
		// Marks that the action has begun, so the fallback below never runs it a second time.
		bool started = false;
		MethodInvoker run = action;
		action = delegate { started = true; run(); };
		try
		{
			if (HasMethod(control))
			{
				if (control.InvokeRequired)
				{
					// A failure here falls to the catch below; one inside the action itself is
					// passed on to the caller.
					control.Invoke(action);
				}
				else
				{
					action.Invoke();
				}
			}
			else
			{
				if (parentControl != null && parentControl.InvokeRequired)
				{
					parentControl.Invoke(action);
				}
				else
				{
					action.Invoke();
				}
			}
		}
		catch
		{
			if (started)
			{
				throw;
			}
			try
			{
				if (parentControl != null && parentControl.InvokeRequired)
				{
					parentControl.Invoke(action);
				}
				else
				{
					action.Invoke();
				}
			}
			catch
			{
			}
		}
	}

	private bool HasMethod(dynamic objectToCheck)
	{
		try
		{
			Type type = objectToCheck.GetType();
			if (type.GetProperty("InvokeRequired") != null)
			{
				return true;
			}
			return false;
		}
		catch (Exception)
		{
			// An object whose type can't be read counts as a control, so the Invoke path is still
			// tried.
			return true;
		}
	}

	public List<ListViewDataItem> GetCheckedRadListViewItems(RadListView lv)
	{
		if (!lv.InvokeRequired)
			return lv.CheckedItems.ToList();

		return (List<ListViewDataItem>)lv.Invoke(new Func<RadListView, List<ListViewDataItem>>(GetCheckedRadListViewItems), lv);
	}
}
