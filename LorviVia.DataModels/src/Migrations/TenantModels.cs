/*
 * Gives subscription forms and attachments a required TENANT_ID that is indexed and tied to
 * tb_TENANTS. It also rewrites seed values in def_CITIES, tb_TENANTS and tb_USERS so the stored
 * rows match this migration's model. Up adds each column before the index and foreign key that
 * depend on it. Down removes keys, then indexes, then columns, and writes the previous seed values
 * back, so running Down after Up restores those rows. BuildModel reaches this migration's target
 * model by running BuildTargetModel on a new instance, which is why the class needs its
 * parameterless constructor.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Metadata;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231018140403_TenantModels")]
    public partial class TenantModels : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep it
        /// argument-free.
        /// </summary>
        public TenantModels()
        {
        }

        /// <summary>
        /// The model this migration leaves, as TenantModels.Designer.cs records it; the next migrations build on it.
        /// </summary>
        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            // BuildTargetModel is a protected instance method, so an instance is created only to
            // run it against the caller's builder. Nothing else on that instance is used.
            new TenantModels().BuildTargetModel(modelBuilder);
        }

        /// <summary>
        /// Subscription forms and attachments get their tenant; the seed rows take the values that
        /// TenantModels.Designer.cs records.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable with default 0, so every existing form row starts with
            // TENANT_ID 0. The Relational:ColumnOrder annotation carries the model's column
            // position of 5 with the operation.
            migrationBuilder.AddColumn<int>(
                name: "TENANT_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0)
                .Annotation("Relational:ColumnOrder", 5);

            // Same shape as the form column: existing attachment rows get 0. This column must
            // exist before the index and foreign key below refer to it.
            migrationBuilder.AddColumn<int>(
                name: "TENANT_ID",
                table: "tb_ATTACHMENTS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0)
                .Annotation("Relational:ColumnOrder", 5);

            // Each def_CITIES row, chosen by ID, gets its CREATED_DATE overwritten with a
            // Local-kind value. Every row in this block shares one base instant and differs only
            // by AddTicks. One tick is 100 ns, so 3950 ticks add 395 µs, and all offsets here stay
            // below 10,000 ticks, inside the same millisecond.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 1,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(3950));

            // 3990 ticks is 399 µs, which is 40 ticks (4 µs) after row 1.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 2,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(3990));

            // 4000 ticks is 400 µs. From here on, neighbouring rows mostly differ by 10 ticks, or
            // 1 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 3,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4000));

            // 4010 ticks, 10 past row 3.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 4,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4010));

            // 4020 ticks, which is 402 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 5,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4020));

            // 4030 ticks, still 1 µs per row.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 6,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4030));

            // 4040 ticks, the same offset that row 8 uses.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 7,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4040));

            // Again 4040 ticks, so rows 7 and 8 hold identical timestamps. CREATED_DATE is not the
            // key, so the duplicate is allowed.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 8,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4040));

            // 4050 ticks, and the 10-tick step resumes.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 9,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4050));

            // 4060 ticks, which is 406 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 10,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4060));

            // 4070 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 11,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4070));

            // 4080 ticks, 13 µs after row 1's 3950.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 12,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4080));

            // 4090 ticks, the same value row 14 gets.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 13,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4090));

            // Repeats 4090 ticks, a second tie in this block.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 14,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4090));

            // 4100 ticks, exactly 410 µs past the shared millisecond.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 15,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4100));

            // 4110 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 16,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4110));

            // 4120 ticks, which is 412 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 17,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4120));

            // 4130 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 18,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4130));

            // 4140 ticks, the same value as row 20.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 19,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4140));

            // 4140 ticks again, so rows 19 and 20 tie.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 20,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4140));

            // 4150 ticks, which is 415 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 21,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4150));

            // 4160 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 22,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4160));

            // 4170 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 23,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4170));

            // 4180 ticks, 23 µs after row 1.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 24,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4180));

            // 4190 ticks, the same as row 26.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 25,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4190));

            // 4190 ticks repeated, another tie.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 26,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4190));

            // 4200 ticks, exactly 420 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 27,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4200));

            // 4210 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 28,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4210));

            // 4220 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 29,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4220));

            // 4230 ticks, which is 423 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 30,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4230));

            // 4240 ticks, the same value as row 32.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 31,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4240));

            // 4240 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 32,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4240));

            // 4250 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 33,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4250));

            // 4260 ticks, which is 426 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 34,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4260));

            // 4270 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 35,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4270));

            // 4280 ticks, the last offset before the largest step in the block.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 36,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4280));

            // 4330 ticks, a jump of 50 ticks (5 µs) from row 36 and the widest gap among these
            // rows.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 37,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4330));

            // 4340 ticks, back to the 10-tick step.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 38,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4340));

            // 4350 ticks, which is 435 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 39,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4350));

            // 4360 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 40,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4360));

            // 4370 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 41,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4370));

            // 4380 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 42,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4380));

            // 4390 ticks, the same value as row 44.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 43,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4390));

            // Repeats 4390 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 44,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4390));

            // 4400 ticks, exactly 440 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 45,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4400));

            // 4410 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 46,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4410));

            // 4420 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 47,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4420));

            // 4430 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 48,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4430));

            // 4440 ticks, the same value as row 50.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 49,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4440));

            // 4440 ticks again, another tie.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 50,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4440));

            // 4450 ticks, which is 445 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 51,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4450));

            // 4460 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 52,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4460));

            // 4470 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 53,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4470));

            // 4480 ticks, the same value as row 55.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 54,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4480));

            // Repeats 4480 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 55,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4480));

            // 4490 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 56,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4490));

            // 4500 ticks, exactly 450 µs, which is 55 µs after row 1.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 57,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4500));

            // 4510 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 58,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4510));

            // 4520 ticks, the same value row 60 uses.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 59,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4520));

            // 4520 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 60,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4520));

            // 4530 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 61,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4530));

            // 4540 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 62,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4540));

            // 4550 ticks, which is 455 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 63,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4550));

            // 4560 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 64,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4560));

            // 4570 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 65,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4570));

            // 4580 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 66,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4580));

            // 4590 ticks, the same value as row 68.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 67,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4590));

            // Repeats 4590 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 68,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4590));

            // 4600 ticks, exactly 460 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 69,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4600));

            // 4610 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 70,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4610));

            // 4620 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 71,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4620));

            // 4630 ticks, tied with row 73.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 72,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4630));

            // 4630 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 73,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4630));

            // 4640 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 74,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4640));

            // 4650 ticks, which is 465 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 75,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4650));

            // 4660 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 76,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4660));

            // 4670 ticks, the same value as row 78.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 77,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4670));

            // Repeats 4670 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 78,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4670));

            // 4680 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 79,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4680));

            // 4690 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 80,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4690));

            // The last city row, at 4700 ticks (470 µs). The whole block spans 4700 − 3950 = 750
            // ticks, or 75 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 81,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 17, 4, 2, 681, DateTimeKind.Local).AddTicks(4700));

            // Replaces the INFO text of the tenant with ID 1. Down writes the shorter earlier text
            // back.
            migrationBuilder.UpdateData(
                table: "tb_TENANTS",
                keyColumn: "ID",
                keyValue: 1,
                column: "INFO",
                value: "Demo Firma San. ve Tic. A.Þ.");

            // The columns and values arrays pair up by position: EMAIL takes the first value and
            // PASSWORD the second, for the user keyed by -1.
            migrationBuilder.UpdateData(
                table: "tb_USERS",
                keyColumn: "ID",
                keyValue: -1,
                columns: new[] { "EMAIL", "PASSWORD" },
                values: new object[] { "admin@demo-firma.example", "CHANGE_ME" });

            // Three columns are paired by position here. CODE takes the first value, then EMAIL,
            // then PASSWORD, for the user with ID 1.
            migrationBuilder.UpdateData(
                table: "tb_USERS",
                keyColumn: "ID",
                keyValue: 1,
                columns: new[] { "CODE", "EMAIL", "PASSWORD" },
                values: new object[] { "demo", "admin@demo-firma.example", "CHANGE_ME" });

            // The index on the new form column is created before the foreign key that relies on
            // it.
            migrationBuilder.CreateIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_TENANT_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "TENANT_ID");

            // The matching index on the attachments column.
            migrationBuilder.CreateIndex(
                name: "IX_tb_ATTACHMENTS_TENANT_ID",
                table: "tb_ATTACHMENTS",
                column: "TENANT_ID");

            // With Restrict, a tb_TENANTS row cannot be deleted while any attachment still refers
            // to its ID. Every existing attachment holds the default 0 at this point.
            migrationBuilder.AddForeignKey(
                name: "FK_tb_ATTACHMENTS_tb_TENANTS_TENANT_ID",
                table: "tb_ATTACHMENTS",
                column: "TENANT_ID",
                principalTable: "tb_TENANTS",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            // The same restricting link for subscription forms. Their TENANT_ID values were also
            // set to 0 when the column was added.
            migrationBuilder.AddForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_tb_TENANTS_TENANT_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "TENANT_ID",
                principalTable: "tb_TENANTS",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Foreign keys come off first because they depend on the indexes and columns removed
            // after them.
            migrationBuilder.DropForeignKey(
                name: "FK_tb_ATTACHMENTS_tb_TENANTS_TENANT_ID",
                table: "tb_ATTACHMENTS");

            // Drops the form-side key before its index and column.
            migrationBuilder.DropForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_tb_TENANTS_TENANT_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // The index has to be gone before TENANT_ID can be dropped from the forms table.
            migrationBuilder.DropIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_TENANT_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // Same as above, for attachments.
            migrationBuilder.DropIndex(
                name: "IX_tb_ATTACHMENTS_TENANT_ID",
                table: "tb_ATTACHMENTS");

            // Dropping the column discards each form's tenant assignment, so nothing
            // tenant-related survives Down.
            migrationBuilder.DropColumn(
                name: "TENANT_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // Removes the attachments' tenant column last among the schema steps, after its key
            // and index.
            migrationBuilder.DropColumn(
                name: "TENANT_ID",
                table: "tb_ATTACHMENTS");

            // Restores the CREATED_DATE values of the earlier model, again Local-kind from one
            // shared base instant. Offsets run from 7440 ticks here (744 µs) up to 8150, all
            // within one millisecond.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 1,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7440));

            // 7470 ticks, 30 past row 1.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 2,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7470));

            // 7480 ticks. The 10-tick (1 µs) step begins here.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 3,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7480));

            // 7490 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 4,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7490));

            // 7500 ticks, which is 750 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 5,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7500));

            // 7510 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 6,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7510));

            // 7520 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 7,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7520));

            // 7530 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 8,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7530));

            // 7540 ticks, the same value as row 10.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 9,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7540));

            // Repeats 7540 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 10,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7540));

            // 7550 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 11,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7550));

            // 7560 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 12,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7560));

            // 7570 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 13,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7570));

            // 7580 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 14,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7580));

            // 7600 ticks, a 20-tick (2 µs) step up from row 14.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 15,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7600));

            // 7610 ticks, tied with row 17.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 16,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7610));

            // 7610 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 17,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7610));

            // 7620 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 18,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7620));

            // 7630 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 19,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7630));

            // 7640 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 20,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7640));

            // 7650 ticks, which is 765 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 21,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7650));

            // 7660 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 22,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7660));

            // 7670 ticks, the same as row 24.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 23,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7670));

            // Repeats 7670 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 24,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7670));

            // 7680 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 25,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7680));

            // 7690 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 26,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7690));

            // 7700 ticks, exactly 770 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 27,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7700));

            // 7710 ticks, tied with row 29.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 28,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7710));

            // 7710 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 29,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7710));

            // 7720 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 30,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7720));

            // 7730 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 31,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7730));

            // 7740 ticks, 30 µs after row 1.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 32,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7740));

            // 7750 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 33,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7750));

            // 7760 ticks, the same as row 35.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 34,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7760));

            // Repeats 7760 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 35,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7760));

            // 7770 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 36,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7770));

            // 7780 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 37,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7780));

            // 7790 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 38,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7790));

            // 7800 ticks, tied with row 40.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 39,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7800));

            // 7800 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 40,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7800));

            // 7810 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 41,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7810));

            // 7820 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 42,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7820));

            // 7830 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 43,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7830));

            // 7840 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 44,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7840));

            // 7860 ticks, a 20-tick step up from row 44.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 45,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7860));

            // 7870 ticks, the same as row 47.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 46,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7870));

            // Repeats 7870 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 47,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7870));

            // 7880 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 48,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7880));

            // 7890 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 49,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7890));

            // 7900 ticks, exactly 790 µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 50,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7900));

            // 7910 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 51,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7910));

            // 7920 ticks, tied with row 53.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 52,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7920));

            // 7920 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 53,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7920));

            // 7930 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 54,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7930));

            // 7940 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 55,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7940));

            // 7950 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 56,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7950));

            // 7960 ticks, the same as row 58.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 57,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7960));

            // Repeats 7960 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 58,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7960));

            // 7970 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 59,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7970));

            // 7980 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 60,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7980));

            // 7990 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 61,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7990));

            // 8000 ticks, exactly 800 µs, tied with row 63.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 62,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8000));

            // 8000 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 63,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8000));

            // 8010 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 64,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8010));

            // 8020 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 65,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8020));

            // 8030 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 66,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8030));

            // 8040 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 67,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8040));

            // 8050 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 68,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8050));

            // 8060 ticks, the same as row 70.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 69,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8060));

            // Repeats 8060 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 70,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8060));

            // 8070 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 71,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8070));

            // 8080 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 72,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8080));

            // 8090 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 73,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8090));

            // 8100 ticks, tied with row 75.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 74,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8100));

            // 8100 ticks again.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 75,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8100));

            // 8110 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 76,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8110));

            // 8120 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 77,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8120));

            // 8130 ticks, the same as row 79.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 78,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8130));

            // Repeats 8130 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 79,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8130));

            // 8140 ticks.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 80,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8140));

            // The last restored row, at 8150 ticks. The block spans 8150 − 7440 = 710 ticks, or 71
            // µs.
            migrationBuilder.UpdateData(
                table: "def_CITIES",
                keyColumn: "ID",
                keyValue: 81,
                column: "CREATED_DATE",
                value: new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8150));

            // Puts back the shorter INFO text that tenant 1 had before Up.
            migrationBuilder.UpdateData(
                table: "tb_TENANTS",
                keyColumn: "ID",
                keyValue: 1,
                column: "INFO",
                value: "Demo Firma");

            // Restores the earlier EMAIL and PASSWORD pair for user -1, matched by position as in
            // Up.
            migrationBuilder.UpdateData(
                table: "tb_USERS",
                keyColumn: "ID",
                keyValue: -1,
                columns: new[] { "EMAIL", "PASSWORD" },
                values: new object[] { "admin@demo.example", "<SEED_PASSWORD>" });

            // Restores CODE, EMAIL and PASSWORD for user 1. Up had changed all three, so all three
            // are written back.
            migrationBuilder.UpdateData(
                table: "tb_USERS",
                keyColumn: "ID",
                keyValue: 1,
                columns: new[] { "CODE", "EMAIL", "PASSWORD" },
                values: new object[] { "demoadmin", "admin@demo.example", "<SEED_PASSWORD>" });
        }
    }
}
