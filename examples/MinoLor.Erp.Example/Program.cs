// Migrates an ERP database, stores one prescription with its release, SEMD, signature and a log
// row, then reads the prescription back. Argument: a connection string (default: the README's).
using Microsoft.EntityFrameworkCore;
using MinoLor.Account.Models.Domain;
using MinoLor.ERP.DAL;
using MinoLor.ERP.DAL.Entities;
using MinoLor.ERP.DAL.Entities.Nsi;

// The only argument is the connection string; any further arguments are ignored.
var connectionString = args.Length > 0 ? args[0]
    : "Host=localhost;Port=5432;Database=minolor;Username=postgres;Password=postgres";
var options = new DbContextOptionsBuilder<ErpContext>().UseNpgsql(connectionString).Options;

using (var context = new ErpContext(options))
{
    // Migrate creates or updates the schema before the first insert, so the program can run
    // against an empty database.
    context.Database.Migrate();

    var organization = new Organization { Name = "ГБУЗ Пример", OGRN = "1027700000000", INN = "7700000000", FederalOid = "1.2.643.5.1.13.13.12.2.77.0" };
    var post = new FrmrMedicalStaffPost { Code = 34, Name = "Провизор" };
    // A random eight-character suffix keeps this run's user name apart from those that earlier
    // runs stored.
    var pharmacist = new User { Id = Guid.NewGuid().ToString(), UserName = "pharmacist-" + Guid.NewGuid().ToString("N")[..8], Organization = organization };
    var smnn = new Smnn { Code = "SMNN-" + Guid.NewGuid().ToString("N")[..8], Name = "Парацетамол, таблетки 500 мг", DateBegin = new DateTime(2021, 1, 1), DateEnd = new DateTime(2222, 1, 1) };
    // Form type and state are given by id only, so rows 2 and 1 must already exist; the read-back
    // below dereferences both.
    var prescription = new Prescription
    {
        Guid = Guid.NewGuid(), Series = "77", Number = "000001", DatePrescription = DateTime.Today, DateEnd = DateTime.Today.AddDays(60),
        FormTypeId = 2, PrescriptionStateId = 1, IsPaper = false, Organization = organization, Smnn = smnn,
        PatientSnils = "12345678901", PatientSurname = "Иванов", PatientName = "Иван", PatientBirthday = new DateTime(1980, 5, 1),
        PrescriptionName = "Парацетамол", Signa = "по 1 таблетке 3 раза в день", Precondition = "", NumberDose = 20,
        OkatoCode = "45000000000", SoftwareName = "MinoLor example"
    };
    var release = new Release
    {
        LocalUid = Guid.NewGuid(), Prescription = prescription, Date = DateTime.Now, Count = 20, Price = 120.5f,
        User = pharmacist, FrmrMedicalStaffPost = post, Software = "MinoLor example"
    };
    var semd = new Semd
    {
        LocalUid = Guid.NewGuid(), CreationDateTime = DateTime.Now, Prescription = prescription, Version = 1,
        Data = "PENsaW5pY2FsRG9jdW1lbnQvPg==", OrgSignature = "MIAGCSqGSIb3DQEHAqCAMIACAQEx", DepartmentOid = "1.2.643.5.1.13.13.12.2.77.0.1",
        DepartmentName = "Поликлиника", PatientId = "P-1", FederalRegNumber = "", State = MinoLor.ERP.Dto.Common.SemdState.Sended,
        StateTimeStamp = DateTime.Now,
        Signatures = new List<SemdSignature>
        {
            new() { Data = "MIAGCSqGSIb3DQEHAqCAMIACAQEx", RoleCode = "DOCTOR", Snils = "98765432100", PositionCode = "109", DepartmentCode = "1.2.643.5.1.13.13.12.2.77.0.1", Surname = "Петров", Name = "Пётр" }
        }
    };
    // Adding the prescription, release and SEMD also adds the organization, SMNN, user and post
    // they reach, once each, though the log row shares the organization.
    context.AddRange(prescription, release, semd,
        new Log { CreateDateTime = DateTime.Now, Request = "create prescription " + prescription.Guid, Response = "ok", Organization = organization });
    // One SaveChanges stores the whole graph at once and fills the generated keys.
    context.SaveChanges();

    Console.WriteLine($"stored prescription {prescription.Guid} for organization {organization.Id}");
}

// A fresh context reads from the database, not from the first context's tracked objects.
using (var context = new ErpContext(options))
{
    // The highest id is taken as the one just stored; a concurrent run could make it someone
    // else's.
    var stored = context.Prescriptions
        .Include(x => x.FormType).Include(x => x.PrescriptionState).Include(x => x.Smnn).Include(x => x.Organization)
        .Include(x => x.Releases).ThenInclude(x => x.FrmrMedicalStaffPost)
        .Include(x => x.Semds).ThenInclude(x => x.Signatures)
        .OrderByDescending(x => x.Id).First();

    Console.WriteLine($"prescription {stored.Series} {stored.Number} of {stored.DatePrescription:yyyy-MM-dd}, organization {stored.Organization.Name}");
    Console.WriteLine($"  form type: {stored.FormType.Code} ({stored.FormType.Name})");
    Console.WriteLine($"  state: {stored.PrescriptionState.Code} ({stored.PrescriptionState.Name})");
    Console.WriteLine($"  smnn: {stored.Smnn.Code} {stored.Smnn.Name}");
    foreach (var release in stored.Releases)
        Console.WriteLine($"  release {release.LocalUid}: {release.Count} units by a {release.FrmrMedicalStaffPost.Name}");
    foreach (var semd in stored.Semds)
        Console.WriteLine($"  semd {semd.LocalUid}: version {semd.Version}, state {semd.State}, {semd.Signatures.Count()} signature(s)");
    // This counts the log rows of every run, not only this one.
    Console.WriteLine($"  log rows: {context.Logs.Count()}");
}
