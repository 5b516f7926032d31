using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class EPDKBoardDecision : Migration
    {
    }
}
