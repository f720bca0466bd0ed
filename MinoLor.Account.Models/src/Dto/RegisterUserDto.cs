using System.Collections.Generic;

namespace MinoLor.Account.Models.Dto
{
  /// <summary>
  /// A user as created, read by id and updated: the password (on creation only), role names and
  /// federal staff posts.
  /// </summary>
  public class RegisterUserDto : UserDto
  {
    public string Password { get; set; }

    public IEnumerable<string> Roles { get; set; }

    public IEnumerable<FrmrMedicalStaffPostDto> FrmrMedicalStaffPosts { get; set; }
  }
}
