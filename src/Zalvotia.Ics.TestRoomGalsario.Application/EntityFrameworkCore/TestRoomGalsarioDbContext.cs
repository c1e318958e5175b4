/*
 * Sets up EF Core tables for contracts, sections, test items, samples and commissions, and links
 * each commission to its samples through their CommissionId column.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Entities;

namespace Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

public class TestRoomGalsarioDbContext : DbContext
{
    public TestRoomGalsarioDbContext(DbContextOptions<TestRoomGalsarioDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TestRoomCommissionContract>();
        modelBuilder.Entity<TestRoomCommissionSection>();
        modelBuilder.Entity<TestRoomCommissionTestItem>();
        // A sample's test items, with their classifications, are kept as JSON in the sample row.
        modelBuilder.Entity<TestRoomCommissionSampleInfo>().OwnsMany(s => s.TestItemList, item =>
        {
            // ToJson puts the whole item list into one column of the sample table rather than into
            // a table of its own.
            item.ToJson();
            item.OwnsMany(i => i.TestClassificationList);
        });
        // WithOne has no navigation, so a sample holds only CommissionId and no reference back to
        // its commission.
        modelBuilder.Entity<TestRoomCommission>().HasMany(c => c.SampleInfoList).WithOne().HasForeignKey(s => s.CommissionId);
    }
}
