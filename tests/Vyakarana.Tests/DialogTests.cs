using System.Windows.Forms;
using Xunit;
using ವ್ಯಾಕರಣ.FormsControls;

/// <summary>The dialogs that addMeruPrastara and calculateUddhistaPratyaya open, answered as a user would.</summary>
public class DialogTests
{
    [Fact]
    public void FormMeruPrastaraGivesTheCountAndItsChandas()
    {
        using (FormMeruPrastara form = new FormMeruPrastara())
        {
            Assert.Equal("ಉಕ್ತ", form.chandassu);
            Helpers.Answer<FormMeruPrastara>(shown =>
            {
                Helpers.SetValue(shown, "numAksharaCount", 4);
                Helpers.Click(shown, "btnOK");
            });
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal(4, (int)form.aksharaCount);
            Assert.Equal("ಪ್ರತಿಷ್ಠ", form.chandassu);
        }
    }

    [Fact]
    public void HosaVruttagaLuGivesTheCountItsChandasAndTheNumber()
    {
        using (HosaVruttagaLu form = new HosaVruttagaLu())
        {
            decimal maximum = 0;
            Helpers.Answer<HosaVruttagaLu>(shown =>
            {
                Helpers.SetValue(shown, "numAksharaCount", 11);
                maximum = ((NumericUpDown)shown.Controls["numKramaSankye"]).Maximum;
                Helpers.SetValue(shown, "numKramaSankye", 357);
                Helpers.Click(shown, "btnOK");
            });
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal(2048, maximum);
            Assert.Equal(11, (int)form.aksharaCount);
            Assert.Equal("ತ್ರಿಷ್ಟುಪ್", form.chandassu);
            Assert.Equal(357, (int)form.kramaSankye);
        }
    }
}
