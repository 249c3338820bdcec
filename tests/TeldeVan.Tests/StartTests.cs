using System.Windows.Forms;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The start : settings, database, licence check
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Start_WithoutValidLicence_OpensRegister()
        {
            using (Form oForm = Program.C_GEToStartForm())
            {
                Assert.IsType<wRegister>(oForm);
            }
            Assert.Equal(System.Data.ConnectionState.Open, cVB.oVB_ConnDB.State);
            Assert.False(cVB.bVB_LicensePos);
        }

        [Theory]
        [InlineData("")]
        [InlineData("not-a-licence")]
        public void Licence_EmptyOrUndecryptable_IsRefused(string ptLicence)
        {
            Assert.False(cRG.RG_PRCbCheckLicense(cVB.tVB_UUID ?? "UUID", ptLicence));
            Assert.True(cRG.RG_CHKbLicExpire(ptLicence));
        }
    }
}
