using ExtensionsLibrary;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class FormGuidToString : Migration
    {
    }
}
