/*
 * Shows a bold green two-line invitation above an image button. Clicking the button opens a web
 * page through the system's handler for web addresses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using norraren.Properties;

namespace norraren;

public class AcademyJoin : UserControl
{
	private IContainer components = null;

	private Label label21;

	private Telerik.WinControls.UI.RadButton radButtonJoinAcademy;

	public AcademyJoin()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The address goes straight to Process.Start, so the system picks the program that opens it.
	/// The returned process is ignored, and nothing here catches a failure.
	/// </summary>
	private void RadButtonJoinAcademy_Click(object sender, EventArgs e)
	{
		System.Diagnostics.Process.Start("http://academy.example/software-join-academy");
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
		label21 = new Label();
		radButtonJoinAcademy = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)radButtonJoinAcademy).BeginInit();
		SuspendLayout();
		label21.AutoSize = true;
		label21.Font = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Bold);
		label21.ForeColor = System.Drawing.Color.DarkGreen;
		label21.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
		label21.Location = new System.Drawing.Point(9, 5);
		label21.Name = "label21";
		label21.Size = new System.Drawing.Size(210, 42);
		label21.TabIndex = 78;
		label21.Text = "Join My Academy And Get\r\nFree Courses Now!";
		label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		radButtonJoinAcademy.Cursor = System.Windows.Forms.Cursors.Hand;
		radButtonJoinAcademy.Font = new System.Drawing.Font("Segoe UI", 12f);
		radButtonJoinAcademy.Image = Resources.iconfinder_39_Trophy_2064514__1_;
		radButtonJoinAcademy.Location = new System.Drawing.Point(3, 50);
		radButtonJoinAcademy.Name = "radButtonJoinAcademy";
		radButtonJoinAcademy.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
		radButtonJoinAcademy.Size = new System.Drawing.Size(225, 54);
		radButtonJoinAcademy.TabIndex = 77;
		radButtonJoinAcademy.Text = "     Click Here And Join";
		radButtonJoinAcademy.Click += new System.EventHandler(RadButtonJoinAcademy_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.Transparent;
		base.Controls.Add(label21);
		base.Controls.Add(radButtonJoinAcademy);
		base.Name = "AcademyJoin";
		base.Size = new System.Drawing.Size(233, 109);
		((System.ComponentModel.ISupportInitialize)radButtonJoinAcademy).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
