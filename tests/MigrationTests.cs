/*
 * Checks one migration in two ways. EF's migrator generates the SQL Server up and down scripts,
 * and the tests look in them for the expected column drops, renames, type changes and
 * history-table writes. They also compare the migration's target model and the model snapshot with
 * the context's design-time model. Each test builds its own ExtendZalroLioContext, so the provider
 * comes from OnConfiguring.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Xunit;

namespace GALREVAN.ZalroLio.ExtendDB.Tests
{
    /// <summary>
    /// Runs the migration through the services that `dotnet ef` uses on ExtendZalroLioContext.
    /// </summary>
    public class MigrationTests
    {
        /// <summary>
        /// The migration id, which is a timestamp followed by the migration name, used as a script
        /// endpoint and looked for as text in the history statements.
        /// </summary>
        private const string Id = "20250406103404_update_entity_TransactionSummary";

        /// <summary>
        /// "0" is EF's id for the state before any migration, so Script("0", Id) gives the up
        /// script and Script(Id, "0") the down script.
        /// </summary>
        private static string Script(string from, string to)
        {
            using var context = new ExtendZalroLioContext();
            return context.GetService<IMigrator>().GenerateScript(from, to);
        }

        /// <summary>
        /// Builds the statement EF emits for a column rename. For example, Rename("TenSP",
        /// "TENNHOM") gives EXEC sp_rename N'[TransactionSummaries].[TenSP]', N'TENNHOM',
        /// N'COLUMN';.
        /// </summary>
        private static string Rename(string from, string to)
            => $"EXEC sp_rename N'[TransactionSummaries].[{from}]', N'{to}', N'COLUMN';";

        /// <summary>
        /// Requires both fragments and compares their first occurrences, so a column must be
        /// renamed before it is altered under its new name.
        /// </summary>
        private static void Before(string sql, string first, string then)
        {
            Assert.Contains(first, sql);
            Assert.Contains(then, sql);
            Assert.True(sql.IndexOf(first) < sql.IndexOf(then), $"'{then}' comes before '{first}'");
        }

        [Fact]
        public void UpScriptReshapesTheTable()
        {
            var sql = Script("0", Id);

            // These columns exist only in the old table shape.
            foreach (var column in new[] { "KiTinhCuoc", "MaSP", "MaTB", "PhanNhomSP", "Source" })
            {
                Assert.Contains($"ALTER TABLE [TransactionSummaries] DROP COLUMN [{column}];", sql);
            }
            Assert.Contains(Rename("TongCuocGoi", "SOCUOC"), sql);
            Assert.Contains(Rename("TenSP", "TENNHOM"), sql);
            Before(sql, Rename("SoTB", "SOTB"), "ALTER COLUMN [SOTB] nvarchar(50) NULL;");
            Assert.Contains(
                "ADD [ApplicationId] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000';", sql);
            Before(sql, "INSERT INTO [__EFMigrationsHistory]", $"VALUES (N'{Id}', N'");
        }

        [Fact]
        public void DownScriptUndoesUp()
        {
            var sql = Script(Id, "0");

            Assert.Contains("ALTER TABLE [TransactionSummaries] DROP COLUMN [VAT];", sql);
            Assert.Contains("ALTER TABLE [TransactionSummaries] DROP COLUMN [ApplicationId];", sql);
            Assert.Contains(Rename("SOCUOC", "TongCuocGoi"), sql);
            // Down renames SOTB back before widening it, which is the mirror of the up order.
            Before(sql, Rename("SOTB", "SoTB"), "ALTER COLUMN [SoTB] nvarchar(max) NULL;");
            Assert.Contains("ALTER TABLE [TransactionSummaries] ADD [KiTinhCuoc] nvarchar(50) NULL;", sql);
            Assert.Contains("ALTER TABLE [TransactionSummaries] ADD [Source] nvarchar(100) NULL;", sql);
            // Undoing the migration removes its own history row, matched by its id.
            Before(sql, "DELETE FROM [__EFMigrationsHistory]", $"WHERE [MigrationId] = N'{Id}';");
        }

        [Fact]
        public void TargetModelAndSnapshotMatchTheContext()
        {
            using var context = new ExtendZalroLioContext();
            var migrations = context.GetService<IMigrationsAssembly>();
            // Instantiates the migration class for the current provider so that its TargetModel
            // can be read.
            var migration = migrations.CreateMigration(migrations.Migrations[Id], context.Database.ProviderName);
            var model = context.GetService<IDesignTimeModel>().Model.GetRelationalModel();
            var differ = context.GetService<IMigrationsModelDiffer>();
            // Finalized as EF's Migrator does before it compares models.
            IRelationalModel Finalize(IModel built) => context.GetService<IModelRuntimeInitializer>()
                .Initialize(((IMutableModel)built).FinalizeModel(), true, null).GetRelationalModel();

            // With no differences, both the migration and the snapshot match TransactionSummary as
            // declared. An entity change without a new migration fails here.
            Assert.False(differ.HasDifferences(Finalize(migration.TargetModel), model));
            Assert.False(differ.HasDifferences(Finalize(migrations.ModelSnapshot.Model), model));
        }
    }
}
