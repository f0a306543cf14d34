using System;
using System.Linq;
using System.Windows.Forms;

namespace EJuiceCalculator
{
    /// <summary>
    /// TextBox for a date that also takes the shortcuts of TextBoxShortCut (T, Y, LW, NM, FRI,
    /// LMON, ...), optionally followed by +days or -days. On leaving the box the shortcut is
    /// replaced by the date it stands for; text that is no date is left as typed for the form to
    /// report.
    /// </summary>
    public class TextBoxDateTime : TextBox
    {
        protected override void OnLeave(EventArgs e)
        {
            string theText = Text.Trim().Replace(" ", string.Empty);
            if (theText != "")
            {
                string keyword = theText;
                int additionalDays = 0;
                // A keyword is letters only; a sign after it starts the day offset, e.g. "LW+2"
                int signIndex = theText.IndexOfAny(new[] { '+', '-' });
                if (signIndex > 0 && theText.Substring(0, signIndex).All(char.IsLetter) &&
                    int.TryParse(theText.Substring(signIndex), out additionalDays))
                {
                    keyword = theText.Substring(0, signIndex);
                }
                DateTime? theDate = TextBoxShortCut.GetDateValue(keyword, additionalDays);
                if (theDate != null)
                {
                    Text = theDate.Value.ToShortDateString();
                }
            }
            base.OnLeave(e);
        }
    }
}
