/*
 * Runs the ERP data layer's EF Core migrations against PostgreSQL through ErpDatabase. It checks
 * that they build exactly the model's tables, with comments and seed rows, and that they can be
 * rolled all the way back. It also stores a full prescription graph and trips two unique indexes.
 * xUnit builds the test class once per test, so the constructor migrates the shared database
 * before each test. Migrate applies only migrations that are still pending. Every test uses fresh
 * Guids so that rows left behind by other tests can't collide with its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MinoLor.Account.Models.Domain;
using MinoLor.ERP.DAL.Entities;
using Xunit;

namespace MinoLor.Tests;

public class ErpDataLayerTests : IClassFixture<ErpDatabase>
{
    private readonly ErpDatabase db;

    public ErpDataLayerTests(ErpDatabase db)
    {
        this.db = db;
        using var context = db.NewContext();
        context.Database.Migrate();
    }

    /// <summary>
    /// The "Value" alias is the column name that SqlQueryRaw&lt;string&gt; reads a scalar result
    /// from. The history table is left out so that a full rollback leaves an empty list.
    /// </summary>
    private static List<string> Tables(DbContext context) => context.Database
        .SqlQueryRaw<string>("select table_name as \"Value\" from information_schema.tables where table_schema = 'public' and table_name <> '__EFMigrationsHistory'")
        .ToList();

    [Fact]
    public void MigrationsBuildTheModelWithCommentsAndSeedsAndGoBackToNothing()
    {
        // Rolling back runs on a separate database so the shared one keeps its schema. The using
        // statement disposes it afterwards.
        var otherDb = new ErpDatabase();
        using (otherDb)
        using (var context = otherDb.NewContext())
        {
            context.Database.Migrate();

            // The table names must match the model's exactly, and HasPendingModelChanges confirms
            // that the migrations cover the whole model.
            var modelTables = context.Model.GetEntityTypes().Select(e => e.GetTableName()).Distinct().OrderBy(x => x);
            Assert.Equal(modelTables, Tables(context).OrderBy(x => x));
            Assert.False(context.Database.HasPendingModelChanges());
            // obj_description reads a table's comment in PostgreSQL, and col_description reads the
            // comment of column number 2.
            Assert.Equal("Пользователь", context.Database.SqlQueryRaw<string>("select obj_description('users'::regclass) as \"Value\"").Single());
            Assert.Equal("Код должности", context.Database
                .SqlQueryRaw<string>("select col_description('frmr_medical_staff_posts'::regclass, 2) as \"Value\"").Single());
            // These are the seed rows that the migrations insert: five delayed-service codes,
            // eight form types, six prescription states and one cancel reason.
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, context.DelayedServices.OrderBy(x => x.Id).Select(x => x.Code));
            Assert.Equal(8, context.FormTypes.Count());
            Assert.Equal(6, context.PrescriptionStates.Count());
            Assert.Equal("1", context.CancelReasons.Single().Code);

            // Migrating to "0" undoes every migration.
            context.GetService<IMigrator>().Migrate("0");
            Assert.Empty(Tables(context));
        }
    }

    [Fact]
    public void PrescriptionIsStoredWithReleaseSemdAndSignature()
    {
        var guid = Guid.NewGuid();
        using (var context = db.NewContext())
        {
            // AddRange also inserts the organization, user and staff post that are reachable
            // through navigations, so none of them is added on its own.
            var organization = new Organization { Name = "ГБУЗ", OGRN = "1", INN = "2", FederalOid = "1.2.3" };
            var prescription = ErpDatabase.NewPrescription(organization, guid);
            var user = new User { Id = Guid.NewGuid().ToString(), UserName = "u" + guid.ToString("N"), Organization = organization };
            context.AddRange(prescription, ErpDatabase.NewSemd(prescription, Guid.NewGuid()),
                new Release { LocalUid = Guid.NewGuid(), Prescription = prescription, Date = new DateTime(2021, 7, 2), Count = 10, User = user,
                    FrmrMedicalStaffPost = new FrmrMedicalStaffPost { Code = 34, Name = "Провизор" }, Software = "tests" },
                new Log { CreateDateTime = DateTime.Now, Request = "req", Organization = organization });
            context.SaveChanges();
        }

        // A new context reads from the database rather than from entities still tracked by the
        // first context.
        using (var context = db.NewContext())
        {
            var stored = context.Prescriptions.Include(x => x.FormType).Include(x => x.PrescriptionState)
                .Include(x => x.Releases).ThenInclude(x => x.FrmrMedicalStaffPost)
                .Include(x => x.Semds).ThenInclude(x => x.Signatures)
                .Single(x => x.Guid == guid);
            // The form type, state, date, SEMD state and signature SNILS all come from the
            // NewPrescription and NewSemd helpers, because the test sets none of them here.
            Assert.Equal("Frm1481U04", stored.FormType.Code);
            Assert.Equal("Registred", stored.PrescriptionState.Code);
            Assert.Equal(new DateTime(2021, 7, 1), stored.DatePrescription);
            Assert.Equal("Провизор", Assert.Single(stored.Releases).FrmrMedicalStaffPost.Name);
            var semd = Assert.Single(stored.Semds);
            Assert.Equal(MinoLor.ERP.Dto.Common.SemdState.Sended, semd.State);
            Assert.Equal("98765432100", Assert.Single(semd.Signatures).Snils);
        }
    }

    [Fact]
    public void UniqueIndexesRefuseARepeatedPrescriptionGuidAndSemdLocalUid()
    {
        var guid = Guid.NewGuid();
        var localUid = Guid.NewGuid();
        using (var context = db.NewContext())
        {
            var prescription = ErpDatabase.NewPrescription(new Organization { Name = "A" }, guid);
            context.AddRange(prescription, ErpDatabase.NewSemd(prescription, localUid));
            context.SaveChanges();
        }

        using (var context = db.NewContext())
        {
            // Each failing save runs in its own context, so the rejected entity doesn't stay
            // tracked into the next attempt.
            context.Add(ErpDatabase.NewPrescription(new Organization { Name = "B" }, guid));
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
        }

        using (var context = db.NewContext())
        {
            // The prescription Guid is new here, so the failure can come only from the repeated
            // SEMD localUid.
            var prescription = ErpDatabase.NewPrescription(new Organization { Name = "C" }, Guid.NewGuid());
            context.AddRange(prescription, ErpDatabase.NewSemd(prescription, localUid));
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
        }
    }
}
