/*
 * Holds a single image button whose click opens a web page through Process.Start. Dispose releases
 * the designer's component container before the base control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using norraren.Properties;

namespace norraren;

public class DonateControl : UserControl
{
	private IContainer components = null;

	private Telerik.WinControls.UI.RadButton radButtonDonate;

	public DonateControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The system chooses the program for the address. Any exception from Process.Start is not
	/// caught here, so it escapes the click handler.
	/// </summary>
	private void RadButtonDonate_Click(object sender, EventArgs e)
	{
		Process.Start("https://vendor.example/donate/");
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
		radButtonDonate = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)radButtonDonate).BeginInit();
		SuspendLayout();
		radButtonDonate.Cursor = System.Windows.Forms.Cursors.Hand;
		radButtonDonate.Font = new System.Drawing.Font("Segoe UI", 12f);
		radButtonDonate.Image = Resources.iconfinder_donate_49506;
		radButtonDonate.Location = new System.Drawing.Point(3, 3);
		radButtonDonate.Name = "radButtonDonate";
		radButtonDonate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
		radButtonDonate.Size = new System.Drawing.Size(194, 54);
		radButtonDonate.TabIndex = 57;
		radButtonDonate.Text = "Donate";
		radButtonDonate.Click += new System.EventHandler(RadButtonDonate_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.Transparent;
		base.Controls.Add(radButtonDonate);
		base.Name = "DonateControl";
		base.Size = new System.Drawing.Size(201, 62);
		((System.ComponentModel.ISupportInitialize)radButtonDonate).EndInit();
		ResumeLayout(false);
	}
}
