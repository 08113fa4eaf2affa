/*
 * Lets the user export the log database file to a chosen folder, empty it, and see the file's
 * size. A click copies the file, drops the log collection through a separate shared connection,
 * and then refreshes the size label. RefreshLogSize lets the host update the label on demand. Any
 * failure during the export shows one message box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using norraren.Properties;
using LiteDB;

namespace norraren;

public class LogsControl : UserControl
{
	private IContainer components = null;

	private Label labelLogSize;

	private Label label25;

	private Telerik.WinControls.UI.RadButton radButtonClearlog;

	public LogsControl()
	{
		InitializeComponent();
	}

	private void RadButtonClearlog_Click(object sender, EventArgs e)
	{
		ExportLogs();
	}

	private void ExportLogs()
	{
		try
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if (fbd.ShowDialog() == DialogResult.OK)
			{
				// The file name joins day, hour and minute, two digits each. For example, day 5 at
				// 9:07 gives "050907". A same-named export is overwritten.
				File.Copy("_Log-data.db", fbd.SelectedPath + "\\EmailExtractor_AppLog" + DateTime.Now.ToString("ddHHmm") + ".Email_Ex_log", overwrite: true);
				using LiteDatabase lgs = new LiteDatabase("Filename=_Log-data.db;Connection=shared");
				// The copy runs first, so the exported file still holds the records; a cancelled
				// dialog drops nothing.
				lgs.DropCollection("logs_data");
			}
			// The label is refreshed whether or not a folder was chosen.
			GetLogSize();
		}
		catch
		{
			MessageBox.Show("Can't Delete Log because Its In Use, Close The application, and try deleting the Log before running any task", "Delete Cache Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void GetLogSize()
	{
		try
		{
			if (File.Exists("_Log-data.db"))
			{
				FileInfo logInfo = new FileInfo("_Log-data.db");
				// Integer division truncates. For example, a 1,500-byte file shows "1 KB", and
				// anything under 1,024 bytes shows "0 KB".
				labelLogSize.Text = (logInfo.Length / 1024).ToString() + " KB";
			}
			else
			{
				labelLogSize.Text = "0 KB";
			}
		}
		catch
		{
		}
	}

	public void RefreshLogSize()
	{
		GetLogSize();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		labelLogSize = new System.Windows.Forms.Label();
		label25 = new System.Windows.Forms.Label();
		radButtonClearlog = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)radButtonClearlog).BeginInit();
		SuspendLayout();
		labelLogSize.AutoSize = true;
		labelLogSize.Location = new System.Drawing.Point(56, 50);
		labelLogSize.Name = "labelLogSize";
		labelLogSize.Size = new System.Drawing.Size(28, 13);
		labelLogSize.TabIndex = 81;
		labelLogSize.Text = "0 KB";
		label25.AutoSize = true;
		label25.Location = new System.Drawing.Point(3, 50);
		label25.Name = "label25";
		label25.Size = new System.Drawing.Size(53, 13);
		label25.TabIndex = 80;
		label25.Text = "Log Size: ";
		radButtonClearlog.Location = new System.Drawing.Point(3, 3);
		radButtonClearlog.Name = "radButtonClearlog";
		radButtonClearlog.Size = new System.Drawing.Size(187, 44);
		radButtonClearlog.TabIndex = 79;
		radButtonClearlog.Text = "Export And Clear Logs";
		radButtonClearlog.Click += new System.EventHandler(RadButtonClearlog_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.Transparent;
		base.Controls.Add(labelLogSize);
		base.Controls.Add(label25);
		base.Controls.Add(radButtonClearlog);
		base.Name = "LogsControl";
		base.Size = new System.Drawing.Size(193, 69);
		((System.ComponentModel.ISupportInitialize)radButtonClearlog).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
