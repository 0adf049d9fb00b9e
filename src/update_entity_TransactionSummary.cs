/*
 * Reshapes the TransactionSummaries table for ExtendZalroLioContext by dropping five columns,
 * renaming seven, narrowing SOTB and adding seventeen new columns. Up makes the changes and Down
 * reverses them step for step. Renames come before the AlterColumn calls because those calls name
 * the column as it is after the rename. BuildTargetModel describes the entity as it stands once Up
 * has run. EF Core uses that description as the model this step leads to, so it must agree with
 * the columns Up leaves in place.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using GALREVAN.ZalroLio.ExtendBusiness;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
namespace GALREVAN.ZalroLio.ExtendDB.Migrations
{
    /// <summary>
    /// The Migration id below sets where this step falls in the applied-migrations history, ordered
    /// by its timestamp prefix. DbContext binds it to ExtendZalroLioContext, so it runs only for
    /// that context.
    /// </summary>
    [DbContext(typeof(ExtendZalroLioContext))]
    [Migration("20250406103404_update_entity_TransactionSummary")]
    public class update_entity_TransactionSummary : Migration
    {
        /// <summary>
        /// Runs in a fixed order: drops first, then renames, then the one type change, then the new
        /// columns. Changing that order breaks the SOTB change, because it names the column only
        /// after the rename.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards its stored values. Down re-adds these five columns empty,
            // so rolling back does not bring their data back.
            migrationBuilder.DropColumn(
                name: "KiTinhCuoc",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "MaSP",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "MaTB",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "PhanNhomSP",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "Source",
                table: "TransactionSummaries");

            // RenameColumn keeps the data and only changes the name. For most of these columns
            // only the letter case changes, as with ThanhTien to THANHTIEN.
            migrationBuilder.RenameColumn(
                name: "ThanhTien",
                table: "TransactionSummaries",
                newName: "THANHTIEN");

            migrationBuilder.RenameColumn(
                name: "TenKH",
                table: "TransactionSummaries",
                newName: "TENKH");

            migrationBuilder.RenameColumn(
                name: "SoTB",
                table: "TransactionSummaries",
                newName: "SOTB");

            migrationBuilder.RenameColumn(
                name: "MaKH",
                table: "TransactionSummaries",
                newName: "MAKH");

            migrationBuilder.RenameColumn(
                name: "MaHS",
                table: "TransactionSummaries",
                newName: "MAHS");

            // This rename also changes the name's wording, not just its case. The target model
            // below maps SOCUOC as a nullable int.
            migrationBuilder.RenameColumn(
                name: "TongCuocGoi",
                table: "TransactionSummaries",
                newName: "SOCUOC");

            // After this rename the target model maps TENNHOM as nvarchar(100) with a maximum
            // length of 50 characters less than nvarchar(max); existing values keep their content
            // under the new name.
            migrationBuilder.RenameColumn(
                name: "TenSP",
                table: "TransactionSummaries",
                newName: "TENNHOM");

            // Refers to SOTB, so it must follow the rename above. It narrows the column from
            // nvarchar(max) to nvarchar(50). On SQL Server, any existing value longer than 50
            // characters makes this statement fail rather than be cut short.
            migrationBuilder.AlterColumn<string>(
                name: "SOTB",
                table: "TransactionSummaries",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);

            // The column is non-nullable. Rows already in the table receive the given default
            // value, which lets the NOT NULL column be added to a table that is not empty.
            migrationBuilder.AddColumn<Guid>(
                name: "ApplicationId",
                table: "TransactionSummaries",
                type: "uniqueidentifier",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // Nullable columns like this one are added with no default, so every existing row gets
            // null here.
            migrationBuilder.AddColumn<string>(
                name: "DIACHI",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "GIAMTRU",
                table: "TransactionSummaries",
                type: "decimal(18,2)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "HINHTHUC",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "LES",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MAKT",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MANHOM",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MATB_SD",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            // Non-nullable, so existing rows need a value: each receives 0. NHOMTH below follows
            // the same rule.
            migrationBuilder.AddColumn<int>(
                name: "NHOM",
                table: "TransactionSummaries",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "NHOMTH",
                table: "TransactionSummaries",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Unlike NHOM and NHOMTH, PERIOD is nullable, so existing rows get null instead of 0.
            migrationBuilder.AddColumn<int>(
                name: "PERIOD",
                table: "TransactionSummaries",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TENCS",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TENTB",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "THANG",
                table: "TransactionSummaries",
                type: "datetime2",
                nullable: true);

            // decimal(18,2) keeps two digits after the point and at most 16 before it. For
            // example, 1234.567 is stored as 1234.57. TYGIA, VAT and GIAMTRU use the same type.
            migrationBuilder.AddColumn<decimal>(
                name: "THANHTIENVND",
                table: "TransactionSummaries",
                type: "decimal(18,2)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "TYGIA",
                table: "TransactionSummaries",
                type: "decimal(18,2)",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "VAT",
                table: "TransactionSummaries",
                type: "decimal(18,2)",
                nullable: true);
        }

        /// <summary>
        /// Undoes Up in mirror order: it drops the added columns, renames back, widens SoTB and
        /// re-adds the dropped columns. Values written to the added columns since Up ran are lost
        /// by these drops.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns that Up added discards whatever they hold, including the
            // ApplicationId values.
            migrationBuilder.DropColumn(
                name: "ApplicationId",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "DIACHI",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "GIAMTRU",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "HINHTHUC",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "LES",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "MAKT",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "MANHOM",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "MATB_SD",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "NHOM",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "NHOMTH",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "PERIOD",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "TENCS",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "TENTB",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "THANG",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "THANHTIENVND",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "TYGIA",
                table: "TransactionSummaries");

            migrationBuilder.DropColumn(
                name: "VAT",
                table: "TransactionSummaries");

            // These renames restore the earlier names. They must run before the AlterColumn below,
            // which refers to SoTB rather than SOTB.
            migrationBuilder.RenameColumn(
                name: "THANHTIEN",
                table: "TransactionSummaries",
                newName: "ThanhTien");

            migrationBuilder.RenameColumn(
                name: "TENKH",
                table: "TransactionSummaries",
                newName: "TenKH");

            migrationBuilder.RenameColumn(
                name: "SOTB",
                table: "TransactionSummaries",
                newName: "SoTB");

            migrationBuilder.RenameColumn(
                name: "MAKH",
                table: "TransactionSummaries",
                newName: "MaKH");

            migrationBuilder.RenameColumn(
                name: "MAHS",
                table: "TransactionSummaries",
                newName: "MaHS");

            migrationBuilder.RenameColumn(
                name: "TENNHOM",
                table: "TransactionSummaries",
                newName: "TenSP");

            migrationBuilder.RenameColumn(
                name: "SOCUOC",
                table: "TransactionSummaries",
                newName: "TongCuocGoi");

            // Widening nvarchar(50) back to nvarchar(max) fits every existing value, so this step
            // cannot fail on length.
            migrationBuilder.AlterColumn<string>(
                name: "SoTB",
                table: "TransactionSummaries",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(50)",
                oldMaxLength: 50,
                oldNullable: true);

            // These columns are re-created as nullable with no default, so every existing row gets
            // null. The lengths are 50 characters, except Source, which is 100.
            migrationBuilder.AddColumn<string>(
                name: "KiTinhCuoc",
                table: "TransactionSummaries",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MaSP",
                table: "TransactionSummaries",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MaTB",
                table: "TransactionSummaries",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PhanNhomSP",
                table: "TransactionSummaries",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Source",
                table: "TransactionSummaries",
                type: "nvarchar(100)",
                maxLength: 100,
                nullable: true);
        }

        /// <summary>
        /// Describes the full TransactionSummary entity after Up has run, including
        /// TransactionDetailIdsJson, which Up and Down leave unchanged. It is built from string
        /// names rather than from the CLR type's members.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // A maximum identifier length of 128 matches SQL Server's limit on the length of
            // identifiers.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.19")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Sets identity columns as the default value-generation strategy for SQL Server. That
            // strategy applies to integer keys, and the key here is a Guid.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("GALREVAN.ZalroLio.ExtendBusiness.TransactionSummary", b =>
                {
                    // ValueGeneratedOnAdd lets EF Core supply the Guid when an entity is inserted
                    // with its id left at the default.
                    b.Property<Guid>("id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("ApplicationId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("DIACHI")
                        .HasColumnType("nvarchar(max)");

                    b.Property<decimal?>("GIAMTRU")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("HINHTHUC")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("LES")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MAHS")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("MAKH")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("MAKT")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MANHOM")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MATB_SD")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("NHOM")
                        .HasColumnType("int");

                    b.Property<int>("NHOMTH")
                        .HasColumnType("int");

                    b.Property<int?>("PERIOD")
                        .HasColumnType("int");

                    // Matches the column renamed from TongCuocGoi in Up, mapped here as a nullable
                    // int.
                    b.Property<int?>("SOCUOC")
                        .HasColumnType("int");

                    b.Property<string>("SOTB")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("TENCS")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TENKH")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("TENNHOM")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("TENTB")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime?>("THANG")
                        .HasColumnType("datetime2");

                    b.Property<decimal?>("THANHTIEN")
                        .HasMaxLength(50)
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("THANHTIENVND")
                        .HasColumnType("decimal(18,2)");

                    b.Property<decimal?>("TYGIA")
                        .HasColumnType("decimal(18,2)");

                    // Neither Up nor Down touches this column, so it must already exist before
                    // this migration runs.
                    b.Property<string>("TransactionDetailIdsJson")
                        .HasColumnType("nvarchar(max)");

                    b.Property<decimal?>("VAT")
                        .HasColumnType("decimal(18,2)");

                    // The key is id, and the table name must match the "TransactionSummaries" used
                    // by every call in Up and Down.
                    b.HasKey("id");

                    b.ToTable("TransactionSummaries");
                });
#pragma warning restore 612, 618
        }
    }
}
