/*
 * Drives MainForm through its named controls. Click types into the text box, presses a button and
 * reads the box back, and Status reads the status label. The tests cover shortening typed and
 * clipboard text, the checkbox that controls copying, a "+" or "-" suffix on a final five, and the
 * status messages.
 */
using System.Windows.Forms;
using Xunit;

namespace Precisely_single
{
  // All form tests stay in this one class: Windows Forms under Mono crashes when two forms are
  // driven at once.
  public class MainFormTests
  {
    /// <summary>
    /// Reads the same box back, since the form replaces the input there with its result.
    /// </summary>
    private static string Click (MainForm form, string button, string text)
    {
      form.Controls["textBox"].Text = text;
      ((Button) form.Controls[button]).PerformClick ();
      return form.Controls["textBox"].Text;
    }

    private static string Status (MainForm form)
    {
      return ((StatusStrip) form.Controls["statusStrip"]).Items["toolStripStatusLabel"].Text;
    }

    [Fact]
    public void ProcessTextShowsAndCopiesShortestText ()
    {
      using (MainForm form = new MainForm ())
      {
        form.Show ();
        Assert.Equal ("0.1", Click (form, "processTextButton", "0.1000000014901"));
        Assert.Equal ("0.1", Clipboard.GetText ());

        ((CheckBox) form.Controls["checkBox"]).Checked = false;
        // The clipboard is primed with a marker, so the next assertion shows that an unchecked box
        // leaves it alone.
        Clipboard.SetText ("kept");
        Assert.Equal ("0.1", Click (form, "processTextButton", "0.1000000014901"));
        Assert.Equal ("kept", Clipboard.GetText ());
      }
    }

    [Fact]
    public void ProcessClipboardShowsShortestText ()
    {
      using (MainForm form = new MainForm ())
      {
        form.Show ();
        Clipboard.SetText ("3.14159274101257324");
        // The text box is empty, so the result can only have come from the clipboard.
        Assert.Equal ("3.1415927", Click (form, "processClipboardButton", ""));
      }
    }

    [Fact]
    public void SuffixSaysHowAFinalFiveRounds ()
    {
      using (MainForm form = new MainForm ())
      {
        form.Show ();
        // The same digits drop the final five with "-" and keep it with "+".
        Assert.Equal ("1", Click (form, "processTextButton", "1.00000005-"));
        Assert.Equal ("1.00000005", Click (form, "processTextButton", "1.00000005+"));
      }
    }

    [Fact]
    public void StatusStripReportsErrorsAndReady ()
    {
      using (MainForm form = new MainForm ())
      {
        form.Show ();
        Click (form, "processTextButton", " ");
        Assert.Equal ("no text to process", Status (form));
        Click (form, "processTextButton", "1.2.3");
        Assert.Equal ("cannot process text", Status (form));
        Click (form, "processTextButton", "400000000000000000000000000000000000000.5");
        Assert.Equal ("number too large for a single", Status (form));
        // Moving focus to another control puts the status back to ready.
        form.Controls["checkBox"].Focus ();
        Assert.Equal ("ready", Status (form));
      }
    }
  }
}
