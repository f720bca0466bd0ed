namespace MinoLor.Account.Models.Dto
{
  /// <summary>
  /// Transfer shape of a user, without password, roles or staff posts.
  /// </summary>
  public class UserDto
  {
    public string Id { get; set; }

    public string UserName { get; set; }

    public string Email { get; set; }

    public string Name { get; set; }

    public string Surname { get; set; }

    public string Patronymic { get; set; }

    public string Snils { get; set; }

    public int? OrganizationId { get; set; }
  }
}
