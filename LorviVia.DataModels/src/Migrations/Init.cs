/*
 * Reverses the Init migration by dropping sixteen tables through Entity Framework Core's
 * MigrationBuilder, one call per table, when the database is rolled back past this migration.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped one by one in the listed order, so a database rejects any drop
            // while another remaining table still holds a foreign key to it; keep referencing
            // tables ahead of the tables they reference when reordering or adding drops.
            migrationBuilder.DropTable(
                name: "def_MENU_ELEMENT_ROLES");

            migrationBuilder.DropTable(
                name: "def_TAX_OFFICES");

            migrationBuilder.DropTable(
                name: "def_USER_ROLES");

            migrationBuilder.DropTable(
                name: "tb_ATTACHMENTS");

            migrationBuilder.DropTable(
                name: "tb_PARAMETERS");

            migrationBuilder.DropTable(
                name: "def_MENU_ELEMENTS");

            migrationBuilder.DropTable(
                name: "tb_USERS");

            migrationBuilder.DropTable(
                name: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropTable(
                name: "def_PARAMETERS");

            migrationBuilder.DropTable(
                name: "def_ROLES");

            migrationBuilder.DropTable(
                name: "tb_TENANTS");

            migrationBuilder.DropTable(
                name: "def_TOWNS");

            migrationBuilder.DropTable(
                name: "def_PARAMETER_GROUPS");

            migrationBuilder.DropTable(
                name: "def_PARAMETER_SCOPES");

            migrationBuilder.DropTable(
                name: "def_CITIES");

            // def_TYPES is dropped last, after every other table here has gone.
            migrationBuilder.DropTable(
                name: "def_TYPES");
        }
    }
}
