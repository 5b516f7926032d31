using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231028121445_FacilityDistrict")]
    public partial class FacilityDistrict : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this public parameterless constructor must
        /// remain.
        /// </summary>
        public FacilityDistrict() : base()
        {
        }
    }
}
