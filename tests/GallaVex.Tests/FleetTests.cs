using System.Linq;
using Xunit;

namespace GallaVex.Tests
{
    [Collection("services")]
    public class FleetTests
    {
        readonly Services s;

        public FleetTests(Services services)
        {
            s = services;
            s.Reset();
        }

        [Fact]
        public void F1_SelectedVehicleTypeComesFromMasterGeneral()
        {
            s.Rows("lannedor_master_General", new { CodeId = "05", CodeDesc = "Own", codetype = "VENDTY" }, new { CodeId = "06", CodeDesc = "Market", codetype = "VENDTY" });
            var list = s.Fleet.GetSelectedVechical();
            Assert.Equal("Own", list.Single().CodeDesc);
            Assert.Contains("SELECT CodeId,CodeDesc FROM lannedor_master_General WHERE codetype = 'VENDTY' AND CODEID ='05'", s.Journal());
        }
    }
}
