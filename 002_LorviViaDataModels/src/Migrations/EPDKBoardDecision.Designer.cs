using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231031110639_EPDKBoardDecision")]
    public partial class EPDKBoardDecision : Migration
    {
    }
}
