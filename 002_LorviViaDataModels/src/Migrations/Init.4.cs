using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both referenced tables, def_CITIES and def_TOWNS, must already exist when this runs,
            // since the foreign keys below point at their ID columns. Only the ID, status, last
            // event, fill date and file name columns are required. Every applicant field is
            // nullable, so a form can be stored before those fields are filled in. DateOnly values
            // are kept as TEXT and bool as INTEGER, since SQLite has no separate date or boolean
            // column type.
            migrationBuilder.CreateTable(
                name: "tb_SUBSCRIPTION_FORMS",
                columns: table => new
                {
                    ID = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    STATUS = table.Column<int>(type: "INTEGER", nullable: false),
                    LAST_EVENT_ID = table.Column<long>(type: "INTEGER", nullable: false),
                    FILL_DATE = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    FILENAME = table.Column<string>(type: "TEXT", nullable: false),
                    USER_ID = table.Column<long>(type: "INTEGER", nullable: true),
                    WORK_ACTIVITY = table.Column<int>(type: "INTEGER", nullable: true),
                    TGNR = table.Column<string>(type: "TEXT", nullable: true),
                    SURNAME = table.Column<string>(type: "TEXT", nullable: true),
                    NAME = table.Column<string>(type: "TEXT", nullable: true),
                    SECOND_NAME = table.Column<string>(type: "TEXT", nullable: true),
                    BIRTH_DATE = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    PASSPORT_SERIES = table.Column<string>(type: "TEXT", nullable: true),
                    PASSPORT_NUMBER = table.Column<string>(type: "TEXT", nullable: true),
                    ISSUE_DATE = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    ISSUED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    PHONE = table.Column<string>(type: "TEXT", nullable: true),
                    CITY_ID = table.Column<int>(type: "INTEGER", nullable: true),
                    STREET = table.Column<string>(type: "TEXT", nullable: true),
                    HOUSE = table.Column<string>(type: "TEXT", nullable: true),
                    FLAT = table.Column<string>(type: "TEXT", nullable: true),
                    RESIDENCE_PERIOD = table.Column<string>(type: "TEXT", nullable: true),
                    PREV_POSITION = table.Column<string>(type: "TEXT", nullable: true),
                    TOWN_ID = table.Column<int>(type: "INTEGER", nullable: true),
                    ORGANIZATION_ADDRESS = table.Column<string>(type: "TEXT", nullable: true),
                    ZIP_CODE = table.Column<string>(type: "TEXT", nullable: true),
                    INN = table.Column<string>(type: "TEXT", nullable: true),
                    PENSION_INSURANCE = table.Column<string>(type: "TEXT", nullable: true),
                    OWN_NAME = table.Column<string>(type: "TEXT", nullable: true),
                    ORDER_CONFIRM = table.Column<string>(type: "TEXT", nullable: true),
                    PENSION_CERTIFICATE_SERIES = table.Column<string>(type: "TEXT", nullable: true),
                    PENSION_CERTIFICATE_NUMBER = table.Column<string>(type: "TEXT", nullable: true),
                    PENSIONER = table.Column<bool>(type: "INTEGER", nullable: true),
                    HONORARY_CITIZEN_CERT = table.Column<string>(type: "TEXT", nullable: true),
                    SPECIAL_ENTERPRISE_CERT = table.Column<string>(type: "TEXT", nullable: true),
                    JOB_TITLE = table.Column<string>(type: "TEXT", nullable: true),
                    JOB_CATEGORY = table.Column<string>(type: "TEXT", nullable: true),
                    BANK_ACCOUNT = table.Column<string>(type: "TEXT", nullable: true),
                    BANK_NAME = table.Column<string>(type: "TEXT", nullable: true),
                    SUBSCRIPTION_FORM_NUMBER = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // ID is an autoincrement INTEGER key. In SQLite this means an ID, once used,
                    // is not handed out again even after its row is deleted.
                    table.PrimaryKey("PK_tb_SUBSCRIPTION_FORMS", x => x.ID);
                    // Restrict means deleting a def_CITIES row that any form still references
                    // fails, so a city must be unlinked from every form first. CITY_ID is
                    // nullable, so a form with no city is allowed and is not checked against
                    // def_CITIES.
                    table.ForeignKey(
                        name: "FK_tb_SUBSCRIPTION_FORMS_def_CITIES_CITY_ID",
                        column: x => x.CITY_ID,
                        principalTable: "def_CITIES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    // Same rule for towns: a def_TOWNS row cannot be deleted while a form points
                    // at it. TOWN_ID is kept separate from CITY_ID, and a form may set either,
                    // both or neither.
                    table.ForeignKey(
                        name: "FK_tb_SUBSCRIPTION_FORMS_def_TOWNS_TOWN_ID",
                        column: x => x.TOWN_ID,
                        principalTable: "def_TOWNS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its foreign keys. The city and town reference tables
            // are left in place, and all form data is lost.
            migrationBuilder.DropTable(
                name: "tb_SUBSCRIPTION_FORMS");
        }
    }
}
