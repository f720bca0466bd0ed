// Stand-ins for the outside services that Remd (MinoLor.Whc.Emd.Core) calls: the regional document store
// (DocumentStore.cs), the PDF service (PdfService.cs) and the XML service (XmlService.cs).
MinoLor.Stubs.StandIns.Build(args).Run();
