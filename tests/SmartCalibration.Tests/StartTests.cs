using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SmartCalibration.Tests
{
    [Collection("Programm")]
    public class StartTests
    {
        readonly Programm programm;

        public StartTests(Programm programm)
        {
            this.programm = programm;
        }

        [Fact]
        public void HauptfensterOeffnetSichMitSeinenBildern()
        {
            Assert.Equal("SmartCalibration", programm.Form.Text);
            Assert.IsType<Icon>(new ComponentResourceManager(typeof(SmartCalibrationForm)).GetObject("$this.Icon"));
            Assert.NotNull(programm.Feld<PictureBox>("pictureBox1").Image);
            Assert.NotNull(programm.Feld<PictureBox>("pictureBox2").Image);
            Assert.True(programm.Feld<Button>("btnStart").Visible);
        }
    }
}
