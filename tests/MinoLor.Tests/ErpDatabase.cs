/*
 * Provides a throwaway PostgreSQL database for each fixture instance, plus builders for unsaved
 * test entities. Each instance picks a unique database name once. NewContext opens as many
 * contexts as callers need against that database, and Dispose deletes the database through one
 * last context. NewPrescription and NewSemd return in-memory graphs that callers chain together
 * and save themselves.
 */
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models.Domain;
using MinoLor.ERP.DAL;
using MinoLor.ERP.DAL.Entities;
using MinoLor.ERP.DAL.Entities.Nsi;

namespace MinoLor.Tests;

/// <summary>
/// A new PostgreSQL database per test class, migrated on first use and dropped after.
/// </summary>
public sealed class ErpDatabase : IDisposable
{
    /// <summary>
    /// Guid format "N" gives 32 hex digits without hyphens, so every fixture instance targets its
    /// own database name.
    /// </summary>
    public string ConnectionString { get; } =
        $"Host=localhost;Port=5432;Username=postgres;Password=postgres;Database=minolor_test_{Guid.NewGuid():N}";

    /// <summary>
    /// Each call builds fresh options and a new context, which the caller must dispose.
    /// </summary>
    public ErpContext NewContext() =>
        new(new DbContextOptionsBuilder<ErpContext>().UseNpgsql(ConnectionString).Options);

    public void Dispose()
    {
        using var context = NewContext();
        // Deletes the database if it exists, so a fixture whose database was never created still
        // disposes without error.
        context.Database.EnsureDeleted();
    }

    public static Prescription NewPrescription(Organization organization, Guid guid) => new()
    {
        Guid = guid, DatePrescription = new DateTime(2021, 7, 1), DateEnd = new DateTime(2021, 9, 1), FormTypeId = 4,
        PrescriptionStateId = 1, Organization = organization, PatientSnils = "12345678901", PatientSurname = "Иванов",
        PatientName = "Иван", PatientBirthday = new DateTime(1980, 5, 1), PrescriptionName = "Парацетамол", Signa = "1 таб.",
        Precondition = "", NumberDose = 20, OkatoCode = "45000000000", SoftwareName = "tests",
        Smnn = new Smnn { Code = Guid.NewGuid().ToString("N"), Name = "Парацетамол", DateBegin = new DateTime(2021, 1, 1), DateEnd = new DateTime(2222, 1, 1) }
    };

    /// <summary>
    /// The Semd references the given prescription directly, so saving it also saves that
    /// prescription graph unless it is already tracked.
    /// </summary>
    public static Semd NewSemd(Prescription prescription, Guid localUid) => new()
    {
        LocalUid = localUid, CreationDateTime = new DateTime(2021, 7, 1, 10, 0, 0), Prescription = prescription, Version = 1,
        Data = "PGRvYy8+", OrgSignature = "c2ln", DepartmentOid = "1.2.3", DepartmentName = "Поликлиника", PatientId = "P-1",
        FederalRegNumber = "", State = MinoLor.ERP.Dto.Common.SemdState.Sended,
        Signatures = new List<SemdSignature> { new() { Data = "c2ln", RoleCode = "DOCTOR", Snils = "98765432100", PositionCode = "109", DepartmentCode = "1.2.3" } }
    };
}
