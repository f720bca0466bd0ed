namespace MinoLor.Account.Models.Dto
{
  /// <summary>
  /// Transfer shape of an organisation; OID carries the entity's FederalOid.
  /// </summary>
  public class OrganizationDto
  {
    public int Id { get; set; }

    public string Name { get; set; }

    public string OGRN { get; set; }

    public string INN { get; set; }

    public string OID { get; set; }
  }
}
