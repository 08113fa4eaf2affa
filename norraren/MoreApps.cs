using System;
using System.ComponentModel;
using System.Windows.Forms;
using norraren.Properties;

namespace norraren;

/// <summary>
/// A panel with a single button that opens the downloads page in the default browser.
/// </summary>
public class MoreApps : UserControl
{
	private IContainer components = null;

	private Telerik.WinControls.UI.RadButton radButtonMoreApps;

	public MoreApps()
	{
		InitializeComponent();
	}

	private void RadButtonMoreApps_Click(object sender, EventArgs e)
	{
		// The URL is started through the shell, so the system browser handles it.
		System.Diagnostics.Process.Start("https://vendor.example/");
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		radButtonMoreApps = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)radButtonMoreApps).BeginInit();
		SuspendLayout();
		radButtonMoreApps.Image = Resources.iconfinder_icon_129_cloud_download_314711;
		radButtonMoreApps.Location = new System.Drawing.Point(3, 3);
		radButtonMoreApps.Name = "radButtonMoreApps";
		radButtonMoreApps.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
		radButtonMoreApps.Size = new System.Drawing.Size(187, 44);
		radButtonMoreApps.TabIndex = 60;
		radButtonMoreApps.Text = "    More Free Downloads?";
		radButtonMoreApps.Click += new System.EventHandler(RadButtonMoreApps_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.Transparent;
		base.Controls.Add(radButtonMoreApps);
		base.Name = "MoreApps";
		base.Size = new System.Drawing.Size(194, 51);
		((System.ComponentModel.ISupportInitialize)radButtonMoreApps).EndInit();
		ResumeLayout(false);
	}
}
