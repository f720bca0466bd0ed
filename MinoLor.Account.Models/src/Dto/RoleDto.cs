/*
 * Transfer shape exposing only a role's string id and name.
 */
namespace MinoLor.Account.Models.Dto
{
  public class RoleDto
  {
    public string Id { get; set; }

    public string Name { get; set; }
  }
}
