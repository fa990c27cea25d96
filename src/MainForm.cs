/*
 * Shows a small always-on-top window that takes a decimal number from its text box or from the
 * clipboard and shortens it with Precise.RoundOff. Both buttons feed one shared routine. That
 * routine writes the result back into the text box, copies it to the clipboard when the check box
 * is ticked, and reports any failure in the status strip instead. Focusing any control on the form
 * resets the status to "ready".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Precisely_single
{
  internal class MainForm: Form
  {
      /// <summary>
      /// Clean resources in use
      /// </summary>
      protected override void Dispose (bool disposing)
      {
        if (disposing && components != null)
        {
          components.Dispose ();
        }
        base.Dispose (disposing);
      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TextBox      textBox;
      private System.Windows.Forms.CheckBox     checkBox;
      private System.Windows.Forms.Button       processTextButton;
      private System.Windows.Forms.Button       processClipboardButton;
      private System.Windows.Forms.StatusStrip  statusStrip;
      private System.Windows.Forms.ToolStripStatusLabel
                                                toolStripStatusLabel;

      /// <summary>
      /// Designer support routine for defining form components
      /// to be minimally invasive, do not modify
      /// </summary>
      private void InitializeComponent()
      {
          this.textBox = new System.Windows.Forms.TextBox();
          this.checkBox = new System.Windows.Forms.CheckBox();
          this.processTextButton = new System.Windows.Forms.Button();
          this.processClipboardButton = new System.Windows.Forms.Button();
          this.statusStrip = new System.Windows.Forms.StatusStrip();
          this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
          this.statusStrip.SuspendLayout();
          this.SuspendLayout();
          // 
          // textBox
          // 
          this.textBox.Location = new System.Drawing.Point(12, 12);
          this.textBox.Name = "textBox";
          this.textBox.Size = new System.Drawing.Size(254, 20);
          this.textBox.TabIndex = 0;
          this.textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          // 
          // checkBox
          // 
          this.checkBox.AutoSize = true;
          this.checkBox.Checked = true;
          this.checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.checkBox.Location = new System.Drawing.Point(12, 38);
          this.checkBox.Name = "checkBox";
          this.checkBox.Size = new System.Drawing.Size(136, 17);
          this.checkBox.TabIndex = 1;
          this.checkBox.Text = "Copy &result to clipboard";
          this.checkBox.UseVisualStyleBackColor = true;
          // 
          // processTextButton
          // 
          this.processTextButton.Location = new System.Drawing.Point(12, 61);
          this.processTextButton.Name = "processTextButton";
          this.processTextButton.Size = new System.Drawing.Size(124, 23);
          this.processTextButton.TabIndex = 2;
          this.processTextButton.Text = "Process &text";
          this.processTextButton.UseVisualStyleBackColor = true;
          this.processTextButton.Click += new System.EventHandler(this.processTextButton_Click);
          // 
          // processClipboardButton
          // 
          this.processClipboardButton.Location = new System.Drawing.Point(142, 61);
          this.processClipboardButton.Name = "processClipboardButton";
          this.processClipboardButton.Size = new System.Drawing.Size(124, 23);
          this.processClipboardButton.TabIndex = 3;
          this.processClipboardButton.Text = "Process &clipboard";
          this.processClipboardButton.UseVisualStyleBackColor = true;
          this.processClipboardButton.Click += new System.EventHandler(this.processClipboardButton_Click);
          // 
          // statusStrip
          // 
          this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripStatusLabel});
          this.statusStrip.Location = new System.Drawing.Point(0, 87);
          this.statusStrip.Name = "statusStrip";
          this.statusStrip.Size = new System.Drawing.Size(278, 22);
          this.statusStrip.SizingGrip = false;
          this.statusStrip.TabIndex = 4;
          // 
          // toolStripStatusLabel
          // 
          this.toolStripStatusLabel.Name = "toolStripStatusLabel";
          this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
          // 
          // MainForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(278, 109);
          this.Controls.Add(this.statusStrip);
          this.Controls.Add(this.processClipboardButton);
          this.Controls.Add(this.processTextButton);
          this.Controls.Add(this.checkBox);
          this.Controls.Add(this.textBox);
          this.Name = "MainForm";
          this.Text = "Precisely single";
          this.TopMost = true;
          this.statusStrip.ResumeLayout(false);
          this.statusStrip.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();
      }
      private void ReadyHandler (object sender, EventArgs e)
      {
        toolStripStatusLabel.Text = "ready";
      }

      public MainForm ()
      {
          //
          // The InitializeComponent() call is required for Windows Forms designer support.
          //
          InitializeComponent ();

          // Only the form's direct children are hooked, so moving focus between the text box,
          // check box and buttons clears any earlier message.
          foreach (Control control in Controls)
          {
            control.GotFocus += ReadyHandler;
          }
      }

      private void processString (string number)
      {
        number = number.Trim ();
        if (number.Length == 0)
        {
          toolStripStatusLabel.Text = "no text to process";
          return;
        }
        // A trailing '+' or '-' is a rounding hint, not a sign. With '-', a final 5 rounds down
        // instead of up, so "0.25-" is processed as "0.25" with fiveDown set. A leading sign stays
        // part of the number, and a lone "-" leaves an empty string that IsStdDecimal rejects.
        int lastChar = number.Length - 1;
        char suffix = number[lastChar];
        bool fiveDown = false;
        if (suffix == '+' || suffix == '-')
        {
          number = number.Remove (lastChar);
          if (suffix == '-')
            fiveDown = true;
        }
        if (! Precise.IsStdDecimal (number))
        {
          toolStripStatusLabel.Text = "cannot process text";
          return;
        }
        string newNumStr;
        try
        {
          // An OverflowException from RoundOff is reported and leaves the text box unchanged.
          newNumStr = Precise.RoundOff (number, fiveDown);
        }
        catch (OverflowException)
        {
          toolStripStatusLabel.Text = "number too large for a single";
          return;
        }
        if (checkBox.Checked)
        {
          Clipboard.SetText (newNumStr);
        }
        // Both input paths end here, so processing the clipboard also replaces whatever was typed
        // in the box.
        textBox.Text = newNumStr;
      }

      private void processTextButton_Click (object sender, EventArgs e)
      {
        processString (textBox.Text);
      }

      private void processClipboardButton_Click
        (object          sender
        , EventArgs      e
        )
      {
        processString (Clipboard.GetText ());
      }
  }
}
