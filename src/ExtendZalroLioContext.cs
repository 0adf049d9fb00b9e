using System;
using GALREVAN.ZalroLio.ExtendBusiness;
using Microsoft.EntityFrameworkCore;
namespace GALREVAN.ZalroLio.ExtendDB
{
    /// <summary>
    /// The ExtendDB context. The EF Core tools create it through its parameterless constructor and
    /// read the SQL Server connection string from EXTENDDB_CONNECTION, else use a local database.
    /// </summary>
    public class ExtendZalroLioContext : DbContext
    {
        public DbSet<TransactionSummary> TransactionSummaries { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlServer(Environment.GetEnvironmentVariable("EXTENDDB_CONNECTION")
                ?? "Server=localhost;Database=ExtendZalroLio;Trusted_Connection=True;");
        }
    }
}
