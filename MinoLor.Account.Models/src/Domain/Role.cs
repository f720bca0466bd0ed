/*
 * Identity role keyed by string; the second constructor passes the role name to the IdentityRole
 * base.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace MinoLor.Account.Models.Domain
{
  [Comment("Роль пользователя")]
  public class Role : IdentityRole<string>
  {
    public Role()
    {
    }

    public Role(string roleName) : base(roleName)
    {
    }
  }
}
