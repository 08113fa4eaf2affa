/*
 * Shows license text, loaded from the control's own resources, in a bordered rich text box under a
 * title label. Nothing changes after the designer setup.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using norraren.Properties;

namespace norraren;

public class agreement : UserControl
{
	private IContainer components = null;

	/// <summary>
	/// ReadOnly blocks edits while still letting the text be selected and copied.
	/// </summary>
	private RichTextBox richTextBox1;

	private Label label11;

	public agreement()
	{
		InitializeComponent();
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(agreement));
		richTextBox1 = new System.Windows.Forms.RichTextBox();
		label11 = new System.Windows.Forms.Label();
		SuspendLayout();
		richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		richTextBox1.Location = new System.Drawing.Point(7, 32);
		richTextBox1.Name = "richTextBox1";
		richTextBox1.ReadOnly = true;
		richTextBox1.Size = new System.Drawing.Size(495, 360);
		richTextBox1.TabIndex = 71;
		richTextBox1.Text = resources.GetString("richTextBox1.Text");
		label11.AutoSize = true;
		label11.Font = new System.Drawing.Font("Segoe UI", 12f);
		label11.Location = new System.Drawing.Point(3, 4);
		label11.Name = "label11";
		label11.Size = new System.Drawing.Size(162, 21);
		label11.TabIndex = 70;
		label11.Text = "LICENSE AGREEMENT";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.Transparent;
		base.Controls.Add(richTextBox1);
		base.Controls.Add(label11);
		base.Name = "agreement";
		base.Size = new System.Drawing.Size(506, 397);
		ResumeLayout(false);
		PerformLayout();
	}
}
