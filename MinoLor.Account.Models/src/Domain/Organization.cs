/*
 * Entity for an organization with its name and registration identifiers, all held as strings; a
 * User refers to at most one through its nullable OrganizationId.
 */
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Ораганизация")]
  public class Organization
  {
    [Comment("Идентификатор")]
    public int Id { get; set; }

    [Comment("Наименование организации")]
    public string Name { get; set; }

    [Comment("ОГРН")]
    public string OGRN { get; set; }

    [Comment("ИНН")]
    public string INN { get; set; }

    [Comment("OID")]
    public string FederalOid { get; set; }
  }
}
