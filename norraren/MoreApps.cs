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

	private Telerik.WinControls.UI.RadButton radButtonDeleteData;

	public MoreApps()
	{
		InitializeComponent();
	}

	private void RadButtonDeleteData_Click(object sender, EventArgs e)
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
		radButtonDeleteData = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)radButtonDeleteData).BeginInit();
		SuspendLayout();
		radButtonDeleteData.Image = Resources.iconfinder_icon_129_cloud_download_314711;
		radButtonDeleteData.Location = new System.Drawing.Point(3, 3);
		radButtonDeleteData.Name = "radButtonDeleteData";
		radButtonDeleteData.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
		radButtonDeleteData.Size = new System.Drawing.Size(187, 44);
		radButtonDeleteData.TabIndex = 60;
		radButtonDeleteData.Text = "    More Free Downloads?";
		radButtonDeleteData.Click += new System.EventHandler(RadButtonDeleteData_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.Transparent;
		base.Controls.Add(radButtonDeleteData);
		base.Name = "MoreApps";
		base.Size = new System.Drawing.Size(194, 51);
		((System.ComponentModel.ISupportInitialize)radButtonDeleteData).EndInit();
		ResumeLayout(false);
	}
}
